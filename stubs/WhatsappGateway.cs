// Stand-in for the outside WhatsApp gateway that SELRADEX.Utils.WhatsappHelper posts to.
// A small HTTP server on 127.0.0.1 that speaks the same <Request>/<Response> XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SELRADEX.Stubs
{
    public sealed class WhatsappGateway : IDisposable
    {
        public sealed record Sent(string Sender, string Receiver, string Content, string Type);

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> authkeys = new Dictionary<string, string>();
        private readonly HashSet<string> loggedIn = new HashSet<string>();
        private readonly List<Sent> sent = new List<Sent>();
        private readonly object gate = new object();
        private readonly Task loop;

        public string Url { get; }

        public WhatsappGateway()
        {
            // Ask the OS for a free loopback port, then listen on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            loop = Task.Run(Serve);
        }

        /// <summary>What the gateway accepted for sending, in order.</summary>
        public IReadOnlyList<Sent> Accepted { get { lock (gate) return sent.ToArray(); } }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); }
                catch (Exception) { return; } // listener stopped
                try
                {
                    string body;
                    using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    XElement answer;
                    try { answer = Handle(XElement.Parse(body)); }
                    catch (Exception ex) { answer = Message("Bad request: " + ex.Message); }
                    byte[] data = Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting));
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.ContentLength64 = data.Length;
                    ctx.Response.OutputStream.Write(data, 0, data.Length);
                }
                catch (Exception) { /* client went away */ }
                finally { try { ctx.Response.Close(); } catch (Exception) { } }
            }
        }

        private XElement Handle(XElement request)
        {
            string type = (string)request.Element("contenttype");
            string tsn = (string)request.Element("tsn");
            string num = (string)request.Element("num");
            lock (gate)
            {
                switch (type)
                {
                    case "signup":
                        if (string.IsNullOrEmpty(num)) return Message("Number is required.");
                        if (!authkeys.TryGetValue(num, out var key))
                            authkeys[num] = key = Guid.NewGuid().ToString("N");
                        return new XElement("Response", new XElement("Authkey", key));
                    case "login":
                        string token = (string)request.Element("apitoken");
                        if (num == null || !authkeys.TryGetValue(num, out var kept) || kept != token)
                            return Message("Login Failed.");
                        loggedIn.Add(num);
                        return Message("Login Succeeded.");
                    case "chkwalogin":
                        return Message(loggedIn.Count > 0 ? "WhatsApp Is Logged In" : "WhatsApp Is Not Logged In");
                    case "msg":
                    case "doc":
                        if (tsn == null || !loggedIn.Contains(tsn)) return Message("Sender is not logged in.");
                        sent.Add(new Sent(tsn, num, (string)request.Element("content"), type));
                        return Message("Sent Successfully.");
                    default:
                        return Message("Unknown contenttype.");
                }
            }
        }

        private static XElement Message(string text) => new XElement("Response", new XElement("message", text));

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
            try { loop.Wait(TimeSpan.FromSeconds(5)); } catch (AggregateException) { }
        }
    }
}
