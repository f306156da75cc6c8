/*
 * Medical-order entry form that, when opened after a critical value was handled, shows that
 * patient in its header label. The Load handler passes SystemUtil.inpatientWJZ to ChosesInpatient,
 * which reloads the patient by hospitalization id and appends the critical-value id when one is
 * set.
 */
using System;
using System.Windows.Forms;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;

namespace Medical.Resident.PageDoctorAdviceMS
{
    /// <summary>医嘱（DoctorAdviCeMS.dll 插件主窗体）</summary>
    public class FrmMain : Form
    {
        private readonly Label lblPatient = new Label { Dock = DockStyle.Top, Height = 32, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };

        public FrmMain()
        {
            Text = "医嘱录入";
            Controls.Add(lblPatient);
            // 危急值处理后跳转而来时，显示处理的病人（SystemUtil.Is_WJZCL / inpatientWJZ / WJZID0）
            Load += (s, e) => { if (SystemUtil.Is_WJZCL && SystemUtil.inpatientWJZ != null) ChosesInpatient(SystemUtil.inpatientWJZ); };
        }

        /// <summary>切换到病人</summary>
        public void ChosesInpatient(InpatientEntity patient)
        {
            // Reloads the patient from the database by InHospitalId instead of using the passed
            // entity's other fields. A null result leaves the label unchanged.
            InpatientEntity p = new InpatientHandler().GetBasyInpatientByInHospitalId(patient.InHospitalId);
            if (p == null)
                return;
            lblPatient.Text = string.Format("当前病人：{0}  {1}  住院号：{2}  床号：{3}{4}", p.Name, p.Sex, p.InHospitalNo, p.BedNo,
                SystemUtil.Is_WJZCL && !string.IsNullOrEmpty(SystemUtil.WJZID0) ? "  危急值ID：" + SystemUtil.WJZID0 : "");
        }
    }
}
