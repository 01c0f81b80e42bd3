// Stand-in helper for tests of the BelreMex ActiveMQ consumer: sends one message over STOMP (the server's role).
using System.Collections.Generic;

namespace BelreMex.MQ.ActiveMQ
{
    public static class StompTestPublisher
    {
        /// <summary>
        /// Sends body as a text message to "/topic/name" or "/queue/name" and returns after the broker's receipt;
        /// headers become message properties (e.g. "filter" for ListenQueue).
        /// </summary>
        public static void Publish(string host, string destination, string body, IDictionary<string, string> headers)
        {
            var socket = new StompSocket(host, null, null, null);
            try
            {
                var send = new Dictionary<string, string>(headers ?? new Dictionary<string, string>());
                send["destination"] = destination;
                send["receipt"] = "sent";
                socket.Write("SEND", send, body);
                StompFrame reply = socket.Read();
                if (reply == null || reply.Command != "RECEIPT")
                {
                    throw StompSocket.Error(reply);
                }
            }
            finally
            {
                socket.Close();
            }
        }
    }
}
