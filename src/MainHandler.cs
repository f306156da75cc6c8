/*
 * Helpers for the main window. Some load forms and message-SDK types from DLLs in the program
 * folder by reflection. Others are Oracle lookups keyed by employee or department number, each
 * running one parameterised query through OracleDataAccess and returning either the table or its
 * rows joined with commas; GetJkbh01 builds on GetQBJkbh01. One helper ends leftover editor
 * processes. The file also holds the SYSTEMTIME layout and two SOAP client proxies on
 * SoapHttpClientProtocol, whose methods send their arguments by operation name and return the
 * first result as a string.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Medical.Common.Data;

namespace Medical.Resident.Main
{
    /// <summary>主程序的数据与插件调用</summary>
    public class MainHandler
    {
        public static Form LoadForm(string dllName, string typeFullName)
        {
            // LoadFile needs an absolute path, so dllName is resolved against the startup folder.
            // CreateInstance uses the public parameterless constructor and returns null when the
            // type name is not found, so LoadForm then returns null instead of throwing.
            Assembly assembly = Assembly.LoadFile(Path.Combine(Application.StartupPath, dllName));
            return (Form)assembly.CreateInstance(typeFullName);
        }

        public static object InvokeMQSDK(string typeName, string method, object[] args)
        {
            // 消息 SDK 的类按名称查找：先找已加载的程序集，再找程序目录下的 DLL
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(x => x.GetType(typeName)).FirstOrDefault(t => t != null);
            // Runs only when no loaded assembly defines the type; any DLL that fails to load is
            // skipped, and the first DLL that defines the type wins.
            foreach (string file in type == null ? Directory.GetFiles(Application.StartupPath, "*.dll") : new string[0])
            {
                try { type = Assembly.LoadFrom(file).GetType(typeName); } catch (Exception) { }
                if (type != null) break;
            }
            if (type == null)
                throw new TypeLoadException("未找到消息 SDK：" + typeName);
            // A new instance is made on every call with the parameterless constructor. The method
            // is looked up by name alone, so the name must not be overloaded on that type, or
            // GetMethod throws.
            return type.GetMethod(method).Invoke(Activator.CreateInstance(type), args);
        }

        /// <summary>医生的子工号（BM_YGZGH0，密码须与主工号相符）；第一列为子工号医生姓名</summary>
        public DataTable GetSubDoctors(int userId, string password)
        {
            // The join to the main employee row on its password means a wrong password returns an
            // empty table, not an error; rows follow XH0000 order.
            return OracleDataAccess.ExecuteDataSet("select z.ZGHXM0 from BM_YGZGH0 z join BM_YGBM00 y on y.YGBH00=z.YGBH00 where z.YGBH00=:YGBH00 and y.MM0000=:MM0000 order by z.XH0000",
                new DbParameter[] { new OracleParameter("YGBH00", userId), new OracleParameter("MM0000", password) }).Tables[0];
        }

        /// <summary>科室在院病人的住院号，逗号分隔</summary>
        public string GetZyh000s(int deptId)
        {
            // Selects patients whose status code starts with 2. The trim removes padding, so the
            // joined list has no spaces; no rows give an empty string.
            DataTable dt = Medical.Common.Data.OracleDataAccess.ExecuteDataSet("select trim(ZYH000) from ZY_BRXXB0 where DQKS00=:DQKS00 and BRZT00 like '2%' order by ZYH000",
                new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter("DQKS00", deptId) }).Tables[0];
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        /// <summary>结束上次遗留的文档编辑器进程</summary>
        public void tryKillOfficeProcess()
        {
            // Every running process with this image name is ended; failures, such as a process
            // that already exited, are ignored so that the others are still tried.
            foreach (Process p in Process.GetProcessesByName("NsoOffice"))
            {
                try { p.Kill(); } catch (Exception) { }
            }
        }

        /// <summary>科室对应的全部 LIS 病区编号（XT_KSJKDZ），以逗号分隔</summary>
        public string GetQBJkbh01(int deptId)
        {
            DataTable dt = Medical.Common.Data.OracleDataAccess.ExecuteDataSet("select JKBH01 from XT_KSJKDZ where BMBH00=:BMBH00 order by JKBH01",
                new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter("BMBH00", deptId) }).Tables[0];
            // Example: rows A1 and B2 give "A1,B2"; no rows give an empty array and so an empty
            // string.
            string[] codes = new string[dt.Rows.Count];
            for (int i = 0; i < codes.Length; i++)
                codes[i] = dt.Rows[i]["JKBH01"].ToString();
            return string.Join(",", codes);
        }

        /// <summary>科室对应的（第一个）LIS 病区编号，无则 ""</summary>
        public string GetJkbh01(int deptId)
        {
            string all = GetQBJkbh01(deptId);
            // Splitting an empty string yields one empty element, so a department with no mapping
            // returns "" rather than throwing.
            return all.Split(',')[0];
        }
    }

    /// <summary>Win32 SYSTEMTIME</summary>
    public struct SYSTEMTIME
    {
        /// <summary>
        /// Eight 16-bit fields in Win32 order, 16 bytes in all; this field order is the layout, so
        /// reordering the fields breaks any interop that passes this struct.
        /// </summary>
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
            // Sends sId and cId wrapped in a loginBySession element with an empty SOAP action, and
            // returns the text of the unqualified return element.
            return (string)Invoke("loginBySession", new object[] { sId, cId })[0];
        }
    }
}

namespace Medical.Resident.Main.LisService
{
    /// <summary>LIS 危急值回复服务（SOAP，document/literal）</summary>
    [System.Web.Services.WebServiceBinding(Name = "LisWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class LisWebService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        [System.Web.Services.Protocols.SoapDocumentMethod("http://tempuri.org/LisServiceReceiveCrisis", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/",
            Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LisServiceReceiveCrisis(string requestXml)
        {
            // Sends requestXml as the text of one wrapped parameter under this operation's SOAP
            // action, and returns the single string result.
            return (string)Invoke("LisServiceReceiveCrisis", new object[] { requestXml })[0];
        }
    }
}
