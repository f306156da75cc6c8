using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Diagnostics;
using System.Windows.Forms;
using Medical.Common.Data;

namespace Medical.Resident.Main
{
    /// <summary>主程序的数据与插件调用</summary>
    public class MainHandler
    {
        public static Form LoadForm(string dllName, string typeFullName)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }

        public static object InvokeMQSDK(string typeName, string method, object[] args)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }

        /// <summary>医生的子工号（BM_YGZGH0，密码须与主工号相符）；第一列为子工号医生姓名</summary>
        public DataTable GetSubDoctors(int userId, string password)
        {
            return OracleDataAccess.ExecuteDataSet("select z.ZGHXM0 from BM_YGZGH0 z join BM_YGBM00 y on y.YGBH00=z.YGBH00 where z.YGBH00=:YGBH00 and y.MM0000=:MM0000 order by z.XH0000",
                new DbParameter[] { new OracleParameter("YGBH00", userId), new OracleParameter("MM0000", password) }).Tables[0];
        }

        public string GetZyh000s(int deptId)
        {
            throw new NotImplementedException("Reminders, locks and critical-value polling: message center, status bar, new patients, password and borrowing reminders, auto-lock and Ctrl+L");
        }

        /// <summary>结束上次遗留的文档编辑器进程</summary>
        public void tryKillOfficeProcess()
        {
            foreach (Process p in Process.GetProcessesByName("NsoOffice"))
            {
                try { p.Kill(); } catch (Exception) { }
            }
        }

        public string GetQBJkbh01(int deptId)
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }

        public string GetJkbh01(int deptId)
        {
            throw new NotImplementedException("Menu special items, URL plug-ins and the embedded browser, the Inpatient plug-in");
        }
    }

    /// <summary>Win32 SYSTEMTIME</summary>
    public struct SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }
}

namespace Medical.Resident.Main.authoriytService
{
    /// <summary>单点登录会话验证服务（SOAP，document/literal）：loginBySession 返回 JSON {success, userID}</summary>
    [System.Web.Services.WebServiceBinding(Name = "AuthorityServerServiceSoapBinding", Namespace = "http://tempuri.org/")]
    public class AuthorityServerService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        [System.Web.Services.Protocols.SoapDocumentMethod("", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElement("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string loginBySession([System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string sId,
            [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string cId)
        {
            return (string)Invoke("loginBySession", new object[] { sId, cId })[0];
        }
    }
}

namespace Medical.Resident.Main.LisService
{
    /// <summary>LIS 危急值回复服务（SOAP）</summary>
    public class LisWebService
    {
        public string Url { get; set; }

        public string LisServiceReceiveCrisis(string requestXml)
        {
            throw new NotImplementedException("Lab and exam critical-value confirmation: FrmDisplayCrisisValue and FrmPacsCrisisValue");
        }
    }
}
