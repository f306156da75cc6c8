// Stand-ins for engines and devices with no protocol here: the CA vendors' clients (the CA USB key: CAKey.cs), the CefSharp
// browser engine behind EMRClientBrowser, and the NsOffice document editor. They do the least that lets the
// program's code run: the browser form shows the address it was given, the editor shows the template and patient.
using System;
using System.Windows.Forms;
using Medical.Common.Data;

namespace Medical.CA
{
    /// <summary>Stand-in: 数字证书 (SZCA) ActiveX client.</summary>
    public class SZCAHandler
    {
        public void AxInit()
        {
            LogHelper.Info("SZCA stand-in: AxInit");
        }
    }

    /// <summary>Stand-in: 网证通 CA client.</summary>
    public class WZTCAHandler
    {
        public string GetQcCode(string cardNumber)
        {
            LogHelper.Info("WZT CA stand-in: GetQcCode " + cardNumber);
            return "";
        }
    }
}

namespace EMRClientBrowser
{
    /// <summary>Stand-in: CefSharp browser window; shows the address it was given.</summary>
    public class FrmBrowser : Form
    {
        public bool close;
        private readonly TextBox address = new TextBox { Dock = DockStyle.Top, ReadOnly = true };

        public FrmBrowser()
        {
            Controls.Add(address);
        }

        public void BrowserLoad(string url)
        {
            address.Text = url;
        }
    }

    /// <summary>Stand-in: CefSharp engine.</summary>
    public static class CefSharpMethod
    {
        public static void CefSharpCefShutdown()
        {
        }
    }
}

namespace ModuleLib
{
    /// <summary>Stand-in: NsOffice document editor; the editor control shows the template and patient it was opened with.</summary>
    public class NsOfficeEditorCreator
    {
        public static NsOfficeEditorCreator Instance { get; } = new NsOfficeEditorCreator();

        public Control GetForm_EMREditorNsOfficeWrite1()
        {
            return new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };
        }

        public void GetNsOffice(Control editor, Medical.Entity.Common.InpatientEntity patient, Medical.Entity.Resident.MedicalRecordTemplateEntity template,
            Medical.Entity.Resident.MedicalRecordItemEntity item, Medical.Entity.Resident.MedicalRecordWritEntity writ, string mode, int p7, string p8)
        {
            editor.Text = "病人：" + patient.InHospitalId + "\r\n项目：" + item.Code + "\r\n模板：" + (template == null ? "" : template.TemplateName) + "\r\n" + (template == null ? "" : template.Content);
        }

        public void EMREditorDoFun(Control editor, EventHandler save)
        {
        }

        public void EMREditorRecord(Control editor, EventHandler openRecord)
        {
        }

        public void EMREditorClick(Control editor, EventHandler closeTab)
        {
        }
    }
}
