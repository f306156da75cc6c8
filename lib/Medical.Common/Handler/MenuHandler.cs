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
        private const string PluginColumns = "p.CJID00,p.CJWJM0,p.DYLM00,p.DYFF00,p.CS0000,p.CRCS00,p.SFSXT0,p.GNLX00,p.SFCDGN,p.JHGNID";

        private static PluginEntity ToPlugin(DataRow r)
        {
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
            return GetMenuItemList(sysCode).Where(m => m.PlugIn != null).ToList();
        }

        /// <summary>把平铺的菜单按上级编号组织成以根为首的三级树；叶子为挂有插件的项</summary>
        public MenuItemEntity InitSystemMenuData(string sysCode, List<MenuItemEntity> list)
        {
            MenuItemEntity root = new MenuItemEntity { ItemCode = sysCode, ItemName = sysCode };
            foreach (MenuItemEntity item in list)
            {
                item.SubItemList = list.Where(c => c.ParentCode == item.ItemCode).ToList();
                item.IsLeaf = item.PlugIn != null;
            }
            root.SubItemList = list.Where(m => string.IsNullOrEmpty(m.ParentCode) || !list.Any(p => p.ItemCode == m.ParentCode)).ToList();
            return root;
        }

        /// <summary>检验危急值弹出的刷新间隔（毫秒，通用字典“中方危急值配置”的“刷新间隔”）；未配置或不是正数时 0</summary>
        public int getZFWJSPZ()
        {
            DataTable dt = OracleDataAccess.ExecuteDataSet("select BZ0000 from BM_TYZD00 where ZDMC00=:ZDMC00 and MC0000=:MC0000 and YXBZ00='1'",
                new DbParameter[] { new OracleParameter("ZDMC00", "中方危急值配置"), new OracleParameter("MC0000", "刷新间隔") }).Tables[0];
            int ms;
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

        public DataTable GetMessage(string deptId, int userId, string noticeIds)
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public DataTable getMessageCFDP(int userId)
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public DataTable getMessageWJZXX()
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public DataTable getMessageXBRXX()
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public DataTable GetBorrowedList(int userId)
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        public DataTable GetNameBackList(int userId)
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }
    }
}
