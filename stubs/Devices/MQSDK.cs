// Stand-in for the integration platform's MQ SDK (医惠 message queue client), which the program reaches only by type
// name through MainHandler.InvokeMQSDK("Medical.Resident.Main.MQSDKHander", ...). There is no queue here: each message
// is recorded in the program's log and answered with a message id, as the SDK's send calls answer.
using System;
using System.Threading;
using Medical.Common.Data;

namespace Medical.Resident.Main
{
    /// <summary>Stand-in: MQ SDK client (JCmessage = exam, JYmessage = lab critical-value confirmations).</summary>
    public class MQSDKHander
    {
        private static int sequence;

        public string JCmessage(string xml)
        {
            return Send("JCmessage", xml);
        }

        public string JYmessage(string xml)
        {
            return Send("JYmessage", xml);
        }

        private static string Send(string queue, string xml)
        {
            string id = "MQ" + DateTime.Now.ToString("yyyyMMddHHmmss") + Interlocked.Increment(ref sequence).ToString("D4");
            LogHelper.Info("MQ SDK stand-in: " + queue + " message " + id + " (" + (xml ?? "").Length + " chars): " + xml);
            return id;
        }
    }
}
