/*
 * Exercises HTTPCom's static Get, Post and Put against a local HttpListener, and Post's error path
 * against a port nothing listens on. HttpServer answers the first request with a fixed body and
 * records it as one string of method, path, Authorization header and body. Request waits for that
 * request and returns the string, so each test checks both what HTTPCom returned and what it sent.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using FENRIVIO;
using Xunit;

namespace FENRIVIO.Tests
{
    public class HttpComTests
    {
        [Fact]
        public void GetHandsTheResponseToItsCallback()
        {
            using (HttpServer server = new HttpServer("ready"))
            {
                string sBody = null;
                int iType = 0;
                // The callback gets the response, the type number given to Get (3 here) and a
                // length, and Get is expected to return true when the callback returns true.
                bool bResult = HTTPCom.Get(server.sUrl + "status", 3, "token", (response, nType, nLen) =>
                {
                    sBody = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    iType = nType;
                    return true;
                });
                Assert.True(bResult);
                Assert.Equal("ready", sBody);
                Assert.Equal(3, iType);
                Assert.Equal("GET /status token", server.Request());
            }
        }

        [Fact]
        public void PostSendsTheBodyAndReturnsTheReply()
        {
            using (HttpServer server = new HttpServer("{\"ok\":true}"))
            {
                Assert.Equal("{\"ok\":true}", HTTPCom.Post("{\"code\":\"气密\"}", server.sUrl + "mes", null));
                // No token means no Authorization header, which the server records as an empty
                // field, hence the two spaces after /mes.
                Assert.Equal("POST /mes  {\"code\":\"气密\"}", server.Request());
            }
        }

        [Fact]
        public void PutGoesToTheRestClientsBaseAddress()
        {
            using (HttpServer server = new HttpServer("done"))
            {
                // RestClient sets the base address, with the trailing slash trimmed, and Put's
                // relative path items/1 is expected to resolve against it as /items/1.
                new HTTPCom().RestClient(server.sUrl.TrimEnd('/'));
                string sReply = null;
                Assert.True(HTTPCom.Put("{}", "items/1", 2, "token", (reader, nType, nLen) =>
                {
                    sReply = reader.ReadToEnd();
                    // Returning whether the type is 2 makes Put's true result also show that the
                    // type number reached the callback.
                    return nType == 2;
                }));
                Assert.Equal("done", sReply);
                Assert.Equal("PUT /items/1 token {}", server.Request());
            }
        }

        [Fact]
        public void PostToARefusedConnectionReturnsTheErrorText()
        {
            // Binding to port 0 and stopping at once yields a port with no listener, so the post
            // is refused.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int iPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string sError = HTTPCom.Post("{}", "http://127.0.0.1:" + iPort + "/mes", null);
            Assert.False(string.IsNullOrEmpty(sError));
            // The failure is expected in today's Log/yyyyMMdd.log under the base directory, with
            // the returned text after the error prefix.
            string sLog = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
            Assert.Contains("[ERROR] 发送失败:" + sError, sLog);
        }

        /// <summary>
        /// Answers one request on 127.0.0.1 with a fixed reply and keeps what it was asked.
        /// </summary>
        private sealed class HttpServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly IAsyncResult pending;
            private string sRequest;
            public readonly string sUrl;

            public HttpServer(string sReply)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                sUrl = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
                free.Stop();
                listener.Prefixes.Add(sUrl);
                listener.Start();
                // There is a single BeginGetContext, so only the first request is answered and any
                // later one gets no reply.
                pending = listener.BeginGetContext(result =>
                {
                    HttpListenerContext context = listener.EndGetContext(result);
                    string sBody = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    sRequest = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " "
                        + context.Request.Headers["Authorization"] + " " + sBody;
                    byte[] reply = Encoding.UTF8.GetBytes(sReply);
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }, null);
            }

            public string Request()
            {
                Assert.True(pending.AsyncWaitHandle.WaitOne(5000));
                // A request with no body leaves a trailing space, e.g. "GET /status token ", which
                // TrimEnd removes.
                return sRequest.TrimEnd();
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
