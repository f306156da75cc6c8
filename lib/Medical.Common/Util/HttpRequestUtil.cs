/*
 * Sends UTF-8 text over HTTP and returns the reply text, and builds SOAP 1.1 calls on top of that.
 * Soap writes the operation element with one child per named parameter, posts it with a quoted
 * SOAPAction made of namespace plus operation, then parses the reply: a Fault throws, otherwise
 * the text of the first result element is returned.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace Medical.Common.Util
{
    /// <summary>外部系统的 HTTP 调用（UTF-8 文本、SOAP 1.1）</summary>
    internal static class HttpRequestUtil
    {
        internal static string Send(string method, string url, string contentType, string body, string soapAction = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            // A 30-second limit applies to opening the request stream and to waiting for the
            // response.
            request.Timeout = 30000;
            // SOAP 1.1 expects the action in double quotes; plain sends add no such header.
            if (soapAction != null)
                request.Headers.Add("SOAPAction", "\"" + soapAction + "\"");
            // With a null body nothing is written, so content type and length stay unset.
            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                request.ContentType = contentType;
                request.ContentLength = data.Length;
                using (Stream s = request.GetRequestStream())
                    s.Write(data, 0, data.Length);
            }
            // Only SOAP calls return the body of an error response as text, so Soap can read a
            // fault sent with a 500 status; every other WebException propagates to the caller.
            try
            {
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null && soapAction != null)
            {
                // SOAP 错误随 500 返回，由 Soap 读出 faultstring
                using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>调用 SOAP 1.1 操作（document/literal，参数按名称），返回应答元素中第一个子元素的文本；SOAP 错误抛出异常</summary>
        internal static string Soap(string url, string ns, string operation, string[] names, object[] values)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
            sb.Append('<').Append(operation).Append(" xmlns=\"").Append(ns).Append("\">");
            for (int i = 0; i < names.Length; i++)
                sb.Append('<').Append(names[i]).Append('>').Append(SecurityElement.Escape(Convert.ToString(values[i]))).Append("</").Append(names[i]).Append('>');
            sb.Append("</").Append(operation).Append("></soap:Body></soap:Envelope>");
            string reply = Send("POST", url, "text/xml; charset=utf-8", sb.ToString(), ns + operation);
            // Body is found by local name whatever its prefix; a reply that is not XML or has no
            // Body throws here.
            XElement body = XDocument.Parse(reply).Root.Elements().First(e => e.Name.LocalName == "Body");
            XElement answer = body.Elements().First();
            if (answer.Name.LocalName == "Fault")
                throw new Exception((string)answer.Elements().FirstOrDefault(e => e.Name.LocalName == "faultstring") ?? "SOAP Fault");
            XElement result = answer.Elements().FirstOrDefault();
            // Only the first child counts, so <AResponse><AResult>ok</AResult></AResponse> gives
            // ok; a response element with no children returns its own text.
            return result == null ? answer.Value : result.Value;
        }
    }
}
