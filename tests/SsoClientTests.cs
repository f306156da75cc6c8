/*
 * Calls the WNJK single-sign-on client directly, without any window. Each check reads the return
 * code, "0" for accepted and "AE" for refused, and the request can be seen in the services log.
 */
using Medical.Resident.Main.manager;
using Xunit;

namespace Medical.Resident.Tests
{
    /// <summary>The WNJK single-sign-on client against the services stand-in, at the URL the database names.</summary>
    public class SsoClientTests
    {
        [Fact]
        public void VerifyLogin_accepts_a_known_login_id_and_refuses_an_unknown_one()
        {
            // Both calls use the same application id and address string; only the login id and
            // captcha differ.
            WnjkdddlResponse ok = WnjkdddlHandler.VerifyLogin("1004803", "WJW001", "00-11-22-33-44-55", "WJW001202612131004803");
            WnjkdddlResponse refused = WnjkdddlHandler.VerifyLogin("1004803", "NOBODY", "00-11-22-33-44-55", "NOBODY202612131004803");

            Assert.Equal("0", ok.retcode);
            Assert.Equal("AE", refused.retcode);
            Assert.False(string.IsNullOrEmpty(refused.msg));
            Assert.Contains("<loginid>NOBODY</loginid>", Db.ServicesLog());
            Assert.Contains("/wnjk/ws", Db.ServicesLog());
        }

        [Fact]
        public void ColseSystem_reports_the_exit_and_refuses_an_empty_captcha()
        {
            Assert.Equal("0", WnjkdddlHandler.ColseSystem("1004803", "1001", "WJW001", "00-11", "127.0.0.1", "WJW001202612131004803").retcode);
            // An empty captcha is refused, even with a known login id.
            Assert.Equal("AE", WnjkdddlHandler.ColseSystem("1004803", "1001", "WJW001", "00-11", "127.0.0.1", "").retcode);
        }
    }
}
