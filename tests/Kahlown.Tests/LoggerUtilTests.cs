/*
 * Exercises the helper directly: the e-mail pattern, a real HTTP exchange with a localhost
 * listener that records the posted fields and replies with a chosen status, the partial key's
 * format and repeatability, and appending to the log.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using KahlownUtility;
using Xunit;

namespace Kahlown.Tests
{
    public class LoggerUtilTests
    {
        /// <summary>
        /// Repeats the path LoggerUtil builds for its log, so these tests break if that path
        /// changes.
        /// </summary>
        public static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kahlown.log");

        [Fact]
        public void IsEmailAcceptsOnlyWellFormedAddresses()
        {
            LoggerUtil util = new LoggerUtil();
            Assert.True(util.isEmail("buyer@example.com"));
            Assert.True(util.isEmail("first.last@mail.example.org"));
            // "a@b" has no dot after the @, "a@b." ends in an empty label, "@c.com" has nothing
            // before the @, and the other two contain a space or a second @.
            foreach (string bad in new[] { "abc", "a@b", "a b@c.com", "@c.com", "a@b.", "a@@b.com" })
                Assert.False(util.isEmail(bad), bad);
        }

        /// <summary>
        /// Answers one request with the status and returns the fields it was sent. Parsed by hand:
        /// under Mono, System.Web's HttpUtility swaps the configuration system, and AppSettings then
        /// loses LicenseServerUrl.
        /// </summary>
        private static async Task<NameValueCollection> AnswerOnce(HttpListener listener, string status)
        {
            HttpListenerContext context = await listener.GetContextAsync();
            NameValueCollection fields = new NameValueCollection();
            // Uri.UnescapeDataString leaves '+' as it is, so a posted space would come back as
            // '+', and a pair without '=' throws IndexOutOfRangeException.
            foreach (string pair in new StreamReader(context.Request.InputStream).ReadToEnd().Split('&'))
                fields.Add(pair.Split('=')[0], Uri.UnescapeDataString(pair.Split('=')[1]));
            byte[] body = Encoding.UTF8.GetBytes(status);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
            return fields;
        }

        [Fact]
        public void ActivationSendsInputAndPartialKeyAndReturnsServerStatus()
        {
            LoggerUtil util = new LoggerUtil();
            HttpListener listener = new HttpListener();
            // The request arrives here only when LicenseServerUrl names this port.
            listener.Prefixes.Add("http://localhost:8643/");
            listener.Start();
            try
            {
                // Started before the call, so the listener is already waiting. UploadValues blocks
                // until the reply, so Result is ready at once, and the "2" coming back unchanged
                // shows that the body is passed through as it is.
                Task<NameValueCollection> request = AnswerOnce(listener, "2");
                Assert.Equal("2", util.ActivateProduct("buyer@example.com"));
                Assert.Equal("buyer@example.com", request.Result["email"]);
                Assert.Equal(util.GetPartialKey(), request.Result["partialKey"]);

                request = AnswerOnce(listener, "0");
                Assert.Equal("0", util.ActivateProductByLicenseKey("ABCD-1234"));
                Assert.Equal("ABCD-1234", request.Result["key"]);
                Assert.Equal(util.GetPartialKey(), request.Result["partialKey"]);
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void ActivationThrowsWhenServerIsUnreachable()
        {
            // Nothing is listening now, because the other test closes its listener in finally and
            // tests run one at a time.
            Assert.Throws<WebException>(() => new LoggerUtil().ActivateProduct("buyer@example.com"));
        }

        [Fact]
        public void PartialKeyIsStableInFourGroups()
        {
            LoggerUtil util = new LoggerUtil();
            string key = util.GetPartialKey();
            // Eight hash bytes give sixteen uppercase hex digits, split into four groups of four.
            Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", key);
            Assert.Equal(key, util.GetPartialKey());
        }

        [Fact]
        public void LogExceptionWritesToLogFile()
        {
            // The log is appended to and never cleared here, so the GUID keeps a line from an
            // earlier run from passing the check.
            string message = "disk is full " + Guid.NewGuid();
            new LoggerUtil().LogException(message);
            Assert.Contains(message, File.ReadAllText(LogFile));
        }
    }
}
