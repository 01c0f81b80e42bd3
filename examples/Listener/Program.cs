using System;
using System.Threading;
using JalnoVan;

namespace Listener
{
    /// <summary>
    /// Example host of the JalnoVan listeners (the program has none): starts the remote-print or the payment listener
    /// from its JSON and writes each OnReceiveEvent string to the console until stopped (Ctrl+C).
    ///   Listener.exe print {"r":"MQ==","h":"tcp://127.0.0.1:61616","u":"","p":"","m":"1","macs":""}
    ///   Listener.exe payment {"r":"MQ==","topic_name":"payment_1","clinet_id":"c1","host":"tcp://127.0.0.1:61616","voice_account_remind":"1"}
    /// </summary>
    public static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "print" && args[0] != "payment"))
            {
                Console.WriteLine("Listener.exe print|payment <json>");
                return;
            }
            if (args[0] == "print")
            {
                RemotePrinter printer = new RemotePrinter();
                printer.OnReceiveEvent += Console.WriteLine;
                Console.WriteLine(printer.PrintListen(args[1]));
            }
            else
            {
                PaymentNotification payment = new PaymentNotification();
                payment.OnReceiveEvent += Console.WriteLine;
                Console.WriteLine(payment.Listen(args[1]));
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
