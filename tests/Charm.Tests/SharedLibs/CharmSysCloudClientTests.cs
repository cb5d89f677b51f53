/*
 * Tests CharmSysCloudClient against an HttpListener on a free loopback port. Each test queues
 * replies as a status code and a JSON body. Serve answers every request with the next queued
 * reply, or with 404 and an empty object when none is left, and records the request so the test
 * can check its method, path and headers afterwards. Within bounds each call by the ten second
 * timeout, so a call that never ends fails the test instead of hanging it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Client.ClientConfig;
using Xunit;

namespace Charm.Tests.SharedLibs
{
    public class CharmSysCloudClientTests : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        private readonly HttpListener _listener = new HttpListener();
        private readonly ConcurrentQueue<Tuple<int, string>> _replies = new ConcurrentQueue<Tuple<int, string>>();
        private readonly ConcurrentQueue<HttpListenerRequest> _requests = new ConcurrentQueue<HttpListenerRequest>();
        private readonly string _url;
        private readonly Guid _computerGuid = Guid.NewGuid();

        public CharmSysCloudClientTests()
        {
            // Listening on port 0 makes the system pick a free port. The probe is stopped so the
            // HttpListener can take that port, which another process could claim in between.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _url = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(_url);
            _listener.Start();
            // Serve runs on the thread pool and is not awaited; it ends when Dispose closes the
            // listener.
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // Once the listener is closed, GetContextAsync throws and the loop returns.
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                _requests.Enqueue(context.Request);
                // Replies are used in order, one per request: two queued replies answer the first
                // two requests, and a third request gets 404.
                var reply = _replies.TryDequeue(out var r) ? r : Tuple.Create(404, "{}");
                var body = Encoding.UTF8.GetBytes(reply.Item2);
                context.Response.StatusCode = reply.Item1;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                // Closing the response sends it to the client.
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();

        /// <summary>
        /// Each of these values shows up as a request header or in the path checked by the tests
        /// below.
        /// </summary>
        private CharmSysCloudClient Client() => new CharmSysCloudClient(new StaticConfigProvider
        {
            Config = new CharmSysCloudClientConfig
            {
                Url = _url,
                ApiKey = "api-key-1",
                Secret = "secret-1",
                ComputerGuid = _computerGuid.ToString(),
                ComputerId = "POS-1",
                IsServer = true
            }
        });

        private static async Task<T> Within<T>(Task<T> task)
        {
            // WhenAny returns whichever task ends first, so Assert.Same fails if the delay wins.
            // Awaiting the task afterwards gives its result or rethrows its error.
            Assert.Same(task, await Task.WhenAny(task, Task.Delay(Timeout)));
            return await task;
        }

        [Fact]
        public async Task PriceListRevisionIsFetchedWithTheStoresKeys()
        {
            var priceListGid = Guid.NewGuid();
            _replies.Enqueue(Tuple.Create(200, "{\"PriceListGid\":\"" + priceListGid + "\",\"PriceListRev\":7,\"PriceListRevTime\":\"rev-7\"}"));

            var summary = await Within(Client().StoreData.Pulling.PriceList.Rev());

            Assert.Equal(priceListGid, summary.PriceListGid);
            Assert.Equal(7, summary.PriceListRev);
            Assert.Equal("rev-7", summary.PriceListRevTime);
            var request = _requests.Single();
            Assert.Equal("GET", request.HttpMethod);
            Assert.Equal("/storeapi/v2/pulling/priceList/rev", request.Url.AbsolutePath);
            Assert.Equal("api-key-1", request.Headers["X-APIKey"]);
            Assert.Equal(_computerGuid.ToString(), request.Headers["X-ComputerGuid"]);
            Assert.Equal("secret-1", request.Headers["X-Secret"]);
            Assert.Equal("POS-1", request.Headers["X-ComputerId"]);
        }

        [Fact]
        public async Task ErrorReplyFailsTheCall()
        {
            _replies.Enqueue(Tuple.Create(500, "{\"Message\":\"An error has occurred.\"}"));

            var call = Client().GetRealm();
            // WhenAny does not throw for a failed task, so finishing in time is checked apart from
            // the error.
            Assert.Same(call, await Task.WhenAny(call, Task.Delay(Timeout)));

            var error = await Assert.ThrowsAsync<HttpRequestException>(() => call);
            Assert.Contains("500", error.Message);
            Assert.Equal("/storeapi/v2/realm", _requests.Single().Url.AbsolutePath);
        }

        [Fact]
        public async Task ProductListIsKeptInMemoryBetweenCalls()
        {
            _replies.Enqueue(Tuple.Create(200, "[{\"Gid\":\"" + Guid.NewGuid() + "\"}]"));
            _replies.Enqueue(Tuple.Create(200, "[]"));
            var storeData = Client().StoreData;

            var first = await Within(storeData.GetAllProducts());
            var second = await Within(storeData.GetAllProducts());

            Assert.Single(first);
            // The second reply stays queued: only one request reaches the server, and the second
            // call returns the same list object.
            Assert.Same(first, second);
            Assert.Equal("/storeapi/productdata/getallproducts/api-key-1", _requests.Single().Url.AbsolutePath);
        }
    }
}
