/*
 * The form shows alert rows from JY_WJZTX0, lets the logged-in user assign a handling doctor, and
 * turns the handling controls on only for that doctor. Choosing a tab in tab_WJZItem loads its row
 * through ShowWJZTXInfo, and chk_brcl00 and sel_zdclr later change the same enable states. All of
 * these share returnObject_selzdclr["YGBH00"], which holds the chosen doctor's id.
 * btn_Confirm_Click checks the report time, writes the assignment, logs it and sends messages.
 * ShowWsForm opens a progress-note editor in a modal window, and closing the form runs the
 * statements that isCloseForm supplies.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using Medical.Common.Handler;
using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Entity.Resident;

namespace Medical.Resident.Main
{
    public partial class FrmWJZDJ : Form
    {
        #region 显示危急值条码信息
        /// <summary>
        /// 显示危急值号条码信息
        /// </summary>
        /// <param name="WJZTXID"></param>
        private void ShowWJZTXInfo(string WJZTXID)
        {
            // Any exception here, including one from a null WJZTXID, is logged and shown in a
            // message box, so the form stays open in its previous state.
            try
            {
                // An empty id skips the query, so every control keeps whatever the previously
                // shown row left in it.
                if (WJZTXID.Length > 0)
                {
                    // The id is joined unquoted, so it must be numeric. The three subqueries turn
                    // the employee numbers in QRYS00, Zdclr0 and dhbgr0 into names from BM_YGBM00,
                    // so the result column QRYS00 holds a name, not a number. QRRQSJ joins ANJSRQ
                    // and ANJSSJ with a space.
                    string sql = "select (select Y.Zwxm00 from BM_YGBM00 Y where Y.YGBH00=a.QRYS00) QRYS00,a.Zdclr0,(select Y.Zwxm00 from BM_YGBM00 Y where Y.YGBH00=a.Zdclr0) ZDCLRXM,a.bz0000,a.dhbgr0,(select Y.Zwxm00 from BM_YGBM00 Y where Y.YGBH00=a.dhbgr0) dhbgrxm,a.Yshbrq,a.YSHBSJ,a.ANJSRQ||' '||a.ANJSSJ QRRQSJ from JY_WJZTX0 a where ID0000=" + WJZTXID;
                    DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                    // With no matching row, nothing on the form changes.
                    if (dt.Rows.Count > 0)
                    {
                        // A blank receiver or receive time leaves the old text in place rather
                        // than clearing it.
                        if (dt.Rows[0]["QRYS00"].ToString().Trim().Length > 0)
                        {
                            txt_jsbgr0.Text = dt.Rows[0]["QRYS00"].ToString();
                        }
                        if (dt.Rows[0]["QRRQSJ"].ToString().Trim().Length > 0)
                        {
                            txt_jsbgsj.Text = dt.Rows[0]["QRRQSJ"].ToString();
                        }
                        // When a report time is already stored, it is shown as fixed text (date
                        // and time joined by a space) and the picker is hidden. Otherwise the
                        // picker is shown and set to the current time, ready for a new entry.
                        if (dt.Rows[0]["Yshbrq"].ToString().Trim().Length > 0)
                        {
                            txt_xyshbsj.Text = dt.Rows[0]["YSHBRQ"].ToString() + " " + dt.Rows[0]["YSHBSJ"].ToString();
                            txt_xyshbsj.Visible = true;
                            dt_xztyshbsj.Visible = false;
                        }
                        else
                        {
                            dt_xztyshbsj.Visible = true;
                            txt_xyshbsj.Visible = false;
                            dt_xztyshbsj.Value = System.DateTime.Now;
                            txt_xyshbsj.Text = string.Empty;
                        }

                        // When a doctor is already assigned, the name is shown and the id is
                        // stored in returnObject_selzdclr so later checks compare against it.
                        // Handling inputs open only when that id equals the login user's id.
                        if (dt.Rows[0]["ZDCLRXM"].ToString().Trim().Length > 0)
                        {
                            sel_zdclr.Text = dt.Rows[0]["ZDCLRXM"].ToString();
                            returnObject_selzdclr["YGBH00"] = dt.Rows[0]["ZDCLR0"].ToString();
                            // Only the database value is trimmed here, so the login id must match
                            // it exactly.
                            if (dt.Rows[0]["ZDCLR0"].ToString().Trim() == SystemUtil.LoginUser.UserId.ToString())
                            {
                                cmb_clyj.Enabled = true;
                                txt_CLYJ00.Enabled = true;
                                BtnOk.Enabled = true;
                                dt_WJZCLSJ.Enabled = true;
                                txt_CLBZ00.Enabled = true;
                            }
                            else
                            {
                                // Another doctor's alert is shown read-only here.
                                cmb_clyj.Enabled = false;
                                txt_CLYJ00.Enabled = false;
                                BtnOk.Enabled = false;
                                dt_WJZCLSJ.Enabled = false;
                                txt_CLBZ00.Enabled = false;
                            }
                            // Once a doctor is assigned, reassignment, self-handling and remark
                            // editing are all locked, whoever is logged in.
                            btn_Confirm.Enabled = false;
                            sel_zdclr.Enabled = false;
                            chk_brcl00.Enabled = false;
                            txt_bz0000.Enabled = false;
                        }
                        else
                        {
                            // With no assignee, the assignment inputs open and the handling inputs
                            // stay locked. btn_Confirm stays disabled until
                            // sel_zdclr_OnValueChanged enables it.
                            sel_zdclr.Text = string.Empty;
                            cmb_clyj.Enabled = false;
                            txt_CLYJ00.Enabled = false;
                            txt_CLBZ00.Enabled = false;
                            BtnOk.Enabled = false;
                            chk_brcl00.Enabled = true;
                            sel_zdclr.Enabled = true;
                            btn_Confirm.Enabled = false;
                            chk_brcl00.Enabled = true;
                            dt_WJZCLSJ.Enabled = false;
                            txt_bz0000.Enabled = true;
                        }

                        // This block runs after both branches above, so an existing remark always
                        // locks txt_bz0000, and an empty one always unlocks it.
                        if (dt.Rows[0]["bz0000"].ToString().Trim().Length > 0)
                        {
                            txt_bz0000.Text = dt.Rows[0]["bz0000"].ToString();
                            txt_bz0000.Enabled = false;
                        }
                        else
                        {
                            txt_bz0000.Text = string.Empty;
                            txt_bz0000.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                MessageBox.Show(ex.Message, "主程序", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // A full garbage collection is forced after every call, whether or not it
                // succeeded.
                GC.Collect();
            }
        }

        #endregion

        #region 指定处置医师

        /// <summary>
        /// Each tab's Tag carries the DataRow of one alert; tabs without a Tag are ignored.
        /// </summary>
        private void tab_WJZItem_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (tab_WJZItem.SelectedTab != null)
            {
                if (tab_WJZItem.SelectedTab.Tag != null)
                {
                    DataRow dr = (DataRow)tab_WJZItem.SelectedTab.Tag;
                    string wjztxid = dr["ID0000"].ToString();
                    ShowWJZTXInfo(wjztxid);
                }
            }
        }

        /// <summary>
        /// Checking the box assigns the login user to themselves and opens handling. Unchecking
        /// sets the stored id to null, clears txt_CLYJ00 and locks handling. btn_Confirm is
        /// disabled in both cases.
        /// </summary>
        private void chk_brcl00_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_brcl00.Checked)
            {
                sel_zdclr.Text = SystemUtil.LoginUser.UserName;
                returnObject_selzdclr["YGBH00"] = SystemUtil.LoginUser.UserId;
                btn_Confirm.Enabled = false;
                BtnOk.Enabled = true;
                cmb_clyj.Enabled = true;
                txt_CLYJ00.Enabled = true;
                txt_CLBZ00.Enabled = true;
                dt_WJZCLSJ.Enabled = true;
            }
            else
            {
                sel_zdclr.Text = string.Empty;
                returnObject_selzdclr["YGBH00"] = null;
                btn_Confirm.Enabled = false;
                BtnOk.Enabled = false;
                cmb_clyj.Enabled = false;
                txt_CLYJ00.Enabled = false;
                txt_CLBZ00.Enabled = false;
                dt_WJZCLSJ.Enabled = false;
                txt_CLYJ00.Text = string.Empty;
            }
        }

        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            if (sel_zdclr.Text.Trim().Length > 0)
            {
                // The ids are joined with a trailing comma, for example IDList {"12","15"} gives
                // "12,15,", and the trailing comma is removed further down.
                string bar_id = string.Empty;
                foreach (string id in IDList)
                {
                    bar_id += id + ",";
                }
                // When _UserList contains no comma and the only state is "未接收", the list is
                // rebuilt from every tagged tab instead of from IDList.
                if (_UserList.Split(',').Length == 1)
                {
                    if (this.StateList.Count == 1 && this.StateList[0] == "未接收")
                    {
                        bar_id = string.Empty;
                        for (int i = 0; i < tab_WJZItem.Tabs.Count; i++)
                        {           
                            if (tab_WJZItem.Tabs[i].Tag != null)
                            {
                                DataRow dr = (DataRow)tab_WJZItem.Tabs[i].Tag;
                                bar_id = bar_id + dr["ID0000"].ToString() + ',';
                            }
                        }
                    }
                }
                // Removes the trailing comma, turning "12,15," into "12,15".
                if (bar_id.Length > 0)
                {
                    bar_id = bar_id.Substring(0, bar_id.Length - 1);
                }
                //判断汇报时间是否早于接收时间
                string result_sql = "select anjsrq,anjssj from JY_WJZTX0 where ID0000 in(" + bar_id + ")";
                // Only the first returned row's receive date and time are used. Without a receive
                // date, the reference time defaults to five minutes before now.
                DataTable result_dt = OracleDataAccess.ExecuteDataSet(result_sql).Tables[0];
                DateTime datetime = DateTime.Now.AddMinutes(-5);
                if (result_dt != null && result_dt.Rows.Count > 0 && result_dt.Rows[0]["anjsrq"].ToString().Trim().Length > 0)
                {
                    datetime = CommonHandler.GetDateTime(result_dt.Rows[0]["anjsrq"].ToString(), result_dt.Rows[0]["anjssj"].ToString());
                }
                // A positive Compare means the receive time is later than the chosen report time.
                // The method then warns and returns before anything is written.
                if (DateTime.Compare(datetime, dt_xztyshbsj.Value) > 0)
                {
                    MessageBox.Show("向处置医师汇报时间不能早于接收时间 " + datetime.ToString() + "！");
                    return;
                }
                // The update sets SFZZJS to '0' and Zdclr0 to the chosen id, and records the login
                // user in QRYS00. It takes the report date as yyyyMMdd and the time as HH:mm:ss
                // from the picker, with the confirm date and time from SystemUtil. Single quotes
                // in the remark are doubled.
                string updateSql = "update JY_WJZTX0 set SFZZJS='0', Zdclr0=" + returnObject_selzdclr["YGBH00"].ToString() + ",QRYS00=" + SystemUtil.LoginUser.UserId.ToString() + ",Yshbrq='" + dt_xztyshbsj.Value.ToString("yyyyMMdd") + "',YSHBSJ='" + dt_xztyshbsj.Value.ToString("HH:mm:ss") + "',qrrq00='" + SystemUtil.BeginDate + "',qrsj00='" + SystemUtil.BeginTime + "',";
                updateSql = updateSql + "BZ0000='" + txt_bz0000.Text.Replace("'", "''") + "'";
                updateSql = updateSql + " where ID0000 in(" + bar_id + ")";
                // Only rows that are still unassigned and were received by the login user are
                // updated; any other id in the list is left unchanged.
                updateSql = updateSql + " and zdclr0 is null and ANJSR0=" + SystemUtil.LoginUser.UserId.ToString();
                string errorOWDSql = "select * from JY_WJZTX0 where ID0000 in(" + bar_id + ") and zdclr0 is null and ANJSR0<>" + SystemUtil.LoginUser.UserId.ToString();
                // This query runs before the update, so it finds rows that are unassigned and were
                // received by someone else, as they stood before the write.
                DataTable errorOWDdt = OracleDataAccess.ExecuteDataSet(errorOWDSql).Tables[0];
                OracleDataAccess.ExecuteNoneQuery(updateSql);
                // If any such row exists, only the warning is shown; no log entry or messages are
                // produced, although matching rows were still updated.
                if (errorOWDdt.Rows.Count > 0)
                {
                    MessageBox.Show("患者危急值已超出处理时限，其他医师正在接收/处理！");
                }
                else
                {
                    MessageBox.Show("指定处治医师成功！");
                    string doctorlogmsg = "指定处治医师：" + returnObject_selzdclr["YGBH00"].ToString() + "," + "危急值ID：" + bar_id + "," + "IP地址：" + OtherTool.GetIPAddress();
                    doctorhandler.InsertCZRZ(1, 0, doctorlogmsg, "危急值操作", "JY_WJZTX0");
                    // One SendMessge call, with argument 1, is made for each id in the
                    // comma-separated list.
                    string[] ifids = bar_id.Split(',');
                    if (ifids.Length > 0)
                    {
                        foreach (string strid in ifids)
                        {
                            SendMessge(strid, 1);
                        }

                    }
                }
                // In the single "未接收" case the form closes. Otherwise it is cleared and the user
                // tabs are bound again for the next assignment.
                if (this.StateList.Count == 1 && this.StateList[0] == "未接收")
                {
                    this.Close();
                }
                else
                {
                    ClearForm();
                    BindTabUser();
                }
                  
            }
            else
            {
                // Nothing is written when no doctor name is entered.
                MessageBox.Show("未选择处治医师！");
            }


        }
        #endregion

        #region 违规处置与病程记录锁定
        /// <summary>
        /// When the chosen id equals the login user, handling opens and btn_Confirm is disabled.
        /// For any other doctor, btn_Confirm is enabled and the handling inputs are locked, while
        /// BtnOk and txt_CLBZ00 keep their earlier state. An empty selector disables both buttons.
        /// </summary>
        private void sel_zdclr_OnValueChanged(object sender, EventArgs e)
        {
            if (sel_zdclr.Text.Trim().Length > 0)
            {
                // The null check covers the state left when chk_brcl00 is unchecked.
                if (returnObject_selzdclr["YGBH00"] != null && returnObject_selzdclr["YGBH00"].ToString().Trim() == SystemUtil.LoginUser.UserId.ToString().Trim())
                {
                    cmb_clyj.Enabled = true;
                    txt_CLYJ00.Enabled = true;
                    txt_CLBZ00.Enabled = true;
                    BtnOk.Enabled = true;
                    btn_Confirm.Enabled = false;
                    dt_WJZCLSJ.Enabled = true;
                }
                else
                {
                    txt_CLYJ00.Enabled = false;
                    cmb_clyj.Enabled = false;
                    btn_Confirm.Enabled = true;
                    dt_WJZCLSJ.Enabled = false;
                }
            }
            else
            {
                BtnOk.Enabled = false;
                btn_Confirm.Enabled = false;
            }
        }
        #endregion

        #region 病程相关
        //公共事件
        /// <summary>
        /// 功能按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ctrlEntry_DoFun(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 打开病历事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ctrl_OpenMedicalRecord(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ctrlEntry_CloseTabClick(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 医生调用记录病历
        /// </summary>
        public void ShowWsForm()
        {
            //预置病程
            string sql = "select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,CJRQ00,CJSJ00,CZYBH0,CZYXM0,MBNR01 from ZS_BLMB01 where XMBH00='3N' and SFYX00='1' order by MBID00 desc";
            // The rows are sorted by MBID00 descending, so row 0 is the newest active template
            // with item code 3N.
            DataTable dt = Medical.Common.Data.OracleDataAccess.ExecuteDataSet(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {

                int mbid = int.Parse(dt.Rows[0]["MBID00"].ToString());
                // A template row without a matching 3N record item gives the same prompt as having
                // no template at all.
                MedicalRecordItemEntity item = writHandler.GetMedicalRecordItem("3N");
                if (item == null)
                {
                    MessageBox.Show("请维护危急值模版！");
                    return;
                }
                System.Windows.Forms.Control ctrl = ModuleLib.NsOfficeEditorCreator.Instance.GetForm_EMREditorNsOfficeWrite1();
                Medical.Entity.Common.InpatientEntity ip = new Medical.Entity.Common.InpatientEntity();

                // The patient is read from the zyid00 column of the row tagged on the selected
                // tab_user tab; a tab without a Tag would fail the cast here.
                DataRow dr = (DataRow)tab_user.SelectedTab.Tag;
                ip = new Medical.Common.Handler.InpatientHandler().GetBasyInpatientByInHospitalId(int.Parse(dr["zyid00"].ToString()));
                ModuleLib.NsOfficeEditorCreator.Instance.GetNsOffice(ctrl, ip, handler.GetMedicalRecordTemplate(mbid, Medical.Entity.Resident.MedicalRecordTemplateType.BLMB), item, null, "NEW", 0, "");
                // The Tag combines a fixed prefix, the inpatient id, the template id and the item
                // code.
                ctrl.Tag = "ctrlEntry" + ip.InHospitalId.ToString() + mbid.ToString() + item.Code;

                // The three attached handlers have empty bodies, so these editor events do nothing
                // in this form.
                ModuleLib.NsOfficeEditorCreator.Instance.EMREditorDoFun(ctrl, new EventHandler(ctrlEntry_DoFun));
                ModuleLib.NsOfficeEditorCreator.Instance.EMREditorRecord(ctrl, new EventHandler(ctrl_OpenMedicalRecord));
                ModuleLib.NsOfficeEditorCreator.Instance.EMREditorClick(ctrl, new EventHandler(ctrlEntry_CloseTabClick));

                // The editor is hosted in a new top-most 1024×670 form; ShowDialog blocks until
                // that form is closed, after which it is disposed.
                Form f = new Form();
                f.Size = new System.Drawing.Size(1024, 670);
                ctrl.Dock = DockStyle.Fill;
                f.Controls.Add(ctrl);
                f.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                f.Text = "危急值病程";
                f.TopMost = true;
                f.ShowDialog();
                f.Dispose();
            }
            else
            {
                MessageBox.Show("请维护危急值模版！");
                return;
            }
        }

        #endregion



        /// <summary>
        /// The closing statements run only when IDList is non-empty and the selected alert tab
        /// carries a row.
        /// </summary>
        private void FrmWJZDJ_FormClosing(object sender, FormClosingEventArgs e)
        {
            string bar_id = string.Empty;
            if (IDList != null && IDList.Count > 0)
            {
                foreach (string id in IDList)
                {
                    bar_id += id + ",";
                }
                if (bar_id.Length > 0)
                {
                    bar_id = bar_id.Substring(0, bar_id.Length - 1);
                }
                if (tab_WJZItem.SelectedTab != null && tab_WJZItem.SelectedTab.Tag != null)
                {
                    List<string> sqlList = new List<string>();
                    // isCloseForm decides whether anything is done and fills sqlList; each
                    // statement is executed separately, one after another.
                    if (isCloseForm(out sqlList))
                    {
                        if (sqlList.Count > 0)
                        {
                            foreach (string sql in sqlList)
                            {
                                OracleDataAccess.ExecuteNoneQuery(sql);
                            }
                        }
                    }
                }
            }
        }
    }
}
