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
        private const string DeptRightSql = "select b.BMBH00,b.BMMC00,b.BMXZ00 from XT_YHKSQX q join BM_BMBM00 b on b.BMBH00=q.BMBH00 join BM_YGBM00 y on y.YGBH00=q.YGBH00 where q.XTDM00=:XTDM00 and ";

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
            OracleDataAccess.ExecuteNoneQuery("delete from XT_YGZT00 where YGBH00=:YGBH00", new DbParameter[] { new OracleParameter("YGBH00", userId) });
            OracleDataAccess.ExecuteNoneQuery("insert into XT_YGZT00(YGBH00,BMBH00,ZXZT00,IP0000,DLRQ00,DLSJ00) values(:YGBH00,:BMBH00,'1',:IP0000,to_char(sysdate,'yyyymmdd'),to_char(sysdate,'HH24:MI:SS'))",
                new DbParameter[] { new OracleParameter("YGBH00", userId), new OracleParameter("BMBH00", deptId), new OracleParameter("IP0000", SystemUtil.getIp()) });
            DataTable dt = OracleDataAccess.ExecuteDataSet("select KH0000 from BM_YGBM00 where YGBH00=:YGBH00", new DbParameter[] { new OracleParameter("YGBH00", userId) }).Tables[0];
            DoctorEntity user = GetDoctorByCardNumber(dt.Rows[0]["KH0000"].ToString());
            user.Department = SystemUtil.CurrentDeptRight != null && SystemUtil.CurrentDeptRight.DeptId == deptId ? SystemUtil.CurrentDeptRight : new DepartmentRightEntity { DeptId = deptId };
            SystemUtil.LoginUser = user;
            SystemUtil.HospitalInfo = new SystemHandler().GetHospitalInfo();
        }

        /// <summary>科室在院病人中需复查核酸的（最近一次检测记录的复查日期已到）；flag "1" 只取已到期的，其他取全部有复查日期的</summary>
        public DataTable GetNeedHSJCInpatientList(int userId, string deptId, string flag)
        {
            return OracleDataAccess.ExecuteDataSet("select a.ZYID00,a.RYCWH0,a.XM0000,a.XB0000,a.ZYH000,h.JCRQ00,h.JCJG00,h.XCFCRQ from ZY_BRXXB0 a join ZS_HSJCJL h on h.ZYID00=a.ZYID00"
                + " where a.DQKS00=:DQKS00 and a.BRZT00 like '2%' and h.JCRQ00=(select max(JCRQ00) from ZS_HSJCJL where ZYID00=a.ZYID00)"
                + " and (:FLAG <> '1' or h.XCFCRQ<=to_char(sysdate,'yyyymmdd')) order by h.XCFCRQ,a.RYCWH0",
                new DbParameter[] { new OracleParameter("DQKS00", deptId), new OracleParameter("FLAG", flag) }).Tables[0];
        }

        /// <summary>13 位毫秒时间戳</summary>
        public static long ConvertDateTimeTo13Int(DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        public void InsertCZRZ(int p1, int p2, string content, string category, string table)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }
    }

    /// <summary>用户身份校验</summary>
    public class UserHandler
    {
        /// <summary>卡号与密码是否相符（密码以 32 位 MD5 保存）</summary>
        public bool ReLogin(string cardNumber, string password)
        {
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
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }

        public InpatientEntity GetBasyInpatientByInHospitalId(int zyid)
        {
            throw new NotImplementedException("Infectious-disease report reminder: FrmDisplayCrbReport, the diagnosis editor and the report card");
        }
    }

    /// <summary>通用</summary>
    public class CommonHandler
    {
        public static string CommonPost(string url, string contentType, string body)
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }

        public static DateTime GetDateTime(string yyyyMMdd, string HHmmss)
        {
            return DateTime.ParseExact(yyyyMMdd + " " + HHmmss, "yyyyMMdd HH:mm:ss", null);
        }
    }

    public class MedicalRecordWritHandler
    {
        public MedicalRecordItemEntity GetMedicalRecordItem(string code)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }
    }

    public class MedicalRecordTemplateHandler
    {
        public MedicalRecordTemplateEntity GetMedicalRecordTemplate(int templateId, MedicalRecordTemplateType type)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }
    }

    /// <summary>业务确认网关（签名授权、外部危急值接口）</summary>
    public class YwqrwgHandler
    {
        /// <summary>查询医网签自动签名授权结果（BeanMap["grantStep"] 为 "1" 即已授权）；未配置服务地址或查询失败时返回 null</summary>
        public OutPutDataCA ZdSqQmCx(string openId)
        {
            string url = SystemUtil.GetSystemParameter("ZS_YWQFWDZ", "N");
            if (url == "N")
                return null;
            try
            {
                return JsonConvert.DeserializeObject<OutPutDataCA>(Utils.PostJson(url + "zdSqQmCx", null, new Hashtable { { "openId", openId } }));
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "查询签名授权结果失败");
                return null;
            }
        }

        public static string HttpPost(string url, string body, object p3, string contentType)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }
    }

    /// <summary>查询报表（常用医嘱、系统消息）</summary>
    public class JcbbHandler
    {
        public void ShowMyJCBB(string args)
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }

        public void ShowMyJCBBHS5(string args)
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }

        public void ShowMyXTXX(string args)
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }
    }
}
