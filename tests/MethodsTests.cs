using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace ValnoRen.Tests
{
    public class MethodsTests
    {
        private readonly Methods methods = new Methods();

        [Fact]
        public void LogFileIsTheAppendersFullPathAndHoldsLoggedErrors()
        {
            string path = methods.GetLogFileName();
            Assert.Equal(Path.Combine(AppContext.BaseDirectory, "logs", "ValnoRen.log"), path);

            // The log's length is recorded before the failing call, so the read below sees only
            // what that call appended.
            long before = new FileInfo(path).Length;
            Assert.Equal("", methods.GetHostName(null));
            // FileShare.ReadWrite lets the test read the file even if the logger still holds it
            // open for writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                stream.Seek(before, SeekOrigin.Begin);
                string text = reader.ReadToEnd();
                Assert.Contains("ERROR ValnoRen.Methods", text);
                Assert.Contains("System.ArgumentNullException", text);
            }
        }

        [Fact]
        public void GetHostNameResolvesOrGivesEmpty()
        {
            Assert.Equal("localhost", methods.GetHostName("localhost"));
            Assert.Equal("", methods.GetHostName(null));
            // The .invalid domain is reserved and never resolves, so the method is expected to
            // return an empty string rather than throw.
            Assert.Equal("", methods.GetHostName("no-such-host.invalid"));
        }

        [Fact]
        public void GetIpAddressListWritesOneLinePerAddress()
        {
            string list = methods.GetIpAddressList("localhost");
            Assert.EndsWith("\n", list);
            // Trimming the final newline first keeps Split from adding an empty last element; the
            // lines after the two headers each hold one address.
            string[] lines = list.TrimEnd('\n').Split('\n');
            Assert.Equal("Host name : localhost", lines[0]);
            Assert.Equal("IP address List : ", lines[1]);
            Assert.Contains("127.0.0.1", lines.Skip(2));
            Assert.Equal("", methods.GetIpAddressList("no-such-host.invalid"));
        }

        [Fact]
        public void GetIpAddressListHtmlFormatUsesBreaks()
        {
            string list = methods.GetIpAddressListHtmlFormat("localhost");
            Assert.DoesNotContain("\n", list);
            Assert.StartsWith("Host name : localhost<br />IP address List : <br />", list);
            Assert.Contains("<br />127.0.0.1<br />", list);
            Assert.EndsWith("<br />", list);
        }

        [Fact]
        public void GetConfigGenMatchesKeyInAnyCase()
        {
            Assert.Equal("Development", methods.getConfigGen("ENVIRONMENT"));
            Assert.Null(methods.getConfigGen("Missing"));
            Assert.Null(methods.getConfigGen(null));

            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                Assert.Equal("Development", methods.getConfigGen("ENVIRONMENT"));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
