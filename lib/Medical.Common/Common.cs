using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace Medical.Common
{
    /// <summary>打开浏览器窗口（Inpatient 插件经主窗体打开网页）</summary>
    public delegate void EMRClientBrowserShowDialog(string url, string titleText, bool changePage);

    /// <summary>等待窗口</summary>
    public class FrmLoading : Form
    {
        public Label lbLoadText = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "正在加载，请稍候..." };

        public FrmLoading()
        {
            FormBorderStyle = FormBorderStyle.None;
            Size = new System.Drawing.Size(300, 80);
            Controls.Add(lbLoadText);
        }
    }

    /// <summary>全局共享的窗体</summary>
    public static class PubInfo
    {
        public static FrmDiagnoses_Category frmDiagnoses_Category { get; set; }
    }

    /// <summary>诊断分类窗体</summary>
    public class FrmDiagnoses_Category : Form
    {
        public FrmDiagnoses_Category()
        {
            Text = "诊断分类";
        }
    }

    /// <summary>企业微信消息</summary>
    public class EnterpriseWeChatHandler
    {
        /// <summary>危急值处理后向开单医生推送企业微信消息（接口地址、企业 ID、应用密钥、应用 ID 取系统参数 ZS_QYWXURL/ZS_QYWXCORPID/ZS_QYWXSECRET/ZS_QYWXAGENTID）；返回接口应答，失败记日志并返回 null</summary>
        public string SendmessageQYWX_WJZ(string alertId)
        {
            try
            {
                DataTable dt = Data.OracleDataAccess.ExecuteDataSet("select z.XM0000,w.ZLXMJC,w.ZY0000,w.CLCS00,w.CLYJ00,w.CLRQ00,w.CLSJ00,(select KH0000 from BM_YGBM00 where YGBH00=w.KDYS00) KDYSKH,(select ZWXM00 from BM_YGBM00 where YGBH00=w.SJCLR0) CLRXM from JY_WJZTX0 w, ZY_BRXXB0 z where z.ZYID00=w.ZYGHID and w.ID0000=:ID0000",
                    new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter("ID0000", alertId) }).Tables[0];
                if (dt.Rows.Count == 0)
                    return null;
                DataRow r = dt.Rows[0];
                string api = Util.SystemUtil.GetSystemParameter("ZS_QYWXURL", "");
                JObject token = JObject.Parse(Util.HttpRequestUtil.Send("GET", api + "/gettoken?corpid=" + Uri.EscapeDataString(Util.SystemUtil.GetSystemParameter("ZS_QYWXCORPID", ""))
                    + "&corpsecret=" + Uri.EscapeDataString(Util.SystemUtil.GetSystemParameter("ZS_QYWXSECRET", "")), null, null));
                if ((int)token["errcode"] != 0)
                    throw new Exception("获取 access_token 失败：" + token["errmsg"]);
                JObject msg = new JObject
                {
                    { "touser", r["KDYSKH"].ToString() },
                    { "msgtype", "text" },
                    { "agentid", Util.SystemUtil.GetSystemParameter("ZS_QYWXAGENTID", "") },
                    { "text", new JObject { { "content", string.Format("【危急值处理】患者{0}的危急值【{1}：{2}】已由{3}于{4} {5}处理（{6}）：{7}", r["XM0000"], r["ZLXMJC"], r["ZY0000"], r["CLRXM"], r["CLRQ00"], r["CLSJ00"], r["CLCS00"], r["CLYJ00"]) } } }
                };
                string reply = Util.HttpRequestUtil.Send("POST", api + "/message/send?access_token=" + Uri.EscapeDataString((string)token["access_token"]), "application/json; charset=utf-8", msg.ToString());
                Data.LogHelper.Info("企业微信危急值推送：" + msg.ToString(Newtonsoft.Json.Formatting.None) + " 返回：" + reply);
                return reply;
            }
            catch (Exception ex)
            {
                Data.LogHelper.Error("企业微信危急值推送失败：" + ex.Message);
                return null;
            }
        }
    }

    /// <summary>平台服务调用</summary>
    public static class FwjhgnHandler
    {
        /// <summary>调用集成平台的服务：消息以 HTTP POST 发到该服务配置的地址（SystemUtil.fwjhgns，不分大小写；没有时为平台地址
        /// ZS_JCPTURL）；返回平台的应答</summary>
        public static string CallPtService(string message, string serviceName, string requestType, string responseType)
        {
            string url = Medical.Common.Util.SystemUtil.fwjhgns.Where(f => string.Equals(f.Key, serviceName, StringComparison.OrdinalIgnoreCase))
                .Select(f => f.Value.Fwdz00).FirstOrDefault() ?? Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_JCPTURL");
            return Medical.Common.Util.HttpRequestUtil.Send("POST", url, "text/xml; charset=utf-8", message);
        }
    }
}

namespace ModuleLib
{
    /// <summary>模块加载后由主程序调用（由其他模块实现）</summary>
    public interface IModuleLoadedHandler
    {
        void ModuleLoaded();
    }

    /// <summary>按名称识别的菜单点击模块标记</summary>
    public interface IModuleMenuItemClick
    {
    }

    /// <summary>自行处理菜单点击的模块（由其他模块实现）</summary>
    public interface IModuleMenuItemClickHandler : IModuleMenuItemClick
    {
        void MenuItemClick(object sender, EventArgs e);
    }

    /// <summary>程序退出时由主程序调用（由其他模块实现）</summary>
    public interface IModuleDisposedHandler
    {
        void ModuleDisposed();
    }
}

namespace Medical.CA
{
    /// <summary>CA 接口 JSON 调用</summary>
    public static class Utils
    {
        public static string PostJson(string url, object headers, System.Collections.Hashtable data)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }

    /// <summary>签名授权查询结果</summary>
    public class OutPutDataCA
    {
        public System.Collections.Hashtable BeanMap { get; set; } = new System.Collections.Hashtable();
    }

    /// <summary>签名授权二维码</summary>
    public class FrmEWMSC : Form
    {
        public delegate void CloseTimeHandler();
        public CloseTimeHandler CloseTime;
        public string openId { get; set; }

        public bool ShowYwqSqEWM()
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }
}
