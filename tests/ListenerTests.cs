/*
 * Runs the print and payment listeners against a live message broker and checks what they raise
 * through OnReceiveEvent. Each test subscribes an event handler that feeds a BlockingCollection,
 * publishes with StompTestPublisher, then polls that collection with WaitFor or polls state with
 * WaitUntil until a deadline. Print listeners are named "print_" + rent id + "_" + the first MAC
 * address, and queue messages carry that name in a "filter" header. The reconnect test stops and
 * restarts the broker service itself, and the last test checks HttpHelper against a one-shot local
 * HttpListener.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BelreMex.MQ.ActiveMQ;
using Client.BELROBEX.Cmd;
using JalnoVan;
using Newtonsoft.Json.Linq;
using Stimulsoft.Report;
using Xunit;

namespace BarCode.Tests
{
    /// <summary>
    /// The JalnoVan listeners against the running ActiveMQ broker (STOMP on 127.0.0.1:61613): payment notification,
    /// remote print on the print queue, reconnect after the broker drops, malformed messages.
    /// </summary>
    public class ListenerTests
    {
        /// <summary>
        /// Broker address passed both to the listeners' settings and to every Publish call.
        /// </summary>
        private const string Host = "tcp://127.0.0.1:61616";

        /// <summary>
        /// Subscribes events.Add before PrintListen runs, so anything raised while the connection
        /// is made is captured too. The rent id goes in as Base64 of its UTF-8 digits, the mode as
        /// text, and user, password and macs as empty strings. Each call adds one more handler to
        /// the same printer.
        /// </summary>
        private static string Listen(RemotePrinter printer, int rentId, int mode, BlockingCollection<string> events)
        {
            printer.OnReceiveEvent += events.Add;
            return printer.PrintListen(new JObject
            {
                ["r"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(rentId.ToString())),
                ["h"] = Host,
                ["u"] = "",
                ["p"] = "",
                ["m"] = mode.ToString(),
                ["macs"] = ""
            }.ToString());
        }

        /// <summary>The first item that matches within the time, else null.</summary>
        private static string WaitFor(BlockingCollection<string> items, Func<string, bool> match, int seconds = 15)
        {
            // Items that don't match are taken and dropped, so a later WaitFor on the same
            // collection never sees them.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            string item;
            // The remaining time is worked out again on each pass, and Math.Max keeps it at zero
            // or above, because TryTake rejects negative timeouts other than -1 ms. At the
            // deadline TryTake returns false at once and the method gives null.
            while (items.TryTake(out item, TimeSpan.FromMilliseconds(Math.Max(0, (end - DateTime.Now).TotalMilliseconds))))
            {
                if (match(item))
                {
                    return item;
                }
            }
            return null;
        }

        private static bool WaitUntil(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Polls every 200 ms. The condition is checked once more after the loop, so the result
            // is its state when the wait ends.
            while (!condition() && DateTime.Now < end)
            {
                Thread.Sleep(200);
            }
            return condition();
        }

        private static void Publish(string destination, string body, string filter = null)
        {
            // A filter adds a single "filter" header. With no filter the message goes out with no
            // extra headers.
            StompTestPublisher.Publish(Host, destination, body, filter == null ? null : new Dictionary<string, string> { { "filter", filter } });
        }

        [Fact]
        public void APaymentMessageOnTheTopicGivesItsDisplayAndSpeechText()
        {
            // A fresh 32-character Guid suffix gives each run its own topic, which is also used as
            // the client id.
            string topic = "payment_" + Guid.NewGuid().ToString("N");
            var events = new BlockingCollection<string>();
            PaymentNotification payment = new PaymentNotification();
            payment.OnReceiveEvent += events.Add;
            string settings = new JObject
            {
                ["r"] = "MQ==",
                ["topic_name"] = topic,
                ["clinet_id"] = topic,
                ["host"] = Host,
                ["user_name"] = "",
                ["password"] = "",
                ["voice_account_remind"] = "1",
                ["speech_domain"] = "speech.local"
            }.ToString();
            Assert.Equal(topic, payment.Listen(settings));
            try
            {
                Publish("/topic/" + topic, "{\"doc_type\":\"SS\",\"doc_docno\":\"SS20240012\",\"money\":\"1280.00\",\"cust_name\":\"城东汽修厂\",\"chain_name\":\"星河汽配总店\"}");
                string nl = Environment.NewLine;
                // The expected text has three parts joined by "&_&": the display text, the speech
                // text and the speech_domain setting. For doc_docno "SS20240012" the display shows
                // "0012" and the speech spells it "0,0,1,2".
                Assert.Equal("星河汽配总店" + nl + nl + " 销售单0012 1280.00" + nl + nl + " 客户：城东汽修厂"
                    + "&_&城东汽修厂在星河汽配总店 销售单0,0,1,2,支付成功。到账金额1280.00&_&speech.local", WaitFor(events, e => true));
                // stopped, the listener subscribes again
                payment.StopListen();
                // Listening again after StopListen must return the topic and deliver the next
                // message.
                Assert.Equal(topic, payment.Listen(settings));
                Publish("/topic/" + topic, "{\"doc_type\":\"AP\",\"money\":\"已到账\"}");
                Assert.Contains("收款码牌", WaitFor(events, e => true));
            }
            finally
            {
                payment.StopListen();
            }
        }

        [Fact]
        public void APrintMessageForThisHostPrintsItsLabelsAndOneForAnotherHostIsNotTaken()
        {
            // With rent id 1 the queue filter becomes "print_1_" plus this machine's MAC address.
            string name = "print_1_" + new MacHelper().GetFirstMacAddress();
            string otherHost = "print_1_00-00-5E-00-53-01";
            string code = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var events = new BlockingCollection<string>();
            Assert.Equal("远程主机打印连接创建成功->" + name, Listen(new RemotePrinter(), 1, 1, events));

            string data = new JObject
            {
                ["RentId"] = 1, ["ChainId"] = 101, ["UserId"] = 1, ["RdlcId"] = BillTests.LabelTemplate(), ["ZenberexId"] = 48121,
                ["XmlDatas"] = BillTests.LabelXml(code, 2, "B2002", 1)
            }.ToString();
            // The copy for the other host is sent first. It must stay on the queue while the copy
            // for this host is printed.
            Publish("/queue/print_host_queue", data, otherHost);
            Publish("/queue/print_host_queue", data, name);

            Assert.NotNull(WaitFor(events, e => e.StartsWith("[" + name + "]远程主机接收-->") && e.Contains(code)));
            // Waits until the last report file written by StiReport contains the code. A file from
            // an earlier run fails the check, because the code is new each run.
            Assert.True(WaitUntil(() => StiReport.LastPrintFile != null && File.ReadAllText(StiReport.LastPrintFile).Contains(code), 15));
            string[] labels = File.ReadAllLines(StiReport.LastPrintFile).Where(l => l.StartsWith("prodcode=")).ToArray();
            // Each "prodcode=" line is split on tabs and the prefix is cut from its first field,
            // so "prodcode=T1a2b3c4d\t…" gives "T1a2b3c4d". The code must come twice, then
            // "B2002".
            Assert.Equal(new[] { code, code, "B2002" }, labels.Select(l => l.Split('\t')[0].Substring("prodcode=".Length)));

            var left = new BlockingCollection<string>();
            Consumer other = new Consumer(Host, "", "", "other-" + code, "print_host_queue");
            // A second consumer that selects on otherHost proves the first message was left for
            // it. Its handler returns true for each message.
            other.ListenQueue(otherHost, m =>
            {
                left.Add(m.Msg);
                return true;
            });
            try
            {
                Assert.NotNull(WaitFor(left, m => m.Contains(code), 5));
            }
            finally
            {
                other.CloseConnection();
            }
        }

        [Fact]
        public void AMalformedPrintMessageIsReportedAndTheListenerGoesOn()
        {
            string name = "print_3_" + new MacHelper().GetFirstMacAddress();
            var events = new BlockingCollection<string>();
            Assert.Equal("远程主机打印连接创建成功->" + name, Listen(new RemotePrinter(), 3, 1, events));
            // Guid suffixes keep these bodies unique, so an event from an earlier run cannot
            // match.
            string first = "not json " + Guid.NewGuid().ToString("N");
            string second = "{broken " + Guid.NewGuid().ToString("N");

            Publish("/queue/print_host_queue", first, name);
            Assert.NotNull(WaitFor(events, e => e.StartsWith("[" + name + "]打印失败:")));
            Publish("/queue/print_host_queue", second, name);
            // The second message has to be received after the first failed, which shows the
            // subscription survived the error.
            Assert.NotNull(WaitFor(events, e => e == "[" + name + "]远程主机接收-->" + second));
        }

        private static void Broker(string command)
        {
            // Output is read to the end before WaitForExit, so a full output pipe cannot block the
            // child process. UseShellExecute has to be false for the redirect.
            using (Process service = Process.Start(new ProcessStartInfo("service", "activemq " + command) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                service.StandardOutput.ReadToEnd();
                service.WaitForExit();
            }
        }

        private static bool BrokerUp()
        {
            try
            {
                // A successful TCP connect to the STOMP port counts as up, and the client is
                // disposed at once.
                using (new TcpClient("127.0.0.1", 61613))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void ADroppedBrokerConnectionIsReportedAndReconnected()
        {
            string name = "print_2_" + new MacHelper().GetFirstMacAddress();
            var events = new BlockingCollection<string>();
            RemotePrinter printer = new RemotePrinter();
            Assert.Equal("远程主机打印连接创建成功->" + name, Listen(printer, 2, 2, events));
            try
            {
                Broker("stop");
                // The listener's entry in the static cons map must show IsStart false within 30 s
                // of the broker stopping.
                Assert.True(WaitUntil(() => !RemotePrinter.cons[name].IsStart, 30));
                printer.ShowConnections();
                // ShowConnections reports each connection through the event. After the drop it
                // must show the abnormal status with connection count 1.
                Assert.NotNull(WaitFor(events, e => e.StartsWith("订阅头:" + name + ",状态:异常,连接次数:1,"), 5));
            }
            finally
            {
                // The broker is restarted in finally, so later tests still have it even if an
                // assertion above fails. The result of BrokerUp is not checked here.
                Broker("start");
                WaitUntil(BrokerUp, 60);
            }
            Assert.True(WaitUntil(() => RemotePrinter.cons[name].IsStart, 60));
            printer.ShowConnections();
            // After reconnecting, the count must have risen to 2.
            Assert.NotNull(WaitFor(events, e => e.StartsWith("订阅头:" + name + ",状态:正常,连接次数:2,"), 5));
            // The message goes to the topic named after the listener, not the print queue, and
            // must arrive on the resubscribed connection.
            Publish("/topic/" + name, "after reconnect");
            Assert.NotNull(WaitFor(events, e => e == "[" + name + "]远程主机接收-->after reconnect"));
        }

        [Fact]
        public void HttpGetGivesTheBodyOrEmptyText()
        {
            // Binding to port 0 gets a free port from the system. It is released again so that
            // HttpListener can take it.
            TcpListener port = new TcpListener(System.Net.IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            using (System.Net.HttpListener server = new System.Net.HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                // Only one request is served, and it answers with a fixed prefix plus the HTTP
                // method.
                server.BeginGetContext(result =>
                {
                    System.Net.HttpListenerContext context = server.EndGetContext(result);
                    byte[] body = Encoding.UTF8.GetBytes("打印主机:" + context.Request.HttpMethod);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }, null);
                Assert.Equal("打印主机:GET", HttpHelper.GetResponStr(url + "status"));
            }
            // Once the listener is disposed nothing answers on the port, and GetResponStr must
            // give empty text instead of throwing.
            Assert.Equal("", HttpHelper.GetResponStr(url + "status"));
        }
    }
}
