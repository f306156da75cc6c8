using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Medical.Resident.Main
{
    /// <summary>主程序的数据与插件调用</summary>
    public class MainHandler
    {
        public static Form LoadForm(string dllName, string typeFullName)
        {
            Assembly assembly = Assembly.LoadFile(Path.Combine(Application.StartupPath, dllName));
            return (Form)assembly.CreateInstance(typeFullName);
        }

        public static object InvokeMQSDK(string typeName, string method, object[] args)
        {
            // 消息 SDK 的类按名称查找：先找已加载的程序集，再找程序目录下的 DLL
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(x => x.GetType(typeName)).FirstOrDefault(t => t != null);
            foreach (string file in type == null ? Directory.GetFiles(Application.StartupPath, "*.dll") : new string[0])
            {
                try { type = Assembly.LoadFrom(file).GetType(typeName); } catch (Exception) { }
                if (type != null) break;
            }
            if (type == null)
                throw new TypeLoadException("未找到消息 SDK：" + typeName);
            return type.GetMethod(method).Invoke(Activator.CreateInstance(type), args);
        }

        public DataTable GetSubDoctors(int userId, string password)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }

        /// <summary>科室在院病人的住院号，逗号分隔</summary>
        public string GetZyh000s(int deptId)
        {
            DataTable dt = Medical.Common.Data.OracleDataAccess.ExecuteDataSet("select trim(ZYH000) from ZY_BRXXB0 where DQKS00=:DQKS00 and BRZT00 like '2%' order by ZYH000",
                new System.Data.Common.DbParameter[] { new System.Data.OracleClient.OracleParameter("DQKS00", deptId) }).Tables[0];
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        /// <summary>结束上次遗留的文档编辑器进程</summary>
        public void tryKillOfficeProcess()
        {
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
            string[] codes = new string[dt.Rows.Count];
            for (int i = 0; i < codes.Length; i++)
                codes[i] = dt.Rows[i]["JKBH01"].ToString();
            return string.Join(",", codes);
        }

        /// <summary>科室对应的（第一个）LIS 病区编号，无则 ""</summary>
        public string GetJkbh01(int deptId)
        {
            string all = GetQBJkbh01(deptId);
            return all.Split(',')[0];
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

    /// <summary>医保提示信息</summary>
    public class FrmShowYBMessage : Form
    {
        public FrmShowYBMessage()
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }

    /// <summary>失效药品查询</summary>
    public class FrmFailureDrugQuery : Form
    {
        public FrmFailureDrugQuery(int deptId)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }

        public int BindData()
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }

    /// <summary>入院第四日病人提醒</summary>
    public class FrmZRBRTX : Form
    {
        public FrmZRBRTX(string sql)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
        }
    }
}

namespace Medical.Resident.Main.authoriytService
{
    /// <summary>单点登录会话验证服务（SOAP）</summary>
    public class AuthorityServerService
    {
        public string Url { get; set; }

        public string loginBySession(string sId, string cId)
        {
            throw new NotImplementedException("Sign-in routes and the dialogs after login: single sign-on, CA, QR authorization, sub-doctors and the login reminders");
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
            return (string)Invoke("LisServiceReceiveCrisis", new object[] { requestXml })[0];
        }
    }
}
