/*
 * Tests LoginAuth against a local Python stub of the DDNS service, and Encrypt's round trip. The
 * constructor starts the stub, takes the first line it prints as a port and makes it the default
 * web proxy, so service requests reach that stub; Dispose stops it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Dralelor;
using Xunit;

namespace DDNSClient.Tests {
    // Each test gets its own stubs/dnsever.py, so updates of one test don't show in another.
    public class LoginAuthTests : IDisposable {
        private readonly Process stub;

        public LoginAuthTests() {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "dnsever.py");
            stub = Process.Start(new ProcessStartInfo("python3", "\"" + Path.GetFullPath(script) + "\" 0") {
                UseShellExecute = false, RedirectStandardOutput = true
            });
            // ReadLine blocks until the stub prints its first line, which is used as the port.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + stub.StandardOutput.ReadLine());
        }

        public void Dispose() {
            stub.Kill();
            // Waiting for exit makes sure the stub is gone before the next test starts its own.
            stub.WaitForExit();
        }

        [Fact]
        public void LoginGivesTheHostsOrTheServiceCode() {
            LoginAuth auth = new LoginAuth();
            Assert.True(auth.IsValidate("lorvo", "ddns-1234"));
            Assert.Equal("700", auth.Code);
            Assert.Equal(new[] { "home.lorvo.kr", "nas.lorvo.kr" }, auth.m_Hname);
            Assert.Equal(new[] { "OK", "OK" }, auth.m_Status);
            Assert.Equal(new[] { "192.0.2.10", "198.51.100.20" }, auth.m_Ipaddr);

            // The same instance is reused, so Code holds the result of the latest IsValidate call.
            Assert.False(auth.IsValidate("lorvo", "wrong"));
            Assert.Equal("103", auth.Code);
            Assert.False(auth.IsValidate("", "ddns-1234"));
            Assert.Equal("101", auth.Code);
        }

        [Fact]
        public void UpdatePointsTheHostsAtTheCallerAndAFailureAfterASuccessIsFalse() {
            LoginAuth auth = new LoginAuth();
            List<string> hosts = new List<string> { "home.lorvo.kr", "nas.lorvo.kr" };
            Assert.True(auth.updateIP("lorvo", "ddns-1234", hosts, LoginAuth.Client_IP));
            Assert.Equal(hosts, auth.m_Uhname);
            Assert.Equal(new[] { "720", "720" }, auth.m_Uhcode);
            // Logging in again refills m_Ipaddr, showing both hosts now hold the address sent as
            // Client_IP.
            Assert.True(auth.IsValidate("lorvo", "ddns-1234"));
            Assert.Equal(new[] { "127.0.0.1", "127.0.0.1" }, auth.m_Ipaddr);

            // m_Uhcode holds only this call's host, and the call is false even though the previous
            // update succeeded.
            Assert.False(auth.updateIP("lorvo", "ddns-1234", new List<string> { "other.example.kr" }, LoginAuth.Client_IP));
            Assert.Equal("702", auth.m_ucode);
            Assert.Equal(new[] { "304" }, auth.m_Uhcode);
        }

        [Fact]
        public void ClientIPAndInternetCheckingGoThroughTheService() {
            Assert.Equal("127.0.0.1", LoginAuth.Client_IP);
            Assert.True(LoginAuth.InternetChecking());

            // Binding port 0 gets a free port; stopping the listener leaves nothing listening
            // there, so the proxy cannot be reached and InternetChecking must return false.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            Assert.False(LoginAuth.InternetChecking());
        }

        [Fact]
        public void TheSavedAuthCodeIsEncryptedAndComesBack() {
            // The empty code is included: its protected form is still a non-empty Base64 text that
            // decrypts back to empty.
            foreach (string code in new[] { "ddns-1234", "" }) {
                string saved = Encrypt.Encryption(code);
                Assert.NotEqual(code, saved);
                Assert.Equal(code, Encrypt.Decryption(saved));
                Assert.Equal(code, Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser)));
            }
        }
    }
}
