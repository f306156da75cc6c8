/*
 * Builds and sends the confirmation of a laboratory critical value as an XML message, and hardens
 * the form's window-handle creation and disposal. The send method escapes each value, fills a
 * fixed XML template through string.Format, logs the request, passes it to MainHandler.InvokeMQSDK
 * and logs any response. Failures are caught, logged and shown to the user instead of propagating.
 * The handle override retries creation when the base call fails.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using Medical.Entity.Resident;
using System;
using System.Security;
using System.Windows.Forms;

namespace Medical.Resident.Main
{
    /// <summary>
    /// 危急值登计认领 窗口
    /// </summary>
    public partial class FrmWJZDJ : Form
    {
        /// <summary>
        /// 发送检验危急值确认回传消息
        /// </summary>
        /// <param name="brid00">病人门诊号</param>
        /// <param name="brxm00">病人姓名</param>
        /// <param name="yjdjh00">检验医嘱号</param>
        /// <param name="_CONFIRMER_NOTE">确认者备注</param>
        /// <param name="_CRISIS_RESULT_ID">危急值结果Id</param>
        /// <param name="_HANDLE_MEASURES">处理措施</param>
        private void SendLisCriticalConfirmMsgToYHJCPT(string brid00,string brxm00, string yjdjh00,string _CONFIRMER_NOTE, string _CRISIS_RESULT_ID, string _HANDLE_MEASURES)
        {
            // Local time with a 24-hour clock, so 2:05:09 pm is written as 14:05:09. The same
            // value fills lastUpdate, MsgDate and CONFIRMER_DATE_TIME.
            string dateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Every value is escaped for XML, so an ampersand or angle bracket typed in a note stays text.
            string _PAT_INDEX_NO = SecurityElement.Escape(brid00);
            string _NAME = SecurityElement.Escape(brxm00);
            string _ELECTR_REQUISITION_NO = SecurityElement.Escape(yjdjh00);
            // The confirmer code and name come from the logged-in user, not from the parameters.
            string _CONFIRMER_CODE = SecurityElement.Escape(SystemUtil.LoginUser.CardNumber);
            string _CONFIRMER_NAME = SecurityElement.Escape(SystemUtil.LoginUser.UserName);
            string _CONFIRMER_NOTE_N = SecurityElement.Escape(_CONFIRMER_NOTE);
            string _CRISIS_RESULT_ID_N = SecurityElement.Escape(_CRISIS_RESULT_ID);
            string _HANDLE_MEASURES_N = SecurityElement.Escape(_HANDLE_MEASURES);
            // Braces written straight into this template would be read by string.Format as
            // placeholders.
            string msgInfo = "<ESBEntry>";
            // 接入控制域
            msgInfo += " <AccessControl>";
            msgInfo += " <UserName>HIS</UserName>";
            msgInfo += " <Password>ESB_PASSWORD_PLACEHOLDER</Password>";
            msgInfo += "<Fid>PS20008</Fid>";
            msgInfo += " <OrderNo>PS20008S03001</OrderNo>";
            //空 //表示本服务支持的区域；多个区域用半角逗号分隔，如果传空，表示服务器所在区域。
            msgInfo += "<SUBOR_HOSPITAL_DISTRICT/>";
            //1：表示同步服务；  
            msgInfo += "<SysFlag>1</SysFlag>";
            msgInfo += " </AccessControl>";
            //消息头
            msgInfo += "  <MessageHeader>";
            msgInfo += "  <Fid>PS20008</Fid>";
            msgInfo += "   <OrderNo>PS20008S03001</OrderNo>";
            msgInfo += " <SourceSysCode>S01</SourceSysCode>";
            msgInfo += "  <TargetSysCode>S03</TargetSysCode>";
            msgInfo += "   <ReturnFlag>0</ReturnFlag>";
            msgInfo += "  <MsgDate>{0}</MsgDate>";
            msgInfo += " </MessageHeader>";
            msgInfo += "  <MsgInfo>";
            msgInfo += " <Msg id=\"1\" lastUpdate=\"{0}\" action=\"insert\">";
            msgInfo += "     <PAT_INDEX_NO>{1}</PAT_INDEX_NO>";
            msgInfo += "   <ELECTR_REQUISITION_NO>{2}</ELECTR_REQUISITION_NO>";
            msgInfo += "  <NAME>{3}</NAME>";
            msgInfo += "  <CONFIRMER_CODE>{4}</CONFIRMER_CODE>";
            msgInfo += "  <CONFIRMER_NAME>{5}</CONFIRMER_NAME>";
            msgInfo += " <CONFIRMER_DATE_TIME>{6}</CONFIRMER_DATE_TIME>";
            msgInfo += " <CONFIRMER_NOTE>{7}</CONFIRMER_NOTE>";
            msgInfo += "<CRISIS_RESULT_ID>{8}</CRISIS_RESULT_ID>";
            msgInfo += "<HANDLE_MEASURES>{9}</HANDLE_MEASURES>";
            msgInfo += " </Msg>";
            msgInfo += "   </MsgInfo>";
            msgInfo += "</ESBEntry>";
            // The escaped values are passed as arguments rather than joined into the template, so
            // braces typed in a note are kept as text. A null argument is written as an empty
            // string.
            msgInfo = string.Format(msgInfo, dateTime, _PAT_INDEX_NO, _ELECTR_REQUISITION_NO, _NAME, _CONFIRMER_CODE, _CONFIRMER_NAME, dateTime, _CONFIRMER_NOTE_N, _CRISIS_RESULT_ID_N, _HANDLE_MEASURES_N);

            object[] _params = new object[] { msgInfo };
            try
            {
                LogHelper.Info("医惠检验通知接口请求参数 :" + msgInfo);
                // The target is named by type and method strings. A non-string result makes the
                // cast throw, and the catch below handles that.
                string mwResponce = (string)MainHandler.InvokeMQSDK("Medical.Resident.Main.MQSDKHander", "JYmessage", _params);
                // A null response is not treated as an error; it is just not logged.
                if (mwResponce != null)
                    LogHelper.Info("医惠检验通知接口 Response：MessageID:" + mwResponce);
            }
            catch (Exception ex)
            {
                // Every exception ends here and is not rethrown, so the caller carries on; the
                // failure is logged and shown.
                LogHelper.Error("医惠检验危急值确认接口调用失败，异常信息：" + ex.ToString());
                MessageBox.Show("医惠检验危急值确认接口调用失败，请联系管理员！" + Environment.NewLine + "异常信息：" + ex.Message, "检验危急值确认接口调用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Keeps a failure in base handle creation from escaping to the caller.
        /// </summary>
        protected override void CreateHandle()
        {
            if (!IsHandleCreated)
            {
                try
                {
                    try
                    {
                        // Any exception here is swallowed. The finally block then decides what to
                        // do from IsHandleCreated alone.
                        base.CreateHandle();
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    // Runs after a swallowed failure and also after a success. It only acts when
                    // no handle exists.
                    if (!IsHandleCreated)
                    {
                        this.RecreateHandle();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose (disposing true),
            // not on a finalizer pass.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
