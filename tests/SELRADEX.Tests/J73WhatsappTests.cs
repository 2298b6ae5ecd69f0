/*
 * Checks the WhatsApp helper against an in-process stub gateway and against a closed port. Each
 * test gets its own temporary log folder, which the constructor assigns to Folder.WALogPath before
 * any helper call, and the stub is disposed after the test. The stub records each accepted send
 * with sender, recipient, body and kind, and the tests compare these records in call order.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using SELRADEX.Stubs;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    public class J73WhatsappTests : IDisposable
    {
        private readonly string logDir = Path.Combine(Path.GetTempPath(), "J73-WALog-" + Guid.NewGuid().ToString("N"));
        private readonly WhatsappGateway gateway = new WhatsappGateway();

        public J73WhatsappTests()
        {
            Directory.CreateDirectory(logDir);
            Folder.WALogPath = logDir;
        }

        public void Dispose() => gateway.Dispose();

        [Fact]
        public void J73_Connect_then_SendMessage_and_SendDocument_reach_the_gateway()
        {
            Assert.True(WhatsappHelper.Connect(gateway.Url, "911111111111", "clinic@example.com"));
            Assert.True(WhatsappHelper.SendMessage(gateway.Url, "911111111111", "922222222222", "Report ready & <signed>"));
            Assert.True(WhatsappHelper.SendDocument(gateway.Url, "911111111111", "922222222222", @"C:\reports\r1.pdf"));

            // Text with & and angle brackets must arrive unchanged, and a document is recorded by
            // its path with kind "doc".
            Assert.Equal(new[]
            {
                new WhatsappGateway.Sent("911111111111", "922222222222", "Report ready & <signed>", "msg"),
                new WhatsappGateway.Sent("911111111111", "922222222222", @"C:\reports\r1.pdf", "doc"),
            }, gateway.Accepted);
        }

        [Fact]
        public void J73_SendMessage_from_a_number_that_never_connected_is_refused()
        {
            Assert.True(WhatsappHelper.Connect(gateway.Url, "911111111111", "clinic@example.com"));

            // The sender differs from the connected number, so the gateway refuses it and records
            // nothing.
            Assert.False(WhatsappHelper.SendMessage(gateway.Url, "933333333333", "922222222222", "hello"));
            Assert.Empty(gateway.Accepted);
        }

        [Fact]
        public void J73_unreachable_gateway_gives_false_and_logs_the_exception()
        {
            // Binding to port 0 lets the OS pick a free port; stopping the listener leaves nothing
            // there, so the connection is refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop(); // the port is now closed

            Assert.False(WhatsappHelper.SendMessage("http://127.0.0.1:" + port + "/", "911111111111", "922222222222", "hello"));

            // The failure is logged to WALog-*.log files under the per-test folder set in the
            // constructor.
            string log = string.Concat(Directory.GetFiles(logDir, "WALog-*.log").Select(File.ReadAllText));
            Assert.Contains("refused", log, StringComparison.OrdinalIgnoreCase);
        }
    }
}
