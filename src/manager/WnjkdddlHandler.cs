/*
 * Sends three kinds of operator session messages to an SSO SOAP web service: login registration,
 * login verification and system close. Each public method builds a flat <data> XML string from its
 * arguments and passes it as the request's inputdata. All three share one static service client,
 * which is created lazily. Each reply string is deserialized into WnjkdddlResponse, which reads an
 * <output> element with retcode and msg. No call order is required, because whichever method runs
 * first creates the client.
 */
using Medical.Common.Data;
using Medical.Common.Util;
using System;
using System.IO;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Medical.Resident.Main.manager
{
    /// <summary>
    /// 登陆到达卫生局
    /// 用于 注册登陆信息 验证登陆与发送登陆退出信息
    /// </summary>
    public class WnjkdddlHandler
    {
        /// <summary>
        /// Shared by all three methods and set only through GetServiceInstant, so after the first
        /// call every request goes to the same client and URL.
        /// </summary>
        private static SSOWebServiceSoapService service;
        /// <summary>
        /// 注册登陆信息
        /// </summary>
        public static WnjkdddlResponse RegisterLoginInfo(string appid, string userid, string loginid, string loginname)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<data>");
                // Values are escaped for XML, so a '<' or '&' in a value stays text.
                sb.Append("<appid>" + SecurityElement.Escape(appid) + "</appid>");//app ID  云计算的ID
                sb.Append("<userid>" + SecurityElement.Escape(userid) + "</userid>");//当前操作员的HIS ID
                sb.Append("<loginid>" + SecurityElement.Escape(loginid) + "</loginid>");//当前操作员的卫健委ID
                sb.Append("<loginname>" + SecurityElement.Escape(loginname) + "</loginname>");//当前操作员的username 操作员账号
                // The password element is always sent, and always with no content.
                sb.Append("<password></password>");//密码为空
                sb.Append("</data>");


                // Assigning the field again is harmless, because GetServiceInstant returns the
                // existing instance once one has been created.
                service = GetServiceInstant();
                LoginInfoRegisterResponse response = service.LoginInfoRegister(new LoginInfoRegister() { inputdata = sb.ToString() });
                // The reply is still a string at this point, so a malformed reply shows up as the
                // wrapped exception from DESerializer, not as a SOAP fault.
                return DESerializer<WnjkdddlResponse>(response.LoginInfoRegisterResult);
            }
            catch (Exception e)
            {
                // A bare throw keeps the original stack trace, so this catch changes nothing about
                // the exception the caller sees.
                throw;
            }
        }
        /// <summary>
        /// 验证登陆
        /// </summary>
        /// <param name="applicationid">应用编码 image HIS 1004803</param>
        /// <param name="loginid">登陆用户ID 操作员的卫监委ID</param>
        /// <param name="macaddress">登陆者物理地址</param>
        /// <param name="captcha">验证码 32位 uniqueid  操作员的卫键委ID+时间（YYYYMMDD ） +应用编码</param>
        /// <returns>msg返回的是loginname</returns>
        public static WnjkdddlResponse VerifyLogin(
            string applicationid, string loginid, string macaddress, string captcha)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<data>");
                sb.Append("<applicationid>" + SecurityElement.Escape(applicationid) + "</applicationid>");//应用编码 image HIS 1004803
                sb.Append("<loginid>" + SecurityElement.Escape(loginid) + "</loginid>");//登陆用户ID 操作员的卫监委ID
                sb.Append("<macaddress>" + SecurityElement.Escape(macaddress) + "</macaddress>");//登陆者物理地址
                sb.Append("<captcha>" + SecurityElement.Escape(captcha) + "</captcha>");//验证码 32位 uniqueid  操作员的卫键委ID+时间（YYYYMMDD ） +应用编码
                sb.Append("</data>");

                service = GetServiceInstant();

                // The request is logged before it is sent, so it reaches the log even when the
                // service call fails.
                Medical.Common.Data.LogHelper.Info("VerifyLogin：" + sb.ToString());
                LoginVerifyResponse response = service.LoginVerify(new LoginVerify() { inputdata = sb.ToString() });
                return DESerializer<WnjkdddlResponse>(response.LoginVerifyResult);
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /// <summary>
        /// 系统关闭发送退出信息
        /// </summary>
        /// <returns>
        /// msg无意义
        /// </returns>
        public static WnjkdddlResponse ColseSystem(string applicationid, string userid, string loginid, string macaddress, string ip, string captcha)
        {

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<data>");
                sb.Append("<applicationid>" + SecurityElement.Escape(applicationid) + "</applicationid>");//应用编码
                sb.Append("<userid>" + SecurityElement.Escape(userid) + "</userid>");//操作享的his ID
                sb.Append("<loginid>" + SecurityElement.Escape(loginid) + "</loginid>");//登陆用户ID 操作员的卫监委ID
                sb.Append("<macaddress>" + SecurityElement.Escape(macaddress) + "</macaddress>");//登陆者物理地址
                sb.Append("<ip>" + SecurityElement.Escape(ip) + "</ip>");//计算机盘ip
                sb.Append("<captcha>" + SecurityElement.Escape(captcha) + "</captcha>");//验证码 32位 uniqueid  操作员的卫键委ID+时间（YYYYMMDD ） +应用编码
                sb.Append("</data>");

                service = GetServiceInstant();
                // Logged before the call, as in VerifyLogin. This request also carries the
                // operator's HIS id and the ip.
                Medical.Common.Data.LogHelper.Info("ColseSystem：" + sb.ToString());
                SystemColsedResponse response = service.SystemColsed(new SystemColsed() { inputdata = sb.ToString() });
                return DESerializer<WnjkdddlResponse>(response.SystemColsedResult);
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /// <summary>
        /// 单例模式链接服务
        /// </summary>
        private static SSOWebServiceSoapService GetServiceInstant()
        {
            // Only the first call reads XT_DJDLWSURL. Later calls reuse the client with the URL it
            // got then, even if the parameter has since changed.
            if (service == null)
            {
                service = new SSOWebServiceSoapService();
                service.Url = SystemUtil.GetSystemParameter("XT_DJDLWSURL");
            }
            return service;
        }

        /// <summary>
        /// XML转换成Model 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="strXML"></param>
        /// <returns></returns>
        private static T DESerializer<T>(string strXML) where T : class
        {
            try
            {
                // Removes an XML declaration so the string parses through a StringReader. For
                // example, "<?xml version=\"1.0\"?><output>…" becomes "<output>…". The lazy match
                // stops at the first '>'.
                strXML = Regex.Replace(strXML, @"<\?xml*.*?>", "", RegexOptions.IgnoreCase);
                using (StringReader sr = new StringReader(strXML))
                {
                    XmlSerializer xmldes = new XmlSerializer(typeof(T));
                    // The reply root must be <output>, which matches the XmlRoot on
                    // WnjkdddlResponse. Any other root makes Deserialize throw, and that exception
                    // is wrapped below.
                    return xmldes.Deserialize(sr) as T;
                }
            }
            catch (Exception ex)
            {
                // Every failure is wrapped here with the original as the inner exception. This
                // includes a null strXML, because Regex.Replace rejects null input.
                throw new Exception("将XML转换成实体对象异常", ex);
            }
        }


    }
    /// <summary>
    /// 接口返回数据
    /// </summary>
    [XmlRoot("output")]
    public class WnjkdddlResponse
    {
        /// <summary>
        ///  结果表示0为成功
        /// </summary>
        public string retcode { get; set; }
        /// <summary>
        /// 出错原因或者是登陆者名
        /// </summary>
        public string msg { get; set; }
    }
}
