/*
 * These xUnit tests exercise the VtolClientLib client against an in-process loopback TCP server
 * that plays the host, plus one direct parse of a reply. The server side reads a 6-byte header
 * whose first four bytes, read with BitConverter, give the body length; it then reads that many
 * ASCII bytes and answers with a frame in the same layout. The tests check how request fields are
 * laid out, how reply fields come back through the node, that a node freed while another caller
 * waits goes to that caller, that a closed connection fails quickly, and that reply values keep
 * their colons.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using VtolClientLib;
using Xunit;

namespace Charm.Tests.Vtol
{
    public class VtolClientTests
    {
        [Fact]
        public void TransactionIsFramedSentAndItsReplyRead()
        {
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint so the
            // client can connect to it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The fake host returns the body it received so the test can check it after the client
            // has finished.
            var server = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    var header = ReadExactly(stream, 6);
                    var body = Encoding.ASCII.GetString(ReadExactly(stream, BitConverter.ToInt32(header, 0)));
                    // The reply fields are built from the request: the authorization value is "A"
                    // plus the body length, so a 20-character request gives "A20". This proves the
                    // reply belongs to this request.
                    var reply = Encoding.ASCII.GetBytes("{26:ISO8583;27:00;22:A" + body.Length + ";24:77}");
                    var frame = new byte[6 + reply.Length];
                    // Only the first four header bytes carry the length; the last two stay zero,
                    // matching what the reader skips.
                    BitConverter.GetBytes(reply.Length).CopyTo(frame, 0);
                    reply.CopyTo(frame, 6);
                    stream.Write(frame, 0, frame.Length);
                    return body;
                }
            });

            try
            {
                var vtol = new StaticVtolClient();
                vtol.SetParameter(VtolParam.StoreId, "S01");
                vtol.SetParameter(VtolParam.HostIp, "127.0.0.1");
                vtol.SetParameter(VtolParam.HostPort, port);
                vtol.SetParameter(VtolParam.ResponseTimeout, 5000);
                vtol.SetParameter(VtolParam.UseVtolClientFinder, false);
                vtol.SetParameter(VtolParam.UseEncryptedData, false);
                vtol.Init();

                var node = vtol.CreateNode("POS1");
                node.CreateTransaction();
                node.AddField(FieldId.AmountFieldId, "1500");
                node.SendTransaction();

                // The wait is bounded so a client that never sends makes the test fail instead of
                // hanging.
                Assert.True(server.Wait(5000));
                var sent = server.Result;
                Assert.StartsWith("{", sent);
                Assert.EndsWith("}", sent);
                // The body must be braces around id:value pairs separated by semicolons. The store
                // id and node name set above must appear as fields 1 and 2.
                var fields = sent.Trim('{', '}').Split(';');
                Assert.Contains("1:S01", fields);
                Assert.Contains("2:POS1", fields);
                Assert.Contains("12:1500", fields);
                Assert.Equal("00", node.GetField(FieldId.ISOResponseCodeFieldId));
                Assert.Equal("A" + sent.Length, node.GetField(FieldId.AuthorizationCodeFieldId));
                Assert.Equal("77", node.GetField(FieldId.TrxIdFieldId));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void NodeRefusesFieldsBeforeATransactionIsCreated()
        {
            var vtol = new StaticVtolClient();
            vtol.SetParameter(VtolParam.StoreId, "S01");
            vtol.SetParameter(VtolParam.HostIp, "127.0.0.1");
            vtol.SetParameter(VtolParam.UseVtolClientFinder, false);
            vtol.SetParameter(VtolParam.UseEncryptedData, false);
            vtol.Init();
            var node = vtol.CreateNode("POS1");

            // The node exists but CreateTransaction was never called, so adding a field must
            // throw.
            Assert.Throws<VtolClientException>(() => node.AddField(FieldId.AmountFieldId, "1"));
        }

        [Fact]
        public void NodeFreedWhileAnotherWaitsIsHandedToIt()
        {
            var vtol = new DinamicVtolClient();
            vtol.SetParameter(VtolParam.StoreId, "S01");
            vtol.SetParameter(VtolParam.HostIp, "127.0.0.1");
            vtol.SetParameter(VtolParam.UseVtolClientFinder, false);
            vtol.SetParameter(VtolParam.UseEncryptedData, false);
            // With a single node, a second GetNode cannot succeed until the first node is freed.
            // TimeOutObtainNode limits that wait to 5000 ms.
            vtol.SetParameter(VtolParam.TotalNodeNumber, 1);
            vtol.SetParameter(VtolParam.TimeOutObtainNode, 5000);
            vtol.Init();
            try
            {
                var node = vtol.GetNode();
                var freeing = Task.Run(() =>
                {
                    // The delay makes sure the main thread is already blocked in GetNode when the
                    // node is freed.
                    System.Threading.Thread.Sleep(300);
                    vtol.FreeNode(node);
                });

                // Assert.Same requires the waiting caller to get the same instance that was freed,
                // not a new node.
                Assert.Same(node, vtol.GetNode());
                Assert.True(freeing.Wait(5000));
            }
            finally
            {
                vtol.End();
            }
        }

        [Fact]
        public void SendFailsAtOnceWhenTheServerClosesWithoutAReply()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var server = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    // The server reads the whole request and then disposes the connection without
                    // writing a reply.
                    ReadExactly(stream, BitConverter.ToInt32(ReadExactly(stream, 6), 0));
                }
            });

            try
            {
                var vtol = new StaticVtolClient();
                vtol.SetParameter(VtolParam.StoreId, "S01");
                vtol.SetParameter(VtolParam.HostIp, "127.0.0.1");
                vtol.SetParameter(VtolParam.HostPort, port);
                // The response timeout is 20000 ms, but the assertion below allows less than 10000
                // ms. The client therefore has to notice the closed connection rather than wait
                // out the timeout.
                vtol.SetParameter(VtolParam.ResponseTimeout, 20000);
                vtol.SetParameter(VtolParam.UseVtolClientFinder, false);
                vtol.SetParameter(VtolParam.UseEncryptedData, false);
                vtol.Init();
                var node = vtol.CreateNode("POS1");
                node.CreateTransaction();

                var watch = System.Diagnostics.Stopwatch.StartNew();
                var error = Assert.Throws<VtolClientException>(() => node.SendTransaction());
                Assert.True(watch.ElapsedMilliseconds < 10000, error.Message + " after " + watch.ElapsedMilliseconds + " ms");
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void ReplyValueKeepsItsColons()
        {
            // The first value contains colons, so only the first colon in each pair may act as the
            // separator between id and value.
            var reply = new VtolClientTransactionFormat().Parse(Encoding.ASCII.GetBytes("{25:2024-05-01 12:30:05;27:00}"));

            Assert.Equal("2024-05-01 12:30:05", reply.GetField(FieldId.DateTimeFieldId).Val);
            Assert.Equal("00", reply.GetField(FieldId.ISOResponseCodeFieldId).Val);
        }

        /// <summary>
        /// Read may return fewer bytes than requested, so the loop keeps reading until count bytes
        /// have arrived. A return of 0 means the peer closed the connection; throwing then prevents
        /// an endless loop.
        /// </summary>
        private static byte[] ReadExactly(NetworkStream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n == 0) throw new InvalidOperationException("connection closed");
                read += n;
            }
            return buffer;
        }
    }
}
