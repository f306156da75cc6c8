/*
 * Sends a confirmation for a critical-value record to outside exam and lab systems. It also
 * decides whether the confirmation form may close and opens a progress-note editor for a critical
 * value. SendMessge loads the record and its order by ID, then branches on XMLX00: "1" runs the
 * exam-side senders and "0" the lab-side ones, each switched on by system parameters read through
 * SystemUtil.GetSystemParameter. ZS_YHWJZQRURL does several jobs: "N" allows the HL7 paths, "D"
 * routes to the MQ-based helpers, and any other non-empty value is used as the web-service URL.
 * isCloseForm walks the tabs of tab_WJZItem and hands back reset statements for its caller to run.
 * ShowWJZWSForm expects tab_user to have a selected tab whose Tag is a DataRow.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Common.Handler;
using System.Text;
using System.Security;
using Medical.Entity.Resident;
using ModuleLib;
using ESBModule;
using Medical.Entity.Common;
using Medical.Resident.Inpatient;

namespace Medical.Resident.Main
{
    /// <summary>
    /// 危急值登记窗口
    /// </summary>
    public partial class FrmWJZDJ : Form
    {
        #region 处理接口数据发送(住院端、医惠检验)

        /// <summary>
        /// 接口数据发送
        /// 若危急值类型是检查则推送数据给PACS，检验则推送给LIS;并向第三方发送检查检验确认消息
        /// </summary>
        /// <param name="id00000">报告id</param>
        /// <param name="model">医惠危急值接口类型</param>
        private void SendMessge(string id00000, int model)
        {
            // These locals stay empty when no row matches. An empty xmlx00 then makes the whole
            // method return without sending anything.
            string xmlx00 = string.Empty;
            string yjdjh0 = string.Empty;
            string requid = string.Empty;
            string qrrq = string.Empty;
            string qrsj = string.Empty;
            string patName = string.Empty;
            string patId = string.Empty;
            // Joins the critical-value row to its order on YJDJH0 and filters by ID0000. id00000
            // is concatenated without quotes, so it must be numeric text for the statement to
            // parse.
            string sqlBLTX0 = @"select A.YJDJH0,a.ZDCLR0,a.anjsrq,a.anjssj,a.qrrq00,a.qrsj00,a.XMLX00,a.REQUID,B.BRXM00,b.BRID00 from  JY_WJZTX0 A, YJ_YW0000 B  where A.YJDJH0 = B.YJDJH0 and A.ID0000=" + id00000;
            // Only Tables[0] is read, and from it only the first row.
            DataTable dtBLTX0 = OracleDataAccess.ExecuteDataSet(sqlBLTX0).Tables[0];
            // Defaults to "N" when unset. Both the exam and lab branches use this value to choose
            // between the HL7 senders, which need exactly "N", and the ESB or MQ senders, which
            // need something other than "N" or empty.
            String strIsYHJC = SystemUtil.GetSystemParameter("ZS_YHWJZQRURL", "N");
            // With no matching row every field stays empty, so the XMLX00 check below skips all
            // sending.
            if (dtBLTX0 != null && dtBLTX0.Rows.Count > 0)
            {
                yjdjh0 = dtBLTX0.Rows[0]["YJDJH0"].ToString();
                xmlx00 = dtBLTX0.Rows[0]["XMLX00"].ToString();
                requid = dtBLTX0.Rows[0]["REQUID"].ToString();
                qrrq = dtBLTX0.Rows[0]["qrrq00"].ToString();
                qrsj = dtBLTX0.Rows[0]["qrsj00"].ToString();
                patName = dtBLTX0.Rows[0]["BRXM00"].ToString();
                patId = dtBLTX0.Rows[0]["BRID00"].ToString();

            }
            // XMLX00 "1" means exam and "0" means lab. Any other value, like an empty one, sends
            // nothing.
            if (!string.IsNullOrEmpty(xmlx00))
            {
                //通过第三方接口推送给检查系统
                if (xmlx00 == "1")
                {
                    // Read before the HL7 block because the later block needs it whether or not
                    // the HL7 message is sent.
                    string check_sftytjcxtwjz = SystemUtil.GetSystemParameter("ZS_SFQYRTJCXTWJZ");
                    #region 发送检查消息，处理医技科室状态（前提：开启发送消息开关【ZS_PTQYPACS】，已开启检查消息第三方消息接收【ZS_JCPTBB】）
                    //发送检查消息，处理医技科室状态（前提：开启发送消息开关【ZS_PTQYPACS】，已开启检查消息第三方消息接收【ZS_JCPTBB】）
                    if (SystemUtil.GetSystemParameter("ZS_PTQYPACS", "Y") == "Y" && SystemUtil.GetSystemParameter("ZS_JCPTBB", "Y") == "Y" && strIsYHJC == "N")
                    {
                        // Builds an HL7 v2 message: a generated MSH header followed by a body that
                        // the database returns.
                        StringBuilder sb = new StringBuilder();
                        string msgContent = string.Empty;
                        // A database function builds the message body from model, the order number
                        // and the record ID, and returns it as a single value. yjdjh0 and id00000
                        // are inserted unquoted, so both must be numeric text.
                        string sqlZYWJZBGByYjdjh = "select SP_ZS_WJZPTCS_ZYDZBL(" + model.ToString() + "," + yjdjh0 + "," + id00000 + ") from dual";
                        DataTable dtZYWJZBGByYjdjh = OracleDataAccess.ExecuteDataSet(sqlZYWJZBGByYjdjh).Tables[0];
                        if (dtZYWJZBGByYjdjh != null && dtZYWJZBGByYjdjh.Rows.Count > 0)
                        {
                            // If the function returns no row, msgContent stays empty and only the
                            // MSH header is sent.
                            msgContent = dtZYWJZBGByYjdjh.Rows[0][0].ToString();
                        }
                        // Standard HL7 v2 MSH start: "|" is the field separator and ^~\& are the
                        // encoding characters. The C# "\\&" produces a single backslash.
                        sb.Append("MSH|^~\\&|EMR||PACS||");
                        // Message timestamp with milliseconds after a dot. DateTime.Now is read
                        // again for the control ID below, so the two values can differ by a few
                        // milliseconds.
                        sb.Append(DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                        sb.Append("|T|PPR^PC2^PPR_PC1");
                        // The message control ID is a fixed prefix plus a timestamp without the
                        // dot, which makes it differ on each send.
                        sb.Append("|Examine_Critical_Confirm-").Append(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        // The segment ends with a bare "\n" before the body is appended, so the
                        // body is expected to hold the remaining segments.
                        sb.Append("|P|2.7\n");
                        sb.Append(msgContent);

                        string strESBURL = string.Empty;
                        // The URL is read straight from the xt_xtcs00 table by name. The lab
                        // branch reads the same parameter through GetSystemParameter instead.
                        DataTable dtURLs = OracleDataAccess.ExecuteDataSet("select * from xt_xtcs00 where name00='ZS_JCPTURL'").Tables[0];
                        // If no ZS_JCPTURL row exists, nothing is sent, but the operation log
                        // below is still written.
                        if (dtURLs.Rows.Count > 0)
                        {
                            EsbService.Examine_Critical_Confirm(dtURLs.Rows[0]["value0"].ToString(), sb.ToString());
                        }

                        // The log holds the record ID, the local IP address and the full message.
                        // It is written whether or not a URL was found.
                        string strLogContent = "处理危急值：危急值ID：" + id00000 + ",IP地址：" + OtherTool.GetIPAddress() + "接口参数：" + sb.ToString();
                        doctorhandler.InsertCZRZ(1, 0, strLogContent, "危急值操作", "JY_WJZTX0");
                    }
                    #endregion

                    #region 睿图危急值确认消息发送
                    //获取检查类型
                    DataTable jcCheckTypeTable = OracleDataAccess.ExecuteDataSet(string.Format("select CJMC00 from VW_ZS_GETJCXMCJ where YJDJH0={0}", yjdjh0)).Tables[0];
                    string checkType = string.Empty;
                    if (jcCheckTypeTable != null && jcCheckTypeTable.Rows.Count > 0)
                    {
                        // Convert.ToString turns a DBNull column into an empty string, so a
                        // missing category looks the same as no row.
                        checkType = Convert.ToString(jcCheckTypeTable.Rows[0]["CJMC00"]);
                    }
                    //睿图检查不为空，并且是睿图的检查消息
                    if (check_sftytjcxtwjz != "N" && !string.IsNullOrEmpty(check_sftytjcxtwjz) && (string.IsNullOrEmpty(checkType) || checkType == "睿图"))
                    {
                        // The license is empty when ZS_RTLICENSE is unset or "N". Otherwise it is
                        // the parameter value, which is read a second time.
                        string RTLICENSE = SystemUtil.GetSystemParameter("ZS_RTLICENSE", "N") == "N" ? "" : SystemUtil.GetSystemParameter("ZS_RTLICENSE", "N");
                        // Reformats the confirmation date from yyyyMMdd to yyyy-MM-dd. ParseExact
                        // throws a FormatException if qrrq00 is empty or in another format, and
                        // this line sits outside the try, so the exception leaves SendMessge.
                        string jssj = DateTime.ParseExact(qrrq, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd");
                        StringBuilder strXml = new StringBuilder();
                        // Appends <?xml version="1.0" encoding="UTF-8"?> piece by piece.
                        strXml.Append("<?xml version=").Append("\"").Append("1.0").Append("\"").Append(" encoding=").Append("\"").Append("UTF-8").Append("\"").Append("?>");
                        strXml.Append("<XmlDocument>");
                        strXml.Append("<Header>");
                        strXml.Append("<Application>").Append("HIS").Append("</Application>");
                        strXml.Append("<License>").Append(RTLICENSE).Append("</License>");
                        strXml.Append("</Header>");
                        strXml.Append("<CrisisResponse>");
                        strXml.Append("<ExamNo>").Append(requid).Append("</ExamNo>");
                        strXml.Append("<ApplyNo>").Append(yjdjh0).Append("</ApplyNo>");
                        // The receiver's code attribute is the logged-in user's ID and the element
                        // text is the user's name.
                        strXml.Append("<CrisisReceiver code=").Append("\"").Append(SystemUtil.LoginUser.UserId).Append("\">").Append(SystemUtil.LoginUser.UserName).Append("</CrisisReceiver>");
                        strXml.Append("<CrisisReceiveDate>").Append(jssj).Append("</CrisisReceiveDate>");
                        strXml.Append("<CrisisReceiveTime>").Append(qrsj).Append("</CrisisReceiveTime>");
                        strXml.Append("<ProcessResult>").Append("已处理").Append("</ProcessResult>");
                        strXml.Append("</CrisisResponse>");
                        // Only logs the target URL. Its place between two appends has no effect on
                        // the XML.
                        LogHelper.Info("睿图检查危急值URL：" + check_sftytjcxtwjz);
                        strXml.Append("</XmlDocument>");

                        LogHelper.Info("睿图检查危急值确认发送字符串：" + strXml.ToString());

                        //通过消息推送接口推送数据
                        try
                        {
                            object[] objeValue = new object[] { strXml.ToString() };
                            // Calls the SOAP method SynCrisisResponseInfo at the configured URL
                            // with the XML as its only argument. The result is cast to string and
                            // only logged.
                            string strResult = (string)EsbService.InvokeWebService(check_sftytjcxtwjz, "SynCrisisResponseInfo", objeValue);
                            LogHelper.Info("睿图检查危急值确认返回信息：" + strResult);
                        }
                        catch (Exception ex)
                        {
                            // A failure is logged and shown to the user, but the method goes on to
                            // the later blocks.
                            LogHelper.Info("睿图检查危急值确认异常信息：" + ex.ToString());
                            MessageBox.Show("睿图检查危急值确认发送服务接口调用失败，请联系管理员！" + Environment.NewLine + "异常信息：" + ex.ToString(), "检查危急值确认接口调用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    #endregion

                    #region 纳龙危急值成功后的通知消息发送
                    // Read without a default. The checks below treat "N", null and empty as off.
                    var detectionService = SystemUtil.GetSystemParameter("ZS_NLWJZFWURL");
                    // Runs only when the category equals this literal. An empty category does not
                    // match here, while the block above accepts an empty one, so for any category
                    // value at most one of the two XML services is called.
                    if (detectionService != "N" && checkType == "纳龙" && !string.IsNullOrEmpty(detectionService))
                    {
                        var strXml = new StringBuilder();
                        // Same yyyyMMdd to yyyy-MM-dd conversion as above, also outside the try,
                        // so a bad qrrq00 throws out of the method.
                        string jssj = DateTime.ParseExact(qrrq, "yyyyMMdd", CultureInfo.CurrentCulture).ToString("yyyy-MM-dd");
                        strXml.Append("<?xml version=").Append("\"").Append("1.0").Append("\"").Append(" encoding=").Append("\"").Append("UTF-8").Append("\"").Append("?>");
                        strXml.Append("<XmlDocument>");
                        strXml.Append("<Crisis>");
                        strXml.Append("<ExamNo>").Append(requid).Append("</ExamNo>");
                        // HospitalId carries the patient ID BRID00.
                        strXml.Append("<HospitalId>").Append(patId).Append("</HospitalId>");
                        // Both doctor elements use the logged-in user's card number as the code
                        // and the user's name as the text.
                        strXml.Append("<AppointDoctor code=").Append("\"").Append(SystemUtil.LoginUser.CardNumber).Append("\">").Append(SystemUtil.LoginUser.UserName).Append("</AppointDoctor>");
                        strXml.Append("<NoticeDoctor code=").Append("\"").Append(SystemUtil.LoginUser.CardNumber).Append("\">").Append(SystemUtil.LoginUser.UserName).Append("</NoticeDoctor>");
                        strXml.Append("<NoticeDate>").Append(jssj).Append("</NoticeDate>");
                        strXml.Append("<NoticeTime>").Append(qrsj).Append("</NoticeTime>");
                        strXml.Append("</Crisis>");
                        strXml.Append("</XmlDocument>");


                        LogHelper.Info("纳龙服务URL：" + detectionService + Environment.NewLine + "纳龙检查危急值确认发送字符串：" +
                                       strXml.ToString());

                        try
                        {
                            object[] objeValue = new object[] { strXml.ToString() };

                            // The same XML-argument call pattern as the block above, but with the
                            // method name YlzSynWjztxServiceService.
                            string strResult = (string)EsbService.InvokeWebService(detectionService, "YlzSynWjztxServiceService", objeValue);
                            LogHelper.Info("纳龙检查危急值确认返回信息：" + strResult);
                        }
                        catch (Exception ex)
                        {
                            // As above, the failure is logged and shown and the method carries on.
                            LogHelper.Info("纳龙检查危急值确认异常信息：" + ex.ToString());
                            MessageBox.Show("纳龙检查危急值确认发送服务接口调用失败，请联系管理员！" + Environment.NewLine + "异常信息：" + ex.ToString(), "检查危急值确认接口调用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    #endregion

                    #region 医惠ESB检查危急\检查危急值确认消息发送
                    //根据医技检查项目配置开启对应的医技接口，1、3、5、8、设置为ESB；10开启监护仪相关业务；其余设置为非ESB
                    if (!string.IsNullOrEmpty(strIsYHJC) && strIsYHJC != "N")
                    {
                        // ToUpper makes the "D" check case-insensitive.
                        if (strIsYHJC.ToUpper() == "D")// 对应项目设置为监护仪，开启监护仪相关业务
                        {
                            bool blIsXD = false;
                            // Looks up the category ID of the treatment items on this order. Only
                            // the first row is checked, and the value "10" sets the flag.
                            string sqlXD = @"select JCLBID from bm_zlzd00 where zlxmid in (select zlxmid from yj_yw0000 where yjdjh0='" + yjdjh0 + "')";
                            DataTable dtXD = OracleDataAccess.ExecuteDataSet(sqlXD).Tables[0];
                            if (dtXD != null && dtXD.Rows.Count > 0)
                            {
                                if (dtXD.Rows[0][0].ToString() == "10")
                                {
                                    blIsXD = true;
                                }
                            }

                            // The helper's OrderNo and TargetSysCode depend on blIsXD. The note is
                            // the trimmed text of txt_CLBZ00.
                            SendPacsCriticalConfirmMsgToYHJCPT(patId, patName, yjdjh0, blIsXD, txt_CLBZ00.Text.Trim());
                        }
                        else// 对应项目设置为检查，开启检查相关业务
                        {
                            //危急值检查结果通知接口
                            StringBuilder sb7 = new StringBuilder();
                            // ESB envelope: AccessControl with credentials and Fid, a
                            // MessageHeader with source and target codes, and MsgInfo holding one
                            // Msg. The same Fid appears in both AccessControl and the header.
                            sb7.Append("<ESBEntry>");
                            sb7.Append("<AccessControl>");
                            sb7.Append("<UserName>").Append("HIS").Append("</UserName>");
                            sb7.Append("<Password>").Append("ESB_PASSWORD").Append("</Password>");
                            sb7.Append("<SysFlag>").Append("1").Append("</SysFlag>");
                            sb7.Append("<Fid>").Append("PS25011").Append("</Fid>");
                            sb7.Append("</AccessControl>");
                            sb7.Append("<MessageHeader>");
                            sb7.Append("<Fid>").Append("PS25011").Append("</Fid>");
                            sb7.Append("<SourceSysCode>").Append("S01").Append("</SourceSysCode>");
                            sb7.Append("<ReturnFlag>").Append("0").Append("</ReturnFlag>");
                            sb7.Append("<TargetSysCode>").Append("S04").Append("</TargetSysCode>");
                            sb7.Append("<MsgDate>").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("</MsgDate>");
                            sb7.Append("</MessageHeader>");
                            sb7.Append("<MsgInfo>");
                            // The Msg element has an empty id, lastUpdate set to now and
                            // action="insert".
                            sb7.Append("<Msg id=").Append("\"").Append("").Append("\"").Append(" lastUpdate=").Append("\"").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("\"").Append(" action=").Append("\"").Append("insert").Append("\"").Append(">");
                            sb7.Append("<PAT_INDEX_NO>").Append(patId).Append("</PAT_INDEX_NO>");
                            sb7.Append("<ELECTR_REQUISITION_NO>").Append(yjdjh0).Append("</ELECTR_REQUISITION_NO>");
                            // Only the patient name and the note go through
                            // SecurityElement.Escape, which replaces <, >, &, " and ' with
                            // entities. The other values are inserted as they are.
                            sb7.Append("<NAME>").Append(SecurityElement.Escape(patName)).Append("</NAME>");
                            sb7.Append("<CONFIRMER_CODE>").Append(SystemUtil.LoginUser.UserId.ToString()).Append("</CONFIRMER_CODE>");
                            sb7.Append("<CONFIRMER_NAME>").Append(SystemUtil.LoginUser.UserName).Append("</CONFIRMER_NAME>");
                            sb7.Append("<CONFIRMER_DATE_TIME>").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("</CONFIRMER_DATE_TIME>");
                            sb7.Append("<CONFIRMER_NOTE>").Append(SecurityElement.Escape(txt_CLBZ00.Text.Trim())).Append("</CONFIRMER_NOTE>");
                            sb7.Append("</Msg>");
                            sb7.Append("</MsgInfo>");
                            sb7.Append("</ESBEntry>");

                            try
                            {
                                string strOutput = string.Empty;

                                // The proxy's Url is replaced with strIsYHJC, so in this path the
                                // parameter value itself is the endpoint.
                                ESBModule.YHWebReference.WS01HttpService service = new ESBModule.YHWebReference.WS01HttpService();
                                service.Url = strIsYHJC;
                                ESBModule.YHWebReference.PSServer input = new ESBModule.YHWebReference.PSServer();
                                input.input = sb7.ToString();
                                ESBModule.YHWebReference.PSServerResponse output = new ESBModule.YHWebReference.PSServerResponse();
                                // The PSServerResponse created on the line before is replaced by
                                // the service's return value.
                                output = service.PSServer(input);
                                strOutput = output.output;
                                LogHelper.Info("医惠检查危急值确认接口返回参数：");
                                LogHelper.Info(strOutput);
                            }
                            catch (Exception ex)
                            {
                                // Only the exception message is shown. Unlike the other handlers,
                                // this one writes nothing to the log.
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                    #endregion

                }
                //通过第三方接口推送给检验系统
                else if (xmlx00 == "0")
                {
                    //发送危急值确认消息
                    #region 发送检验危急值确认消息，处理医技科室状态（前提：开启发送消息开关【ZS_PTQYLIS】）
                    if (SystemUtil.GetSystemParameter("ZS_PTQYLIS", "Y") == "Y" && strIsYHJC == "N")
                    {
                        // The lab HL7 path needs ZS_PTQYLIS and exactly "N" for ZS_YHWJZQRURL. It
                        // does not check ZS_JCPTBB.
                        StringBuilder sb7 = new StringBuilder();
                        string msgContent = string.Empty;
                        string sql = string.Empty;
                        // When ZS_XMKQYYUSE is "Y", a different database function builds the body
                        // from the order number alone. Otherwise the same function as the exam
                        // path is used.
                        if (SystemUtil.GetSystemParameter("ZS_XMKQYYUSE", "N") == "Y")
                        {
                            sql = @"select EmrReturnTestCriticalXMKQYY(" + yjdjh0 + ") from dual";
                        }
                        else
                        {
                            sql = "select SP_ZS_WJZPTCS_ZYDZBL(" + model.ToString() + "," + yjdjh0 + "," + id00000 + ") from dual";
                        }

                        DataTable dt7 = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                        if (dt7 != null && dt7.Rows.Count > 0)
                        {
                            msgContent = dt7.Rows[0][0].ToString();
                        }
                        // Same MSH layout as the exam message, but addressed to LIS and with a
                        // different control-ID prefix.
                        sb7.Append("MSH|^~\\&|EMR||LIS||");
                        sb7.Append(DateTime.Now.ToString("yyyyMMddHHmmss.fff"));
                        sb7.Append("|T|PPR^PC2^PPR_PC1");
                        sb7.Append("|Test_Critical_Confirm-").Append(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                        sb7.Append("|P|2.7\n");
                        sb7.Append(msgContent);
                        // Sends to the ZS_JCPTURL value from GetSystemParameter without checking
                        // for an empty value.
                        EsbService.Examine_Critical_Confirm(SystemUtil.GetSystemParameter("ZS_JCPTURL"), sb7.ToString());

                        // The log is written right after the send, so it only records that the
                        // send was attempted.
                        string strLogContent = "处理危急值：危急值ID：" + id00000 + ",IP地址：" + OtherTool.GetIPAddress() + "接口参数：" + sb7.ToString();
                        doctorhandler.InsertCZRZ(1, 0, strLogContent, "危急值操作", "JY_WJZTX0");
                    }
                    #endregion

                    #region 医惠危急值检验确认通知
                    if (!string.IsNullOrEmpty(strIsYHJC) && strIsYHJC != "N")
                    {
                        // As in the exam branch, "D" in any case routes to the MQ-based helper.
                        if (strIsYHJC.ToUpper() == "D")
                        {
                            // Passes both the trimmed txt_CLBZ00 note and the untrimmed txt_CLYJ00
                            // text, along with the record ID.
                            SendLisCriticalConfirmMsgToYHJCPT(patId, patName, yjdjh0, txt_CLBZ00.Text.Trim(), id00000, txt_CLYJ00.Text);
                        }
                        else
                        {
                            // Holds the same value as strIsYHJC, since both read ZS_YHWJZQRURL
                            // with default "N". The request below uses strIsYHJC as its URL.
                            string strLisURL = Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_YHWJZQRURL", "N");
                            StringBuilder sb7 = new StringBuilder();
                            sb7.Append("<ESBEntry>");
                            sb7.Append("<AccessControl>");
                            sb7.Append("<UserName>").Append("HIS").Append("</UserName>");
                            sb7.Append("<Password>").Append("ESB_PASSWORD").Append("</Password>");
                            sb7.Append("<SysFlag>").Append("1").Append("</SysFlag>");
                            // The lab message uses Fid PS20008 and target S03, where the exam
                            // message uses PS25011 and S04. The rest of the envelope is the same.
                            sb7.Append("<Fid>").Append("PS20008").Append("</Fid>");
                            sb7.Append("</AccessControl>");
                            sb7.Append("<MessageHeader>");
                            sb7.Append("<Fid>").Append("PS20008").Append("</Fid>");
                            sb7.Append("<SourceSysCode>").Append("S01").Append("</SourceSysCode>");
                            sb7.Append("<ReturnFlag>").Append("0").Append("</ReturnFlag>");
                            sb7.Append("<TargetSysCode>").Append("S03").Append("</TargetSysCode>");
                            sb7.Append("<MsgDate>").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("</MsgDate>");
                            sb7.Append("</MessageHeader>");
                            sb7.Append("<MsgInfo>");
                            sb7.Append("<Msg id=").Append("\"").Append("").Append("\"").Append(" lastUpdate=").Append("\"").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("\"").Append(" action=").Append("\"").Append("insert").Append("\"").Append(">");
                            sb7.Append("<PAT_INDEX_NO>").Append(patId).Append("</PAT_INDEX_NO>");
                            sb7.Append("<ELECTR_REQUISITION_NO>").Append(yjdjh0).Append("</ELECTR_REQUISITION_NO>");
                            sb7.Append("<NAME>").Append(SecurityElement.Escape(patName)).Append("</NAME>");
                            sb7.Append("<CONFIRMER_CODE>").Append(SystemUtil.LoginUser.UserId.ToString()).Append("</CONFIRMER_CODE>");
                            sb7.Append("<CONFIRMER_NAME>").Append(SystemUtil.LoginUser.UserName).Append("</CONFIRMER_NAME>");
                            sb7.Append("<CONFIRMER_DATE_TIME>").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("</CONFIRMER_DATE_TIME>");
                            sb7.Append("<CONFIRMER_NOTE>").Append(SecurityElement.Escape(txt_CLBZ00.Text.Trim())).Append("</CONFIRMER_NOTE>");
                            sb7.Append("</Msg>");
                            sb7.Append("</MsgInfo>");
                            sb7.Append("</ESBEntry>");

                            try
                            {
                                string strOutput = string.Empty;

                                ESBModule.YHWebReference.WS01HttpService service = new ESBModule.YHWebReference.WS01HttpService();
                                service.Url = strIsYHJC;
                                ESBModule.YHWebReference.PSServer input = new ESBModule.YHWebReference.PSServer();
                                input.input = sb7.ToString();
                                ESBModule.YHWebReference.PSServerResponse output = new ESBModule.YHWebReference.PSServerResponse();
                                output = service.PSServer(input);
                                strOutput = output.output;
                                LogHelper.Info("医惠检验危急值确认接口返回参数：");
                                LogHelper.Info(strOutput);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                    }
                    #endregion

                    #region 检验危急值确认消息
                    // This block does not depend on the earlier ones. It runs for every lab record
                    // whenever ZS_WJZQRYXJYURL is set to something other than "N", so it may send
                    // in addition to the HL7 or ESB message.
                    if (Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_WJZQRYXJYURL", "N") != "N")
                    {
                        string url = Medical.Common.Util.SystemUtil.GetSystemParameter("ZS_WJZQRYXJYURL", "N");

                        StringBuilder strXml = new StringBuilder();
                        // Unlike the ESB requests above, this one wraps ESBEntry in an XmlDocument
                        // root and has no AccessControl section.
                        strXml.Append("<?xml version=").Append("\"").Append("1.0").Append("\"").Append(" encoding=").Append("\"").Append("UTF-8").Append("\"").Append("?>");
                        strXml.Append("<XmlDocument>");
                        strXml.Append("<ESBEntry>");
                        strXml.Append("<MessageHeader>");
                        strXml.Append("<Fid>").Append("PS20008").Append("</Fid>");
                        strXml.Append("<SourceSysCode>").Append("S01").Append("</SourceSysCode>");
                        strXml.Append("<ReturnFlag>").Append("0").Append("</ReturnFlag>");
                        strXml.Append("<TargetSysCode>").Append("S03").Append("</TargetSysCode>");
                        strXml.Append("<MsgDate>").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("</MsgDate>");
                        strXml.Append("</MessageHeader>");
                        strXml.Append("<MsgInfo>");
                        strXml.Append("<Msg id=").Append("\"").Append("").Append("\"").Append(" lastUpdate=").Append("\"").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("\"").Append(" action=").Append("\"").Append("insert").Append("\"").Append(">");
                        strXml.Append("<PAT_INDEX_NO>").Append(patId).Append("</PAT_INDEX_NO>");
                        strXml.Append("<ELECTR_REQUISITION_NO>").Append(yjdjh0).Append("</ELECTR_REQUISITION_NO>");
                        strXml.Append("<NAME>").Append(SecurityElement.Escape(patName)).Append("</NAME>");
                        strXml.Append("<CONFIRMER_CODE>").Append(SystemUtil.LoginUser.UserId.ToString()).Append("</CONFIRMER_CODE>");
                        strXml.Append("<CONFIRMER_NAME>").Append(SystemUtil.LoginUser.UserName).Append("</CONFIRMER_NAME>");
                        strXml.Append("<CONFIRMER_DATE_TIME>").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("</CONFIRMER_DATE_TIME>");
                        // The note here comes from txt_CLYJ00, not txt_CLBZ00 as in the other lab
                        // messages.
                        strXml.Append("<CONFIRMER_NOTE>").Append(SecurityElement.Escape(txt_CLYJ00.Text.Trim())).Append("</CONFIRMER_NOTE>");
                        strXml.Append("</Msg>");
                        strXml.Append("</MsgInfo>");
                        strXml.Append("</ESBEntry>");
                        strXml.Append("</XmlDocument>");

                        LogHelper.Info("检验危急值确认发送字符串：" + strXml.ToString());
                        //调用接口
                        try
                        {
                            object[] objeValue = new object[] { strXml.ToString() };
                            // The service's return value is discarded, and only failures are
                            // recorded.
                            EsbService.InvokeWebService(url, "Criticalconfirmation", objeValue);
                        }
                        catch (Exception ex)
                        {
                            // Logged at error level, and the full exception text is also shown in
                            // the dialog.
                            LogHelper.Error("检验危急值确认异常信息：" + ex.ToString());
                            MessageBox.Show("检验危急值确认发送服务接口调用失败，请联系管理员！" + Environment.NewLine + "异常信息：" + ex.ToString(), "检验危急值确认接口调用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 发送PACS危急值确认消息至医惠检验确认平台
        /// </summary>
        /// <param name="yjdjh0"></param>
        private void SendPacsCriticalConfirmMsgToYHJCPT(string brid00, string brxm00, string yjdjh0, bool IsXd, string strBz)
        {
            //发送医惠危急值确认信息
            System.Text.StringBuilder strInput = new System.Text.StringBuilder();
            // Builds the same ESB envelope as the exam request, plus an OrderNo and an empty
            // SUBOR_HOSPITAL_DISTRICT, then sends it through the MQ SDK rather than the
            // web-service proxy.
            strInput.Append("<ESBEntry>");
            strInput.Append("<AccessControl>");
            strInput.Append("<UserName>").Append("HIS").Append("</UserName>");
            strInput.Append("<Password>").Append("ESB_PASSWORD").Append("</Password>");
            strInput.Append("<Fid>").Append("PS25011").Append("</Fid>");
            // IsXd picks one of two OrderNo literals. The same choice is repeated in the
            // MessageHeader, where it also sets the target code to S08 or S04.
            if (IsXd)
            {
                strInput.Append("<OrderNo>").Append("PS25011S08001").Append("</OrderNo>");
            }
            else
            {
                strInput.Append("<OrderNo>").Append("PS25011S04001").Append("</OrderNo>");
            }

            // Sent as an empty element.
            strInput.Append("<SUBOR_HOSPITAL_DISTRICT>").Append("</SUBOR_HOSPITAL_DISTRICT>");
            strInput.Append("<SysFlag>").Append("1").Append("</SysFlag>");
            strInput.Append("</AccessControl>");
            strInput.Append("<MessageHeader>");
            strInput.Append("<Fid>").Append("PS25011").Append("</Fid>");

            if (IsXd)
            {
                strInput.Append("<OrderNo>").Append("PS25011S08001").Append("</OrderNo>");
                strInput.Append("<TargetSysCode>").Append("S08").Append("</TargetSysCode>");
            }
            else
            {
                strInput.Append("<OrderNo>").Append("PS25011S04001").Append("</OrderNo>");
                strInput.Append("<TargetSysCode>").Append("S04").Append("</TargetSysCode>");
            }

            strInput.Append("<SourceSysCode>").Append("S01").Append("</SourceSysCode>");
            strInput.Append("<ReturnFlag>").Append("0").Append("</ReturnFlag>");
            strInput.Append("<MsgDate>").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("</MsgDate>");
            strInput.Append("</MessageHeader>");
            strInput.Append("<MsgInfo>");
            strInput.Append("<Msg id=").Append("\"").Append("").Append("\"").Append(" lastUpdate=").Append("\"").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("\"").Append(" action=").Append("\"").Append("insert").Append("\"").Append(">");
            strInput.Append("<PAT_INDEX_NO>").Append(brid00).Append("</PAT_INDEX_NO>");
            strInput.Append("<ELECTR_REQUISITION_NO>").Append(yjdjh0).Append("</ELECTR_REQUISITION_NO>");
            // As in SendMessge, only the name and the note are escaped.
            strInput.Append("<NAME>").Append(SecurityElement.Escape(brxm00)).Append("</NAME>");
            strInput.Append("<CONFIRMER_CODE>").Append(SystemUtil.LoginUser.UserId.ToString()).Append("</CONFIRMER_CODE>");
            strInput.Append("<CONFIRMER_NAME>").Append(SystemUtil.LoginUser.UserName).Append("</CONFIRMER_NAME>");
            strInput.Append("<CONFIRMER_DATE_TIME>").Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append("</CONFIRMER_DATE_TIME>");
            strInput.Append("<CONFIRMER_NOTE>").Append(SecurityElement.Escape(strBz)).Append("</CONFIRMER_NOTE>");
            strInput.Append("</Msg>");
            strInput.Append("</MsgInfo>");
            strInput.Append("</ESBEntry>");

            // The argument array is built before the try, so only the call itself is covered by
            // the handler.
            object[] objeValue = new object[] { strInput.ToString() };
            try
            {
                LogHelper.Info("医惠检验通知接口请求参数 :" + strInput.ToString());
                // Calls the JCmessage method of the named handler type through
                // MainHandler.InvokeMQSDK. A non-null result is logged as the message ID, and a
                // null result is not logged.
                string strResult = (string)MainHandler.InvokeMQSDK("Medical.Resident.Main.MQSDKHander", "JCmessage", objeValue);
                if (strResult != null)
                    LogHelper.Info("医惠检验通知接口 Response：MessageID:" + strResult);
            }
            catch (Exception ex)
            {
                // The log gets the full exception while the dialog shows only its Message.
                LogHelper.Error("医惠检查危急值确认接口调用失败，异常信息：" + ex.ToString());
                MessageBox.Show("医惠检查危急值确认接口调用失败，请联系管理员！" + Environment.NewLine + "异常信息：" + ex.Message, "检查危急值确认接口调用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        #endregion

        #region 危急值BUG处理

        /// <summary>
        /// 判断是否允许关闭危急值确认界面
        /// </summary>
        /// <param name="ExecuteSQL"></param>
        /// <returns></returns>
        private bool isCloseForm(out List<string> ExecuteSQL)
        {
            // The statements collected here are only returned through the out parameter. This
            // method never runs them.
            List<string> sql = new List<string>();
            string wjzids = string.Empty;
            string sqlwjzjs = string.Empty;
            DataTable dt = null;
            bool isHaveWJZData = false;
            // Each tab's Tag is expected to be the DataRow of one critical-value record that
            // contains ID0000.
            foreach (TabItem titem in this.tab_WJZItem.Tabs)
            {
                DataRow drrow = titem.Tag as DataRow;
                string strID = drrow["ID0000"].ToString();
                wjzids += strID + ",";
                //处理医技处理状态下的危急值数据
                sqlwjzjs = @"select * from JY_WJZTX0 where ID0000='" + strID + @"' and FLAg00='0' and SJCLR0 is null and CLRQ00 is null and ANCLRQ is null and  (Zdclr0 is null or QRYS00 is null  or qrrq00 is null or qrsj00 is null)";
                dt = OracleDataAccess.ExecuteDataSet(sqlwjzjs).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // For each unconfirmed record, a statement is queued that clears JSPTBZ and
                    // the ANJSR0/ANJSRQ/ANJSSJ receipt fields and sets SFZZJS to '0'.
                    sql.Add("update JY_WJZTX0 set  JSPTBZ=null,anjsr0=null,anjsrq=null,anjssj=null,SFZZJS='0' where ID0000=" + strID);
                }
            }
            // Drops the trailing comma. For example, IDs 12 and 15 build "12,15," and become
            // "12,15".
            if (wjzids.Length > 0)
            {
                wjzids = wjzids.Substring(0, wjzids.Length - 1);
            }
            // Checks all the tab IDs again in one query with the same unconfirmed condition as the
            // per-tab check.
            sqlwjzjs = @"select * from JY_WJZTX0 where ID0000 in(" + wjzids + ") and FLAg00='0' and SJCLR0 is null and CLRQ00 is null and ANCLRQ is null and (Zdclr0 is null or QRYS00 is null  or qrrq00 is null or qrsj00 is null)";
            dt = OracleDataAccess.ExecuteDataSet(sqlwjzjs).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // True means at least one open record is still unconfirmed. False means none is.
                isHaveWJZData = true;
            }
            // The out list is empty when no record needed a reset.
            ExecuteSQL = sql;
            return isHaveWJZData;
        }

        #endregion

        #region 添加危急值病程
        /// <summary>
        /// 打开危急值病程
        /// </summary>
        public void ShowWJZWSForm()
        {
            // Finds valid templates whose name contains the critical-value progress-note text and
            // whose XMBH00 is not '0'. They are ordered by MBID00 descending, so the first row is
            // the one with the highest ID.
            string msql = "select MBID00,MBMC00,MBLBID,SYJBMC,XMBH00,CJRQ00,CJSJ00,CZYBH0,CZYXM0,MBNR01 from ZS_BLMB01 where MBMC00 like '%危急值病程%' and SFYX00='1' and xmbh00<>'0' order by MBID00 desc";
            DataTable dt = OracleDataAccess.ExecuteDataSet(msql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                string xmid = dt.Rows[0]["XMBH00"].ToString();
                // item can be null. That case is only checked after the user confirms the template
                // dialog.
                MedicalRecordItemEntity item = writHandler.GetMedicalRecordItem(xmid);
                FrmSelectRecordTemplate selection = new FrmSelectRecordTemplate(item, "0", null);
                // The selection dialog is given the form's current inpatient.
                selection.currents = inpatient;
                if (selection.ShowDialog() == DialogResult.OK)
                {
                    int templateId = selection.templateId;
                    if (item == null)
                    {
                        MessageBox.Show("请维护危急值模版！");
                        return;
                    }
                    // Gets the editor control from the NsOfficeEditorCreator singleton. It is
                    // later hosted in its own modal form.
                    System.Windows.Forms.Control activeCtrl = NsOfficeEditorCreator.Instance.GetForm_EMREditorNsOfficeWrite1();

                    InpatientEntity inp = new InpatientEntity();

                    //获取住院病人信息
                    DataRow rowUserInfo = tab_user.SelectedTab.Tag as DataRow;
                    // The admission ID comes from the zyid00 column of the selected patient tab.
                    // Int32.Parse throws if the column does not hold an integer.
                    inp = new InpatientHandler().GetBasyInpatientByInHospitalId(Int32.Parse(rowUserInfo["zyid00"].ToString()));
                    //将Form记录类型按照模板类型传入NsOffice中
                    NsOfficeEditorCreator.Instance.GetNsOffice(activeCtrl, inp, handler.GetMedicalRecordTemplate(templateId, MedicalRecordTemplateType.FileTemplate), item, null, "NEW", 0, "");

                    //设置控件的Tag
                    activeCtrl.Tag = "ctrlEntry" + inp.InHospitalId.ToString() + templateId.ToString() + item.Code.ToString();
                    //病历保存的委托
                    NsOfficeEditorCreator.Instance.EMREditorDoFun(activeCtrl, new EventHandler(this.ctrlEntry_DoFun));
                    //病历打开的委托
                    NsOfficeEditorCreator.Instance.EMREditorRecord(activeCtrl, new EventHandler(this.ctrl_OpenMedicalRecord));
                    NsOfficeEditorCreator.Instance.EMREditorClick(activeCtrl, new EventHandler(this.ctrlEntry_CloseTabClick));
                    // A bare Form hosts the editor. Because WindowState is Maximized, the 1024x670
                    // size only applies when the window is restored.
                    Form frm = new Form();
                    frm.Size = new Size(1024, 670);
                    activeCtrl.Dock = DockStyle.Fill;
                    frm.Controls.Add(activeCtrl);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Text = "危急值病程";
                    frm.WindowState = FormWindowState.Maximized;
                    // TopMost keeps the editor window above other windows while it is open.
                    frm.TopMost = true;
                    // ShowDialog blocks until the editor window closes. Dispose then releases the
                    // host form along with the editor control added to it.
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            else
            {
                // Shown when no template matches the query.
                MessageBox.Show("请维护危急值模版！");
            }
        }

        #endregion
    }
}
