/*
 * Data-access handlers that build parameterized Oracle SQL, run it through OracleDataAccess, and
 * map the first result table into entities or return it as a DataTable. Several depend on shared
 * state in SystemUtil. DoctorHandler.Login2 records online status and sets SystemUtil.LoginUser
 * and HospitalInfo, which InsertCZRZ and the menu queries read later, so Login2 must run before
 * them. Remote calls go through HttpRequestUtil or Utils.PostJson, and JcbbHandler turns
 * comma-separated menu arguments into FrmJcbb reports.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Linq;
using Medical.CA;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;
using Medical.Entity.Resident;
using Newtonsoft.Json;

namespace Medical.Common.Handler
{
    /// <summary>用户科室权限（XT_YHKSQX）</summary>
    public class RoleHandler
    {
        /// <summary>
        /// Ends in "and " so Query can append a condition on :V, and every query binds XTDM00 and
        /// V.
        /// </summary>
        private const string DeptRightSql = "select b.BMBH00,b.BMMC00,b.BMXZ00 from XT_YHKSQX q join BM_BMBM00 b on b.BMBH00=q.BMBH00 join BM_YGBM00 y on y.YGBH00=q.YGBH00 where q.XTDM00=:XTDM00 and ";

        /// <summary>
        /// The where fragment comes only from the two overloads below. Rows come back ordered by
        /// department number, and a null BMBH00 would make Convert.ToInt32 throw.
        /// </summary>
        private static List<DepartmentRightEntity> Query(string where, object value, string sysCode)
        {
            DataTable dt = OracleDataAccess.ExecuteDataSet(DeptRightSql + where + " order by b.BMBH00",
                new DbParameter[] { new OracleParameter("XTDM00", sysCode), new OracleParameter("V", value) }).Tables[0];
            return dt.Rows.Cast<DataRow>().Select(r => new DepartmentRightEntity
            {
                DeptId = Convert.ToInt32(r["BMBH00"]),
                DeptName = r["BMMC00"].ToString(),
                Bmxz00 = r["BMXZ00"].ToString()
            }).ToList();
        }

        public List<DepartmentRightEntity> GetUserDeptRightList(int userId, string sysCode)
        {
            return Query("y.YGBH00=:V", userId, sysCode);
        }

        public List<DepartmentRightEntity> GetUserDeptRightList(string cardNumber, string sysCode)
        {
            return Query("y.KH0000=:V", cardNumber, sysCode);
        }
    }

    /// <summary>子系统与医院信息</summary>
    public class SystemHandler
    {
        public IList<MedicalSystemEntity> GetMedicalSystemInfo(string systemCode)
        {
            DataTable dt = OracleDataAccess.ExecuteDataSet("select XTDM00,XTMC00 from XT_XTXX00 where XTDM00=:XTDM00",
                new DbParameter[] { new OracleParameter("XTDM00", systemCode) }).Tables[0];
            return dt.Rows.Cast<DataRow>().Select(r => new MedicalSystemEntity { SystemCode = r["XTDM00"].ToString(), SystemName = r["XTMC00"].ToString() }).ToList();
        }

        /// <summary>本院信息（XT_YYXX00 第一行）</summary>
        public HospitalEntity GetHospitalInfo()
        {
            // Rows[0] needs at least one XT_YYXX00 row, and with several rows the lowest YYID00 is
            // used.
            DataRow r = OracleDataAccess.ExecuteDataSet("select YYID00,YYMC00,GJBZBM from XT_YYXX00 order by YYID00").Tables[0].Rows[0];
            return new HospitalEntity { Id = r["YYID00"].ToString(), FullName = r["YYMC00"].ToString(), Gjbzbm = r["GJBZBM"].ToString() };
        }
    }

    /// <summary>科室</summary>
    public class DepartmentHandler
    {
    }

    /// <summary>医生</summary>
    public class DoctorHandler
    {
        /// <summary>按卡号取医生，无则 null</summary>
        public DoctorEntity GetDoctorByCardNumber(string cardNo)
        {
            // Only the first matching row is used when a card number repeats.
            DataTable dt = OracleDataAccess.ExecuteDataSet("select YGBH00,ZWXM00,KH0000,MM0000,YBYGDM,SSKSBH from BM_YGBM00 where KH0000=:KH0000",
                new DbParameter[] { new OracleParameter("KH0000", cardNo) }).Tables[0];
            if (dt.Rows.Count == 0) return null;
            DataRow r = dt.Rows[0];
            return new DoctorEntity
            {
                UserId = Convert.ToInt32(r["YGBH00"]),
                UserName = r["ZWXM00"].ToString(),
                CardNumber = r["KH0000"].ToString(),
                Password = r["MM0000"].ToString(),
                Ybygdm = r["YBYGDM"].ToString(),
                Department = new DepartmentRightEntity { DeptId = r["SSKSBH"] == DBNull.Value ? 0 : Convert.ToInt32(r["SSKSBH"]) }
            };
        }

        /// <summary>单点登录、证书登录后登记在线状态（XT_YGZT00），并以该医生为当前登录用户</summary>
        public void Login2(int userId, int deptId)
        {
            // Deleting before inserting leaves one XT_YGZT00 row per user as far as this method
            // goes. The date and time come from the database clock as yyyymmdd and HH24:MI:SS.
            OracleDataAccess.ExecuteNoneQuery("delete from XT_YGZT00 where YGBH00=:YGBH00", new DbParameter[] { new OracleParameter("YGBH00", userId) });
            OracleDataAccess.ExecuteNoneQuery("insert into XT_YGZT00(YGBH00,BMBH00,ZXZT00,IP0000,DLRQ00,DLSJ00) values(:YGBH00,:BMBH00,'1',:IP0000,to_char(sysdate,'yyyymmdd'),to_char(sysdate,'HH24:MI:SS'))",
                new DbParameter[] { new OracleParameter("YGBH00", userId), new OracleParameter("BMBH00", deptId), new OracleParameter("IP0000", SystemUtil.getIp()) });
            // The card number is looked up so GetDoctorByCardNumber can build the user, and userId
            // must exist in BM_YGBM00 or Rows[0] throws.
            DataTable dt = OracleDataAccess.ExecuteDataSet("select KH0000 from BM_YGBM00 where YGBH00=:YGBH00", new DbParameter[] { new OracleParameter("YGBH00", userId) }).Tables[0];
            DoctorEntity user = GetDoctorByCardNumber(dt.Rows[0]["KH0000"].ToString());
            // Reusing SystemUtil.CurrentDeptRight when its id matches keeps its name and Bmxz00;
            // otherwise the new entity carries only DeptId.
            user.Department = SystemUtil.CurrentDeptRight != null && SystemUtil.CurrentDeptRight.DeptId == deptId ? SystemUtil.CurrentDeptRight : new DepartmentRightEntity { DeptId = deptId };
            // InsertCZRZ and MenuHandler.GetMenuItemList read LoginUser, so it has to be set here
            // before they run.
            SystemUtil.LoginUser = user;
            SystemUtil.HospitalInfo = new SystemHandler().GetHospitalInfo();
        }

        /// <summary>科室在院病人中需复查核酸的（最近一次检测记录的复查日期已到）；flag "1" 只取已到期的，其他取全部有复查日期的</summary>
        public DataTable GetNeedHSJCInpatientList(int userId, string deptId, string flag)
        {
            // BRZT00 starting with 2 picks the patients in hospital, the subquery keeps each
            // patient's latest test date, and XCFCRQ is compared as yyyymmdd text. When flag is
            // "1", only rows whose recheck date is today or earlier remain; any other flag makes
            // the first half of the or true.
            return OracleDataAccess.ExecuteDataSet("select a.ZYID00,a.RYCWH0,a.XM0000,a.XB0000,a.ZYH000,h.JCRQ00,h.JCJG00,h.XCFCRQ from ZY_BRXXB0 a join ZS_HSJCJL h on h.ZYID00=a.ZYID00"
                + " where a.DQKS00=:DQKS00 and a.BRZT00 like '2%' and h.JCRQ00=(select max(JCRQ00) from ZS_HSJCJL where ZYID00=a.ZYID00)"
                + " and (:FLAG <> '1' or h.XCFCRQ<=to_char(sysdate,'yyyymmdd')) order by h.XCFCRQ,a.RYCWH0",
                new DbParameter[] { new OracleParameter("DQKS00", deptId), new OracleParameter("FLAG", flag) }).Tables[0];
        }

        /// <summary>13 位毫秒时间戳</summary>
        public static long ConvertDateTimeTo13Int(DateTime time)
        {
            // Local and unspecified times are converted to UTC first, so one second after the
            // epoch in UTC gives 1000.
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        public void InsertCZRZ(int p1, int p2, string content, string category, string table)
        {
            // p1 goes to CZLX00 and p2 to YWID00, and LoginUser must be set. A missing
            // CurrentDeptRight records department 0, and the stamp uses SystemUtil.BeginDate and
            // BeginTime rather than the database clock.
            OracleDataAccess.ExecuteNoneQuery("insert into XT_CZRZ00(CZLX00,YWID00,CZNR00,CZLB00,CZBM00,YGBH00,KSBH00,CZRQ00,CZSJ00) values(:CZLX00,:YWID00,:CZNR00,:CZLB00,:CZBM00,:YGBH00,:KSBH00,:CZRQ00,:CZSJ00)",
                new DbParameter[] { new OracleParameter("CZLX00", p1), new OracleParameter("YWID00", p2), new OracleParameter("CZNR00", content), new OracleParameter("CZLB00", category),
                    new OracleParameter("CZBM00", table), new OracleParameter("YGBH00", SystemUtil.LoginUser.UserId), new OracleParameter("KSBH00", SystemUtil.CurrentDeptRight == null ? 0 : SystemUtil.CurrentDeptRight.DeptId),
                    new OracleParameter("CZRQ00", SystemUtil.BeginDate), new OracleParameter("CZSJ00", SystemUtil.BeginTime) });
        }
    }

    /// <summary>用户身份校验</summary>
    public class UserHandler
    {
        /// <summary>卡号与密码是否相符（密码以 32 位 MD5 保存）</summary>
        public bool ReLogin(string cardNumber, string password)
        {
            // The hash is compared inside SQL, so any matching row means success. A null password
            // is hashed as the empty string.
            DataTable dt = OracleDataAccess.ExecuteDataSet("select 1 from BM_YGBM00 where KH0000=:KH0000 and MM0000=:MM0000",
                new DbParameter[] { new OracleParameter("KH0000", cardNumber), new OracleParameter("MM0000", OtherTool.MD5Encrypt32(password ?? "")) }).Tables[0];
            return dt.Rows.Count > 0;
        }
    }

    /// <summary>住院病人</summary>
    public class InpatientHandler
    {
        public InpatientEntity GetInpatientByInHospitalId(int zyid)
        {
            // Uses the same lookup as the case-record home page, so an unknown id returns null
            // here too.
            return GetBasyInpatientByInHospitalId(zyid);
        }

        /// <summary>病案首页用的病人信息（ZY_BRXXB0）；没有这个住院 ID 时返回 null</summary>
        public InpatientEntity GetBasyInpatientByInHospitalId(int zyid)
        {
            DataTable dt = OracleDataAccess.ExecuteDataSet("select ZYID00,ZYH000,XM0000,XB0000,RYCWH0 from ZY_BRXXB0 where ZYID00=:ZYID00",
                new DbParameter[] { new OracleParameter("ZYID00", zyid) }).Tables[0];
            if (dt.Rows.Count == 0)
                return null;
            DataRow r = dt.Rows[0];
            return new InpatientEntity
            {
                InHospitalId = Convert.ToInt32(r["ZYID00"]),
                InHospitalNo = r["ZYH000"].ToString().Trim(),
                Name = r["XM0000"].ToString(),
                Sex = r["XB0000"].ToString(),
                BedNo = r["RYCWH0"].ToString()
            };
        }
    }

    /// <summary>通用</summary>
    public class CommonHandler
    {
        /// <summary>以 UTF-8 POST 正文到 url，返回应答正文</summary>
        public static string CommonPost(string url, string contentType, string body)
        {
            // A null body is sent as an empty one.
            return HttpRequestUtil.Send("POST", url, contentType, body ?? "");
        }

        public static DateTime GetDateTime(string yyyyMMdd, string HHmmss)
        {
            // The time part needs colons, so "08:30:00" parses but "083000" throws
            // FormatException. A null provider means the current culture.
            return DateTime.ParseExact(yyyyMMdd + " " + HHmmss, "yyyyMMdd HH:mm:ss", null);
        }
    }

    public class MedicalRecordWritHandler
    {
        public MedicalRecordItemEntity GetMedicalRecordItem(string code)
        {
            // 病历项目以其有效模板为准：没有有效模板的项目视为未维护
            DataTable dt = OracleDataAccess.ExecuteDataSet("select XMBH00,MBMC00 from ZS_BLMB01 where XMBH00=:XMBH00 and SFYX00='1' order by MBID00 desc",
                new DbParameter[] { new OracleParameter("XMBH00", code) }).Tables[0];
            // When several valid templates exist, the one with the highest MBID00 supplies the
            // name.
            return dt.Rows.Count == 0 ? null : new MedicalRecordItemEntity { Code = dt.Rows[0]["XMBH00"].ToString(), Name = dt.Rows[0]["MBMC00"].ToString() };
        }
    }

    public class MedicalRecordTemplateHandler
    {
        public MedicalRecordTemplateEntity GetMedicalRecordTemplate(int templateId, MedicalRecordTemplateType type)
        {
            DataTable dt = OracleDataAccess.ExecuteDataSet("select MBID00,MBMC00,MBNR01 from ZS_BLMB01 where MBID00=:MBID00", new DbParameter[] { new OracleParameter("MBID00", templateId) }).Tables[0];
            // TemplateId echoes the argument rather than the column, and a missing template gives
            // null.
            return dt.Rows.Count == 0 ? null : new MedicalRecordTemplateEntity { TemplateId = templateId, TemplateName = dt.Rows[0]["MBMC00"].ToString(), Content = dt.Rows[0]["MBNR01"].ToString() };
        }
    }

    /// <summary>业务确认网关（签名授权、外部危急值接口）</summary>
    public class YwqrwgHandler
    {
        /// <summary>查询医网签自动签名授权结果（BeanMap["grantStep"] 为 "1" 即已授权）；未配置服务地址或查询失败时返回 null</summary>
        public OutPutDataCA ZdSqQmCx(string openId)
        {
            // "N" is the fallback when ZS_YWQFWDZ is not set and marks the service as not
            // configured. The address is joined directly to zdSqQmCx, so it must end with its own
            // separator.
            string url = SystemUtil.GetSystemParameter("ZS_YWQFWDZ", "N");
            if (url == "N")
                return null;
            try
            {
                return JsonConvert.DeserializeObject<OutPutDataCA>(Utils.PostJson(url + "zdSqQmCx", null, new Hashtable { { "openId", openId } }));
            }
            catch (Exception ex)
            {
                // Any failure, whether network or JSON, is logged and turned into null, the same
                // result as not configured.
                SystemUtil.LogError(ex, "查询签名授权结果失败");
                return null;
            }
        }

        public static string HttpPost(string url, string body, object p3, string contentType)
        {
            // The charset is appended to the given type, so contentType should not already carry
            // one.
            return HttpRequestUtil.Send("POST", url, contentType + "; charset=utf-8", body);
        }
    }

    /// <summary>查询报表（常用医嘱、系统消息），参数为 "用户号,科室号[,系统代码]"</summary>
    public class JcbbHandler
    {
        private const string CyyzSql = "select YZMC00,JL0000,YF0000,PL0000,SYCS00 from ZS_CYYZ00 where YGBH00=:YGBH00 and KSBH00=:KSBH00 order by SYCS00 desc";
        private static readonly string[] CyyzColumns = { "医嘱名称", "剂量", "用法", "频次", "使用次数" };

        /// <summary>常用医嘱：本人在本科室的常用医嘱，按使用次数排列</summary>
        public void ShowMyJCBB(string args)
        {
            // a[0] is the user number and a[1] the department, and fewer than two parts throw
            // IndexOutOfRangeException.
            string[] a = args.Split(',');
            FrmJcbb.ShowReport("常用医嘱", CyyzSql, CyyzColumns, new OracleParameter("YGBH00", a[0]), new OracleParameter("KSBH00", a[1]));
        }

        /// <summary>常用医嘱（旧版菜单 V787 的同一报表）</summary>
        public void ShowMyJCBBHS5(string args)
        {
            ShowMyJCBB(args);
        }

        /// <summary>系统消息：本系统发给本人、本科室或全部人员的消息，新的在前</summary>
        public void ShowMyXTXX(string args)
        {
            // Needs three parts, the third being the system code. A null JSRYBH or JSKSBH lets a
            // message reach every user or department.
            string[] a = args.Split(',');
            FrmJcbb.ShowReport("系统消息", "select FSRQ00,FSSJ00,XXBT00,XXNR00 from XT_XXTZ00 where XTDM00=:XTDM00 and (JSRYBH is null or JSRYBH=:YGBH00)"
                + " and (JSKSBH is null or JSKSBH=:KSBH00) order by FSRQ00 desc,FSSJ00 desc", new[] { "日期", "时间", "标题", "内容" },
                new OracleParameter("XTDM00", a[2]), new OracleParameter("YGBH00", a[0]), new OracleParameter("KSBH00", a[1]));
        }
    }
}
