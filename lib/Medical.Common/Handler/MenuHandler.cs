/*
 * Loads menus and plugins, and the counts and lists behind the reminder messages. Menu rows are
 * joined to XT_CJXX00 through the shared PluginColumns list, turned into plugins by ToPlugin, and
 * linked into a tree by InitSystemMenuData. The message queries read SystemUtil.LoginUser,
 * CurrentDeptRight and zyh000s, so they are meant to run after login. Each count-and-list pair
 * shares one where clause so the two results agree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Linq;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    /// <summary>菜单、插件与消息</summary>
    public class MenuHandler
    {
        /// <summary>
        /// GetPlugin and GetMenuItemList both select this list, so ToPlugin finds the same columns
        /// either way.
        /// </summary>
        private const string PluginColumns = "p.CJID00,p.CJWJM0,p.DYLM00,p.DYFF00,p.CS0000,p.CRCS00,p.SFSXT0,p.GNLX00,p.SFCDGN,p.JHGNID";

        private static PluginEntity ToPlugin(DataRow r)
        {
            // A null CJID00 means the left join found no plugin for the menu row.
            if (r["CJID00"] == DBNull.Value) return null;
            return new PluginEntity
            {
                PluginId = r["CJID00"].ToString(),
                FileName = r["CJWJM0"].ToString(),
                InvokeClass = r["DYLM00"].ToString(),
                InvokeMethod = r["DYFF00"].ToString(),
                Paras = r["CS0000"].ToString(),
                Crcs00 = r["CRCS00"].ToString(),
                InvokeWithSystem = r["SFSXT0"].ToString(),
                GNLX00 = r["GNLX00"].ToString(),
                SFCDGN = r["SFCDGN"].ToString(),
                JHGNID = r["JHGNID"].ToString()
            };
        }

        /// <summary>按插件号读插件（XT_CJXX00），无则 null</summary>
        public PluginEntity GetPlugin(string id)
        {
            DataTable dt = OracleDataAccess.ExecuteDataSet("select " + PluginColumns + " from XT_CJXX00 p where p.CJID00=:CJID00",
                new DbParameter[] { new OracleParameter("CJID00", id) }).Tables[0];
            return dt.Rows.Count == 0 ? null : ToPlugin(dt.Rows[0]);
        }

        /// <summary>登录用户按角色权限可见的本系统菜单（XT_CDXX00），按顺序号排列</summary>
        public List<MenuItemEntity> GetMenuItemList(string sysCode)
        {
            // exists keeps one row per menu even when several of the user's roles grant it. Rows
            // follow PXH000, and InitSystemMenuData keeps that order in every child list.
            string sql = "select m.CDBH00,m.SJCDBH,m.CDMC00," + PluginColumns + " from XT_CDXX00 m left join XT_CJXX00 p on p.CJID00=m.CJID00"
                + " where m.XTDM00=:XTDM00 and exists (select 1 from XT_JSCD00 j, XT_YHJS00 y where j.JSID00=y.JSID00 and j.CDBH00=m.CDBH00 and y.YGBH00=:YGBH00)"
                + " order by m.PXH000";
            DataTable dt = OracleDataAccess.ExecuteDataSet(sql, new DbParameter[] {
                new OracleParameter("XTDM00", sysCode), new OracleParameter("YGBH00", SystemUtil.LoginUser.UserId) }).Tables[0];
            return dt.Rows.Cast<DataRow>().Select(r =>
            {
                PluginEntity p = ToPlugin(r);
                if (p != null) p.MenuCode = r["CDBH00"].ToString();
                return new MenuItemEntity { ItemCode = r["CDBH00"].ToString(), ParentCode = r["SJCDBH"].ToString(), ItemName = r["CDMC00"].ToString(), PlugIn = p };
            }).ToList();
        }

        /// <summary>平台集合功能菜单：同 GetMenuItemList，功能类型等取自插件</summary>
        public List<MenuItemEntity> GetMenuDataByPt_jhgnhb(string sysCode, string userId, object p3, object p4)
        {
            // Only items with a plugin remain, so entries that merely group others drop out.
            return GetMenuItemList(sysCode).Where(m => m.PlugIn != null).ToList();
        }

        /// <summary>把平铺的菜单按上级编号组织成以根为首的三级树；叶子为挂有插件的项</summary>
        public MenuItemEntity InitSystemMenuData(string sysCode, List<MenuItemEntity> list)
        {
            MenuItemEntity root = new MenuItemEntity { ItemCode = sysCode, ItemName = sysCode };
            foreach (MenuItemEntity item in list)
            {
                // Each pass replaces SubItemList with the items whose ParentCode equals this
                // ItemCode, in list order, so depth follows whatever the ParentCode chain gives.
                item.SubItemList = list.Where(c => c.ParentCode == item.ItemCode).ToList();
                item.IsLeaf = item.PlugIn != null;
            }
            // The top level takes items with no parent or with a parent missing from the list,
            // such as one hidden by role rights. For example, A with no parent, B under A and C
            // under an absent X give root children A and C, with B under A.
            root.SubItemList = list.Where(m => string.IsNullOrEmpty(m.ParentCode) || !list.Any(p => p.ItemCode == m.ParentCode)).ToList();
            return root;
        }

        /// <summary>检验危急值弹出的刷新间隔（毫秒，通用字典“中方危急值配置”的“刷新间隔”）；未配置或不是正数时 0</summary>
        public int getZFWJSPZ()
        {
            DataTable dt = OracleDataAccess.ExecuteDataSet("select BZ0000 from BM_TYZD00 where ZDMC00=:ZDMC00 and MC0000=:MC0000 and YXBZ00='1'",
                new DbParameter[] { new OracleParameter("ZDMC00", "中方危急值配置"), new OracleParameter("MC0000", "刷新间隔") }).Tables[0];
            int ms;
            // Only the first row counts, so " 30000 " gives 30000 while "abc", "0" or "-5" give 0.
            return dt.Rows.Count > 0 && int.TryParse(Convert.ToString(dt.Rows[0][0]).Trim(), out ms) && ms > 0 ? ms : 0;
        }

        /// <summary>中方 LIS 的配置（MC0000 名称：服务器IP、数据库名、用户名、密码，BZ0000 值）</summary>
        public DataTable getAllZFWJSPZ()
        {
            return OracleDataAccess.ExecuteDataSet("select MC0000,BZ0000 from BM_TYZD00 where ZDMC00=:ZDMC00 and YXBZ00='1'",
                new DbParameter[] { new OracleParameter("ZDMC00", "中方危急值配置") }).Tables[0];
        }

        /// <summary>等登录医生或当前科室确认的检验危急值条数（Rows[0][0]），按 ZS_Observation 取危急值临床确认窗体列出的来源：
        /// M 中方 LIS 视图，Y 未查看的检验结果，其他为未确认的检验危急值提醒</summary>
        public DataTable getMessageJYWJZXX()
        {
            // LoginUser and CurrentDeptRight must be set, and both parameters are built once for
            // whichever query runs.
            OracleParameter user = new OracleParameter("YGBH00", SystemUtil.LoginUser.UserId);
            OracleParameter dept = new OracleParameter("KSBH00", SystemUtil.CurrentDeptRight.DeptId);
            string mode = SystemUtil.GetSystemParameter("ZS_Observation");
            if (mode == "Y")
                return OracleDataAccess.ExecuteDataSet("select count(1) from VW_JY_JYJGXX_ZYDZBL where SQKS00=:KSBH00", new DbParameter[] { dept }).Tables[0];
            string sql = mode == "M"
                ? "select count(1) from VW_ZFLIS_JYWJZXX where ZT0000='0' and MZZYBZ='1' and (DOCTORNO=:YGBH00 or KDKS00=:KSBH00)"
                : "select count(1) from JY_WJZTX0 where XMLX00='0' and FLAG00='0' and (KDKSBH=:KSBH00 or KDYS00=:YGBH00)";
            return OracleDataAccess.ExecuteDataSet(sql, new DbParameter[] { user, dept }).Tables[0];
        }

        /// <summary>科室、用户的有效消息（XT_XXZX00），不含已查看的 noticeIds（逗号分隔的序号）</summary>
        public DataTable GetMessage(string deptId, int userId, string noticeIds)
        {
            // instr wraps both sides in commas so ids match whole, for example noticeIds "3,7"
            // becomes ",3,7," and excludes 7 but not 17. A null or empty noticeIds excludes
            // nothing, and YXRQ00 is compared as yyyymmdd text.
            return OracleDataAccess.ExecuteDataSet("select XH0000,XXBT00,XXNR00,FSRXM0,FSRQ00,FSSJ00,XXGLLX from XT_XXZX00"
                + " where (JSKS00 is null or JSKS00=:JSKS00) and (JSR000 is null or JSR000=:JSR000) and (YXRQ00 is null or YXRQ00>=to_char(sysdate,'yyyymmdd'))"
                + " and instr(','||:XH0000||',', ','||XH0000||',')=0 order by FSRQ00 desc,FSSJ00 desc,XH0000 desc",
                new DbParameter[] { new OracleParameter("JSKS00", deptId), new OracleParameter("JSR000", userId), new OracleParameter("XH0000", noticeIds ?? "") }).Tables[0];
        }

        /// <summary>医生提交审方超过 10 分钟仍未审的处方（ZS_CFDP00）</summary>
        public DataTable getMessageCFDP(int userId)
        {
            // Waiting minutes are the day difference from the submit date and time, times 24*60,
            // rounded. For example, 12.4 minutes rounds to 12 and is listed, while 10.4 rounds to
            // 10 and is not.
            return OracleDataAccess.ExecuteDataSet("select c.CFID00,z.XM0000 BRXM00,z.RYCWH0,c.YPMC00,ROUND(TO_NUMBER(sysdate-to_date(c.TJRQ00||' '||c.TJSJ00,'yyyyMMdd HH24:mi:ss'))*24*60) DDFZ00"
                + " from ZS_CFDP00 c join ZY_BRXXB0 z on z.ZYID00=c.ZYID00 where c.KDYS00=:KDYS00 and c.SHZT00='0'"
                + " and ROUND(TO_NUMBER(sysdate-to_date(c.TJRQ00||' '||c.TJSJ00,'yyyyMMdd HH24:mi:ss'))*24*60)>10 order by c.TJRQ00,c.TJSJ00",
                new DbParameter[] { new OracleParameter("KDYS00", userId) }).Tables[0];
        }

        /// <summary>
        /// ZYHGHH is trimmed and matched whole against the comma list in zyh000s, so an empty list
        /// matches nothing. A null ZDCLR0 means no handler has been assigned.
        /// </summary>
        private const string WjzWhere = " from VW_ZS_WJZTX0_ZYDZBL a where a.XMLX00='0' and a.FLAG00='0' and a.SFTXBQ='1'"
            + " and instr(','||:ZYH000||',', ','||trim(a.ZYHGHH)||',')>0 and (a.ZDCLR0 is null or a.ZDCLR0=:ZDCLR0)";

        private static DbParameter[] WjzParas()
        {
            // Built fresh on every call so the current zyh000s and LoginUser are used.
            return new DbParameter[] { new OracleParameter("ZYH000", SystemUtil.zyh000s ?? ""), new OracleParameter("ZDCLR0", SystemUtil.LoginUser.UserId) };
        }

        /// <summary>本科在院病人（SystemUtil.zyh000s）未处理的检验危急值条数（指定给本人或未指定处理人）</summary>
        public DataTable getMessageWJZXX()
        {
            return OracleDataAccess.ExecuteDataSet("select count(1)" + WjzWhere, WjzParas()).Tables[0];
        }

        /// <summary>同 getMessageWJZXX 的危急值明细</summary>
        public DataTable getMessageWJZXXList()
        {
            return OracleDataAccess.ExecuteDataSet("select a.YJDJH0,a.BRXM00,a.ZYHGHH,a.ZLXMJC,a.ZY0000,a.BJRQ00,a.BJSJ00" + WjzWhere + " order by a.BJRQ00,a.BJSJ00", WjzParas()).Tables[0];
        }

        /// <summary>
        /// RYRQ00 is compared with today in yyyy-MM-dd form with dashes, unlike the yyyymmdd
        /// columns elsewhere in this class.
        /// </summary>
        private const string XbrWhere = " from ZY_BRXXB0 where DQKS00=:DQKS00 and BRZT00 like '2%' and RYRQ00=to_char(sysdate,'yyyy-MM-dd')";

        /// <summary>当前科室今日新入院病人数</summary>
        public DataTable getMessageXBRXX()
        {
            return OracleDataAccess.ExecuteDataSet("select count(1)" + XbrWhere, new DbParameter[] { new OracleParameter("DQKS00", SystemUtil.CurrentDeptRight.DeptId) }).Tables[0];
        }

        /// <summary>当前科室今日新入院病人</summary>
        public DataTable getMessageXBRXXList()
        {
            return OracleDataAccess.ExecuteDataSet("select ZYID00,RYCWH0,XM0000,XB0000,ZYH000,RYZDMC" + XbrWhere + " order by RYCWH0",
                new DbParameter[] { new OracleParameter("DQKS00", SystemUtil.CurrentDeptRight.DeptId) }).Tables[0];
        }

        /// <summary>本人借出未还、授权明日及以前到期的病历（ZS_BLJYXX）</summary>
        public DataTable GetBorrowedList(int userId)
        {
            // Takes status 4 rows due by tomorrow. A due date before today reads as overdue, and
            // today or tomorrow reads as about to expire.
            return OracleDataAccess.ExecuteDataSet("select b.JYID00,z.XM0000 BRXM00,z.ZYH000,b.JYRQ00,b.SQDQRQ,"
                + "case when b.SQDQRQ<to_char(sysdate,'yyyymmdd') then '已到期，待归还' else '授权即将到期' end ZTMC00"
                + " from ZS_BLJYXX b join ZY_BRXXB0 z on z.ZYID00=b.ZYID00 where b.JYR000=:JYR000 and b.ZT0000='4' and b.SQDQRQ<=to_char(sysdate+1,'yyyymmdd') order by b.SQDQRQ",
                new DbParameter[] { new OracleParameter("JYR000", userId) }).Tables[0];
        }

        /// <summary>本人密码 7 天内到期（到期后冻结）：到期日期与剩余天数（XT_YHMMXX）</summary>
        public DataTable GetNameBackList(int userId)
        {
            // Expiry is MMXGRQ plus MMYXTS days, and remaining days round up, so 1.5 days left
            // shows as 2. Already expired rows, with zero or negative days, are included too.
            return OracleDataAccess.ExecuteDataSet("select to_char(to_date(MMXGRQ,'yyyyMMdd')+MMYXTS,'yyyy-MM-dd') DQRQ00,ceil(to_date(MMXGRQ,'yyyyMMdd')+MMYXTS-sysdate) SYTS00"
                + " from XT_YHMMXX where YGBH00=:YGBH00 and to_date(MMXGRQ,'yyyyMMdd')+MMYXTS-sysdate<=7",
                new DbParameter[] { new OracleParameter("YGBH00", userId) }).Tables[0];
        }
    }
}
