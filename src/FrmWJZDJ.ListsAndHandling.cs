using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Entity.Common;
using Newtonsoft.Json.Linq;

namespace Medical.Resident.Main
{
    public partial class FrmWJZDJ : Form
    {
        /// <summary>
        /// Builds one tab per patient in tab_user. The query reads zy_brxxb0 joined to Bm_Bmbm00
        /// for the ZYID00 values in _UserList. It keeps only patients that also have a FLAG00='0'
        /// row in VW_ZS_WJZTX0_ZYDZBL passing the state, ID and department filters chosen below.
        /// Each tab keeps its DataRow in Tag. The currently selected tab is then passed to
        /// tab_user_SelectedTabChanged, which loads that patient's alerts through BindWJZTabList.
        /// </summary>
        private void BindTabUser()
        {
            try
            {
                // The handler stays detached while the tabs are cleared and rebuilt, so no
                // selection change during the rebuild reaches tab_user_SelectedTabChanged. It is
                // reattached only when rows are found. When the query returns nothing, the handler
                // stays detached, and later tab changes do not load alerts until a later call
                // finds rows.
                tab_user.SelectedTabChanged -= new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(tab_user_SelectedTabChanged);
                // The subquery opened by "in(select ZYGHID ... where FLAG00='0'" is left open on
                // purpose. Every branch below appends its conditions inside it, and the final ")"
                // closes it. Each _UserList entry is quoted by ToSqlLiteral, so "101,102" becomes
                // '101','102'.
                string strSQL = "select z.SXYSXM,z.zyh000,z.xm0000 ,z.ryrq00,z.xb0000,z.ryzdmc,sf_xt_csrqtonl(z.csrq00) nl0000,z.RYCWH0,C.Bmmc00,z.zyid00  from zy_brxxb0 z,Bm_Bmbm00 C where z.dqks00=c.bmbh00 and z.zyid00 in(" + string.Join(",", Array.ConvertAll(_UserList.Split(','), ToSqlLiteral)) + ") and z.zyid00 in(select ZYGHID from VW_ZS_WJZTX0_ZYDZBL   where  FLAG00='0'";
                // An empty _UserList also splits into one element, the empty string, so it takes
                // this single-patient branch.
                if (_UserList.Split(',').Length == 1)
                {
                    // With exactly the "未接收" state for a single patient, no ID filter is applied.
                    if (StateList.Count == 1 && StateList[0] == "未接收")
                    {
                        // The same alerts as BindWJZTabList lists in this state: those of the
                        // department with no assigned handler. A patient listed here always has
                        // alert tabs, so the two methods do not call each other endlessly. When
                        // ZS_WJZDQKSXS is "Y", alerts follow the patient's current department.
                        // Otherwise they follow KDKSBH.
                        if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                            strSQL += " and (Z.ZYID00=ZYID00 AND Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null)";
                        else
                            strSQL += " and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null)";
                    }
                    else
                    {
                        // Joins the quoted IDList entries and then trims the trailing comma. For
                        // example, IDList {"7","9"} gives "'7','9',", which is trimmed to
                        // "'7','9'".
                        string IDS = string.Empty;
                        foreach (string id in IDList)
                        {
                            IDS = IDS + ToSqlLiteral(id) + ",";
                        }
                        if (IDS.Length > 0)
                        {
                            IDS = IDS.Substring(0, IDS.Length - 1);
                        }
                        strSQL = strSQL + " and ID0000 in (" + IDS + ")";

                        // When SFCXJM is false, only alerts whose zdclr0 is null or equals the
                        // login user are kept. When it is true, every alert of the department is
                        // kept, whatever zdclr0 holds. With ZS_WJZDQKSXS set to "Y", the
                        // department is matched against the patient's DQKS00 instead of KDKSBH.
                        if (!SFCXJM)
                        {
                            if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                                strSQL += " and (Z.ZYID00=ZYID00 AND Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null or Z.ZYID00=ZYID00 AND Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ")";
                            else
                                strSQL += " and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null or KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ")";
                               
                        }
                        else
                        {
                            if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                                strSQL += " and (Z.ZYID00=ZYID00 AND Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + ")";
                            else
                                strSQL += " and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + ")";
                        }
                    }
                }
                else
                {
                    // With several patients, the IDList filter is always applied and StateList is
                    // not consulted. The SFCXJM and ZS_WJZDQKSXS rules are the same as in the
                    // single-patient branch.
                    string IDS = string.Empty;
                    foreach (string id in IDList)
                    {
                        IDS = IDS + ToSqlLiteral(id) + ",";
                    }
                    if (IDS.Length > 0)
                    {
                        IDS = IDS.Substring(0, IDS.Length - 1);
                    }
                    strSQL = strSQL + " and ID0000 in (" + IDS + ")";

                    if (!SFCXJM)
                    {
                        if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                            strSQL += " and (Z.ZYID00=ZYID00 AND Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null or Z.ZYID00=ZYID00 AND Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ")";
                        else
                            strSQL += " and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null or KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ")";

                    }
                    else
                    {
                        if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                            strSQL += " and (Z.ZYID00=ZYID00 AND Z.DQKS00 = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + ")";
                        else
                            strSQL += " and (KDKSBH= " + SystemUtil.CurrentDeptRight.DeptId.ToString() + ")";
                    }
                }
                // Closes the subquery left open when strSQL was first built.
                strSQL += ")";
                DataTable dt = OracleDataAccess.ExecuteDataSet(strSQL).Tables[0];

                // The tab list is rebuilt from scratch on every call, including calls made from
                // BindWJZTabList after an alert is handled.
                tab_user.Tabs.Clear();
                if (dt.Rows.Count > 0)
                {
                    // Index starts at 1 and feeds the panel styling, the panel setup, the tab name
                    // and TabIndex. For example, the third row is named "TabItem_003" and the
                    // tenth is named "TabItem_0010".
                    int Index = 1;
                    foreach (DataRow Dr in dt.Rows)
                    {
                        DevComponents.DotNetBar.TabControlPanel tabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
                        SetTabControlPanelStyle(tabControlPanel, Index);
                        DevComponents.DotNetBar.TabItem tabItem = new DevComponents.DotNetBar.TabItem();
                        tabItem.Text = Dr["xm0000"].ToString();
                        tabItem.AttachedControl = tabControlPanel;
                        tabItem.Name = "TabItem_00" + Index.ToString();
                        // The row stored in Tag is what tab_user_SelectedTabChanged reads zyh000
                        // from. The same row is assigned again further down.
                        tabItem.Tag = Dr;
                        DevComponents.DotNetBar.PanelEx tabPanelEx = new DevComponents.DotNetBar.PanelEx();
                        this.SetPanelEx(tabPanelEx, Index);
                        tabControlPanel.Controls.Add(tabPanelEx);
                        AddPanelControl(Dr, tabPanelEx);
                        tabControlPanel.TabItem = tabItem;
                        tabControlPanel.TabIndex = Index;
                        tabItem.Tag = Dr;
                        this.tab_user.Controls.Add(tabControlPanel);
                        this.tab_user.Tabs.Add(tabItem);
                        Index++;
                    }
                    tab_user.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(tab_user_SelectedTabChanged);
                    // Called directly with null arguments because the handler was detached during
                    // the rebuild. This loads the alerts of whichever tab is now selected; the
                    // handler ignores both arguments.
                    tab_user_SelectedTabChanged(null, null);
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Prepares the handling form. It limits the handler selector to the current department,
        /// shows the login user and the current time as the receiver, fills the opinion list, sets
        /// the handling time and builds the patient tabs.
        /// </summary>
        private void FrmWJZDJ_Load(object sender, EventArgs e)
        {

            sel_zdclr.ReturnObject = returnObject_selzdclr;
            // WhereClause is a raw SQL fragment, so the selector lists only entries whose ssksbh
            // equals the current department id.
            sel_zdclr.Setting.WhereClause = "ssksbh=" + SystemUtil.CurrentDeptRight.DeptId.ToString();
            txt_jsbgr0.Text = SystemUtil.LoginUser.UserName;
            // The receive time is shown as text in "yyyyMMdd HH:mm:ss" format.
            txt_jsbgsj.Text = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
            List<NameValueEntity> nvs = new List<NameValueEntity>();
            // The first entry has an empty name and the value "0". BtnOk_Click checks
            // cmb_clyj.Text for emptiness, so leaving this entry selected counts as no choice.
            NameValueEntity nv = new NameValueEntity("", "0");
            nvs.Add(nv);
            nv = new NameValueEntity("立即处理", "1");
            nvs.Add(nv);
            nv = new NameValueEntity("报告前/时已处理", "2");
            nvs.Add(nv);

            // "暂不处理" and "危急值设置不合理" are the two choices for which BtnOk_Click requires txt_CLBZ00
            // instead of txt_CLYJ00. The comparison uses the display text, so renaming these
            // entries changes that rule.
            nv = new NameValueEntity("暂不处理", "3");
            nvs.Add(nv);
            nv = new NameValueEntity("危急值与病情不符", "4");
            nvs.Add(nv);
            nv = new NameValueEntity("危急值设置不合理", "5");
            nvs.Add(nv);
            nv = new NameValueEntity("其他", "6");
            nvs.Add(nv);
            cmb_clyj.DataSource = nvs;
            cmb_clyj.DisplayMember = "Name";
            cmb_clyj.ValueMember = "value";

            // 赋值处理时间
            dt_WJZCLSJ.Value = SystemUtil.Now;
            BindTabUser();
            string strSQL2 = @"select DJ0000 from BM_TYZD00 where  ZDMC00='危急值处理' and MC0000='危急值处理释放时间'";
            DataTable dt2 = OracleDataAccess.ExecuteDataSet(strSQL2).Tables[0];

        }
        /// <summary>
        /// 清空界面
        /// </summary>
        private void ClearForm()
        {
            // Resets only the checkbox and two text boxes. cmb_clyj, txt_CLBZ00 and both time
            // pickers keep their current values.
            chk_brcl00.Checked = false;
            txt_CLYJ00.Text = string.Empty;
            txt_bz0000.Text = string.Empty;
        }

        /// <summary>
        /// Wraps the value in single quotes and doubles any quote inside it; null becomes ''. For
        /// example, a'b becomes 'a''b'. Every IDList, _UserList and ZYH000 value placed in the
        /// queries goes through this.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }


        /// <summary>
        /// Records handling of the alert on the selected tab. The steps run in order: check the
        /// inputs, reread the alert row, check the times, update jy_wjztx0, insert into ZS_YCLWJZ,
        /// send the optional notifications, then refresh or close. Any step that returns early
        /// stops all later steps. Exceptions from any step are shown in a message box.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                string xmlx00 = string.Empty;
                // When no alert tab is selected, or the selected tab has no Tag, the click does
                // nothing and shows no message.
                if (tab_WJZItem.SelectedTab != null && tab_WJZItem.SelectedTab.Tag != null)
                {
                    DataRow Dr = (DataRow)tab_WJZItem.SelectedTab.Tag;
                    string ID = Dr["ID0000"].ToString();
                    string YJDJH0 = Dr["YJDJH0"].ToString();
                    // sel_zdclr only has to be non-empty. The update statements below write the
                    // login user's id into ZDCLR0 and SJCLR0, not the selector's value.
                    if (sel_zdclr.Text.Trim().Length > 0)
                    {
                        if (string.IsNullOrEmpty(cmb_clyj.Text))
                        {
                            MessageBox.Show("未选择处理意见！");
                            cmb_clyj.Focus();
                            return;
                        }
                        // For these two choices a note in txt_CLBZ00 is required. Every other
                        // choice requires a measure in txt_CLYJ00.
                        if (cmb_clyj.Text == "暂不处理" || cmb_clyj.Text == "危急值设置不合理")
                        {
                            if (this.txt_CLBZ00.Text.Trim().Length == 0)
                            {
                                MessageBox.Show("未填写处理备注！");
                                return;
                            }
                        }
                        else
                        {
                            if (this.txt_CLYJ00.Text.Trim().Length == 0)
                            {
                                MessageBox.Show("未填写处理措施！");
                                return;
                            }
                        }

                        // Reads the alert's current row rather than the tab's DataRow. This way
                        // ZDCLR0 and the receive and confirm times checked below reflect the
                        // database at click time.
                        string strSQL2 = @"select ZDCLR0,anjsrq,anjssj,qrrq00,qrsj00,XMLX00,zyghid,jyywid from JY_WJZTX0 where ID0000=" + ID;
                        DataTable dt2 = OracleDataAccess.ExecuteDataSet(strSQL2).Tables[0];
                        if (dt2 != null && dt2.Rows.Count > 0)
                        {
                            // Convert.ToInt32 throws on an empty or non-numeric zyghid. The outer
                            // catch then shows the exception's message.
                            this.inpatient = new Medical.Common.Handler.InpatientHandler().GetInpatientByInHospitalId(Convert.ToInt32(dt2.Rows[0]["zyghid"].ToString()));
                            xmlx00 = dt2.Rows[0]["XMLX00"].ToString();
                            // 处理时间不能早于确认时间
                            if (dt2.Rows[0]["qrrq00"].ToString().Trim().Length > 0)
                            {
                                // Builds the confirm time from the separate date and time columns.
                                // The handling time may not be earlier than it.
                                DateTime dt_QRSJ00 = CommonHandler.GetDateTime(dt2.Rows[0]["qrrq00"].ToString(), dt2.Rows[0]["qrsj00"].ToString());
                                if (this.dt_WJZCLSJ.Value < dt_QRSJ00)    
                                {
                                    MessageBox.Show("危急值处理时间不能早于确认时间！");
                                    return;
                                }
                            }
                            string CLCS = this.cmb_clyj.Text;
                            string clyj = this.txt_CLYJ00.Text;
                            string clbz = this.txt_CLBZ00.Text;
                            string strSQL = string.Empty;
                            DbParameter[] parm;
                            // There are two update forms. If ZDCLR0 is already set, only the
                            // handling fields, SJCLR0 and the ANCL date/time are written.
                            // Otherwise the update also sets the confirm date and time, QRYS00,
                            // ZDCLR0 and the report time, and it matches only when ANJSR0 is the
                            // login user.
                            if (dt2.Rows[0]["ZDCLR0"].ToString().Trim().Length > 0)
                            {
                                strSQL = " update jy_wjztx0 set FLAg00='1', CLCS00=:CLCS00,CLYJ00=:CLYJ00,CLBZ00=:CLBZ00,SJCLR0=" + SystemUtil.LoginUser.UserId.ToString() + ",CLRQ00='" + this.dt_WJZCLSJ.Value.ToString("yyyyMMdd") + "',CLSJ00='" + this.dt_WJZCLSJ.Value.ToString("HH:mm:ss") + "',ANCLRQ='" + SystemUtil.BeginDate + "',ANCLSJ='" + SystemUtil.BeginTime + "' where ID0000=" + ID;
                            }
                            else
                            {

                                string strSQL3 = @"select ANJSR0 from jy_wjztx0 where ID0000=" + ID;
                                DataTable dt3 = OracleDataAccess.ExecuteDataSet(strSQL3).Tables[0];
                                if (dt2.Rows[0]["anjsrq"].ToString().Trim().Length > 0)
                                {
                                    DateTime anjssj = CommonHandler.GetDateTime(dt2.Rows[0]["anjsrq"].ToString(), dt2.Rows[0]["anjssj"].ToString());
                                    // DateTime.Compare returns a positive value when the receive
                                    // time is later than the report time in dt_xztyshbsj. That
                                    // case is rejected.
                                    if (DateTime.Compare(anjssj, dt_xztyshbsj.Value) > 0)
                                    {
                                        MessageBox.Show("向处置医师汇报时间" + this.dt_xztyshbsj.Value.ToString("yyyyMMdd HH:mm:ss") + "不能早于接收时间 " + anjssj.ToString("yyyyMMdd HH:mm:ss") + "！");
                                        return;
                                    }

                                }
                                // A handling time earlier than SystemUtil.Now is moved to 70
                                // seconds after it before being written. For example, a picker set
                                // five minutes in the past is stored as now plus 70 seconds, and
                                // the picker shows that new value.
                                if (this.dt_WJZCLSJ.Value < SystemUtil.Now)
                                {
                                    this.dt_WJZCLSJ.Value = SystemUtil.Now.AddSeconds(70);
                                }
                                // The "ANJSR0 = login user" condition means that when another user
                                // received the alert, this update matches no row; nothing more is
                                // written or sent then.
                                strSQL = " update jy_wjztx0 set FLAg00='1', CLCS00=:CLCS00,CLYJ00=:CLYJ00,CLBZ00=:CLBZ00,QRRQ00='" + SystemUtil.BeginDate + "',QRSJ00='" + SystemUtil.BeginTime + "',QRYS00=" + SystemUtil.LoginUser.UserId.ToString() + ",ZDCLR0=" + SystemUtil.LoginUser.UserId.ToString() + ",SJCLR0=" + SystemUtil.LoginUser.UserId.ToString() + ",CLRQ00='" + this.dt_WJZCLSJ.Value.ToString("yyyyMMdd") + "',CLSJ00='" + this.dt_WJZCLSJ.Value.ToString("HH:mm:ss") + "',YSHBRQ='" + dt_xztyshbsj.Value.ToString("yyyyMMdd") + "',YSHBSJ='" + dt_xztyshbsj.Value.ToString("HH:mm:ss") + "',ANCLRQ='" + SystemUtil.BeginDate + "',ANCLSJ='" + SystemUtil.BeginTime + "' where ID0000=" + ID + " and ANJSR0=" + SystemUtil.LoginUser.UserId.ToString();
                            }
                            // Only the three free-text fields are bound as parameters; the other
                            // values are built into the SQL text.
                            parm = new DbParameter[]{
              new OracleParameter("CLCS00",CLCS),
              new OracleParameter("CLYJ00",clyj),
              new OracleParameter("CLBZ00",clbz)
              };
                            // A result of zero rows stops the click before the insert and all
                            // notifications. With the first update form this happens only when no
                            // row with this ID exists any more.
                            if (OracleDataAccess.ExecuteNoneQuery(strSQL, parm) == 0)
                            {
                                MessageBox.Show("患者危急值已超出处理时限，其他医师正在接收/处理！");
                                return;
                            }

                            // The handled record is inserted after the update matched the alert.
                            string strSQl3 = @"insert into ZS_YCLWJZ(zyid00,wjzid0)values(" + Dr["ZYGHID"].ToString() + "," + ID + ")";
                            OracleDataAccess.ExecuteNoneQuery(strSQl3);
                            //通过企业微信推送危急值处理消息
                            if (SystemUtil.GetSystemParameter("ZS_SFQYQYWXJK", "N") == "Y")
                            {
                                enterhandler.SendmessageQYWX_WJZ(ID);
                            }

                            MessageBox.Show("处理成功!");
                            string saveContent = "";

                            saveContent = string.Format("处理意见：【{0}】 处理措施：【{1}】处理备注：【{2}】", clyj, CLCS, clbz);

                            //推送消息危急值处理队列
                            string yiTongUrl = SystemUtil.GetSystemParameter("ZS_SFQYYTWJZJK");
                            // The push runs whenever the parameter lookup returns a non-null
                            // value.
                            if (yiTongUrl != null)
                            {
                                // The payload takes feedbackId from the alert ID, riskId from
                                // jyywid in the reread row, and reqId from YJDJH0 in the tab's
                                // row. responseTell comes from bm_ygbm00 for the login user and
                                // stays empty when no row is found.
                                JObject redata = new JObject();
                                redata.Add("feedbackId", ID);
                                redata.Add("riskId", dt2.Rows[0]["jyywid"].ToString());
                                redata.Add("reqId", YJDJH0);
                                redata.Add("riskType", "住院危急值");
                                redata.Add("reportType", "");
                                redata.Add("responseName", SystemUtil.LoginUser.UserName);
                                redata.Add("responseStaff", SystemUtil.LoginUser.UserId);
                                string responseTell = "";
                                string strSql = "select dh0000 from bm_ygbm00 where ygbh00=" + SystemUtil.LoginUser.UserId.ToString();
                                DataTable dt = OracleDataAccess.ExecuteDataSet(strSql).Tables[0];
                                if (dt.Rows.Count > 0)
                                {
                                    responseTell = dt.Rows[0]["dh0000"].ToString().Trim();
                                }
                                redata.Add("responseTell", responseTell);
                                redata.Add("responsecontent", clyj);
                                redata.Add("responseResult", "");
                                // responseTime is added as a DateTime value, so Json.NET writes it
                                // as a date rather than as preformatted text.
                                redata.Add("responseTime", dt_WJZCLSJ.Value);
                                redata.Add("flag", "update");
                                redata.Add("sysType", "patient");

                                LogHelper.Info(string.Format("{0},亿同危急值处理推送，url:[{1}],redata:[{2}]",
                                 DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), yiTongUrl, redata.ToString()));
                                // The reply is only logged; nothing later in the method depends on
                                // it.
                                string resultyt = YwqrwgHandler.HttpPost(yiTongUrl, redata.ToString(), null, "application/json");
                                LogHelper.Info(string.Format("{0},亿同危急值处理返回，callback:[{1}]",
                                 DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), resultyt));
                            }
                            // Runs after every successful update, whether or not the push above
                            // was sent.
                            SendMessge(ID, 2);

                            if (SystemUtil.GetSystemParameter("ZS_QYWJZBCTX", "N") == "Y")
                            {
                                // After the user answers Yes, the form is hidden and closed and
                                // ShowWJZWSForm is called. The method does not return there, so
                                // the refresh and close steps below still run.
                                if (MessageBox.Show("是否创建危急值病程？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {

                                    TopMost = false;
                                    this.Hide();
                                    Close();
                                    ShowWJZWSForm();
                                }
                            }
                            // When ZS_SFQYWJZCLTZYZJM is not "Y", the form stays open. The handled
                            // alert now has FLAG00='1', so reloading the current patient drops it
                            // from the list. If that patient has no alerts left, BindWJZTabList
                            // rebuilds the patient tabs.
                            if (SystemUtil.GetSystemParameter("ZS_SFQYWJZCLTZYZJM", "N") != "Y")
                            {
                                ClearForm();
                                //清除界面
                                tab_user_SelectedTabChanged(null, null);
                            }

                            if (SystemUtil.GetSystemParameter("ZS_SFQYWJZCLTZYZJM", "N") == "Y")
                            {
                                // These SystemUtil values are shared with other forms. Is_WJZCL is
                                // also read by BindWJZTabList, which then adds the IDList filter
                                // for single-state loads.
                                SystemUtil.WJZID0 = ID;
                                SystemUtil.Is_WJZCL = true;
                                SystemUtil.inpatientWJZ = this.inpatient;
                                object[] parms = new object[] { SystemUtil.inpatientWJZ };
                                Form form = MainHandler.LoadForm("DoctorAdviCeMS.dll", "Medical.Resident.PageDoctorAdviceMS.FrmMain");
                                bool isOpen = false;
                                // An open child form is recognized only by its window text
                                // matching the newly loaded form's text. A match is cast to
                                // FrmMain and switched to this patient instead of a second copy
                                // being opened.
                                foreach (Form f in SystemUtil.mainForm.MdiChildren)
                                {

                                    if (f.Text == form.Text)
                                    {
                                        isOpen = true;
                                        PageDoctorAdviceMS.FrmMain fm = (PageDoctorAdviceMS.FrmMain)f;
                                        fm.ChosesInpatient(this.inpatient);
                                        break;
                                    }
                                }
                                if (!isOpen)
                                {
                                    form.MdiParent = SystemUtil.mainForm;
                                    form.WindowState = FormWindowState.Maximized;
                                    form.Show();
                                }
                                this.DialogResult = DialogResult.OK;
                                Close();
                            }
                            // When the refresh leaves no patient tabs, the form closes with OK.
                            if (tab_user.Tabs.Count < 1)
                            {
                                this.DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show("未找到危急数据，数据可能被删除!");
                        }
                    }
                    else
                    {
                        MessageBox.Show("未指定处治医师!");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Builds one tab per open alert (FLAG00='0') of the patient whose zyhghh equals ZYH000.
        /// Rows are filtered by state, department and IDList. Each alert shown is also stamped as
        /// received by the login user, unless it was already received.
        /// </summary>
        private void BindWJZTabList(string ZYH000)
        {
            string strSQL = @"select a.ZLXMJC,a.ZY0000,a.ID0000,a.YJDJH0,a.XXFSRQ,a.XXFSSJ,a.GZLXR0,a.GZLCSJ,a.DHBGRQ,a.DHBGSJ,(select Y.Zwxm00 from BM_YGBM00 Y where Y.YGBH00=a.DHBGR0) DHBGR0,nvl(tzrxm0,(select Y.Zwxm00 from BM_YGBM00 Y where Y.YGBH00=a.TZR000)) TZR000,a.ZYGHID,a.bjrq00,a.bjsj00 from VW_ZS_WJZTX0_ZYDZBL a  where a.zyhghh=" + ToSqlLiteral(ZYH000) + " and FLAG00='0' ";
            // For one patient with exactly one state, "未接收" keeps alerts with a null zdclr0. Any
            // other state keeps alerts with a non-null zdclr0 when SFCXJM is true, or only those
            // whose zdclr0 is the login user when it is false. With zero or several states, only
            // the IDList filter applies.
            if (_UserList.Split(',').Length == 1)
            {
                string IDS = string.Empty;
                foreach (string id in IDList)
                {
                    IDS = IDS + ToSqlLiteral(id) + ",";
                }
                if (IDS.Length > 0)
                {
                    IDS = IDS.Substring(0, IDS.Length - 1);
                }
                if (StateList.Count == 1)
                {
                    if (StateList[0].Trim() == "未接收")
                    {
                        // With ZS_WJZDQKSXS set to "Y", the department test uses an exists check
                        // on the patient's current department in zy_brxxb0 instead of KDKSBH.
                        if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                            strSQL += " and (exists (select 1 from zy_brxxb0 z where a.Zyghid=z.ZYID00 and  z.DQKS00= " + SystemUtil.CurrentDeptRight.DeptId.ToString() + ") and zdclr0 is null)";
                        else
                            strSQL += " and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and zdclr0 is null)";

                    }
                    else
                    {
                        if (SFCXJM)
                        {
                            if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                                strSQL += " and (exists (select 1 from zy_brxxb0 z where a.Zyghid=z.ZYID00 and  z.DQKS00= " + SystemUtil.CurrentDeptRight.DeptId.ToString() + ") and zdclr0 is not null)";
                            else
                                strSQL += " and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 is not null)";
                        }
                        else
                        {
                            if (SystemUtil.GetSystemParameter("ZS_WJZDQKSXS", "N") == "Y")
                                strSQL += " and (exists (select 1 from zy_brxxb0 z where a.Zyghid=z.ZYID00 and  z.DQKS00= " + SystemUtil.CurrentDeptRight.DeptId.ToString() + ") and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ")";
                            else
                                strSQL += " and (KDKSBH = " + SystemUtil.CurrentDeptRight.DeptId.ToString() + " and Zdclr0 = " + SystemUtil.LoginUser.UserId.ToString() + ")";
                        }

                    }

                    // Is_WJZCL is set to true in BtnOk_Click's ZS_SFQYWJZCLTZYZJM path. When it is
                    // true, single-state loads are also limited to IDList.
                    if (SystemUtil.Is_WJZCL)
                    {
                        strSQL = strSQL + " and ID0000 in(" + IDS + ")";
                    }
                }
                else
                {
                    strSQL = strSQL + " and ID0000 in(" + IDS + ")";
                }
            }
            else
            {
                string IDS = string.Empty;
                foreach (string id in IDList)
                {
                    IDS = IDS + ToSqlLiteral(id) + ",";
                }
                if (IDS.Length > 0)
                {
                    IDS = IDS.Substring(0, IDS.Length - 1);
                }
                strSQL += " and ID0000 in(" + IDS + ")";
            }
            DataTable dt = OracleDataAccess.ExecuteDataSet(strSQL).Tables[0];
            // Clears the old alert tabs before rebuilding them, so the list matches the latest
            // query on every patient switch.
            tab_WJZItem.Tabs.Clear();
            if (dt.Rows.Count > 0)
            {
                // Alert indexes start at 100, so the first alert tab is named "TabItem_000100" and
                // the next "TabItem_000101".
                int Index = 100;
                foreach (DataRow Dr in dt.Rows)
                {
                    DevComponents.DotNetBar.TabControlPanel tabControlPanel = new DevComponents.DotNetBar.TabControlPanel();
                    SetTabControlPanelStyle(tabControlPanel, Index);
                    DevComponents.DotNetBar.TabItem tabItem = new DevComponents.DotNetBar.TabItem();
                    tabItem.Text = Dr["zlxmjc"].ToString();

                    tabItem.AttachedControl = tabControlPanel;
                    tabItem.Name = "TabItem_000" + Index.ToString();
                    tabItem.Tag = Dr;

                    DevComponents.DotNetBar.PanelEx tabPanelEx = new DevComponents.DotNetBar.PanelEx();
                    this.SetPanelEx(tabPanelEx, Index);

                    tabControlPanel.Controls.Add(tabPanelEx);
                    AddPanelWJZControl(Dr, tabPanelEx);
                    tabControlPanel.TabItem = tabItem;
                    tabControlPanel.TabIndex = Index;
                    tabItem.Tag = Dr;
                    this.tab_WJZItem.Controls.Add(tabControlPanel);
                    this.tab_WJZItem.Tabs.Add(tabItem);
                    Index++;


                    // Marks each listed alert as received by the login user and their department.
                    // Only the first load of an alert does this, because of the "ANJSRQ is null"
                    // condition; later loads keep the original receiver. The date comes from
                    // SystemUtil.BeginDate, and the time is the local clock minus 10 seconds.
                    // ANJSR0 set here is the value BtnOk_Click's second update form requires to
                    // match the login user.
                    strSQL = @"update JY_WJZTX0 set JSPTBZ='住院医生站',SFZZJS=1,ANJSRQ='" + SystemUtil.BeginDate + "',ANJSSJ='" + DateTime.Now.AddSeconds(-10).ToString("HH:mm:ss") + "',ANJSR0=" + SystemUtil.LoginUser.UserId.ToString() + ",SSKSBH=" + SystemUtil.LoginUser.Department.DeptId.ToString() + " where ID0000=" + Dr["ID0000"].ToString() + " and ANJSRQ is null";
                    OracleDataAccess.ExecuteDataSet(strSQL);
                }
            }
            else
            {
                // A patient with no matching alerts triggers a rebuild of the patient list. The
                // rebuild selects a tab again and re-enters this method. That cycle ends when a
                // selected patient has alerts or no patient rows remain.
                BindTabUser();
            }
        }

        /// <summary>
        /// Reads zyh000 from the selected tab's DataRow and loads that patient's alerts. It is also
        /// called with null arguments after a rebuild or a save. It does nothing when no tab is
        /// selected.
        /// </summary>
        private void tab_user_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (tab_user.SelectedTab != null)
            {
                DataRow Dr = (DataRow)tab_user.SelectedTab.Tag;
                string ZYH000 = Dr["zyh000"].ToString();
                BindWJZTabList(ZYH000);
            }
        }
    }
}
