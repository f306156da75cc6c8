using System;
using System.Windows.Forms;
using Medical.Entity.Common;

namespace Medical.Resident.PageDoctorAdviceMS
{
    /// <summary>医嘱（DoctorAdviCeMS.dll 插件主窗体）</summary>
    public class FrmMain : Form
    {
        public void ChosesInpatient(InpatientEntity patient)
        {
            throw new NotImplementedException("Critical-value receive and handle: FrmWJZJSCL, FrmWJZDJ (with ResidentCriticalForm), HandlerSelectForm, CriticalValueResponseForm, FrmShowWJZMSG");
        }
    }
}
