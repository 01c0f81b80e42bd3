// Stand-in for the BelreMex ActiveMQ consumer (the maker's library): only the members the code calls, over STOMP.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using BelreMex.MQ.IThirdPartyMQ;
using BelreMex.MQ.IThirdPartyMQ.Model;

namespace BelreMex.MQ.ActiveMQ
{
    /// <summary>
    /// Connects (and logs in) in the constructor, which throws when the broker cannot be reached or refuses the
    /// login; ListenTopic/ListenQueue subscribe (throwing and closing on failure), set IsStart and then hand each
    /// message to the callback on a reader thread. When the socket drops or the broker sends ERROR, IsStart turns
    /// false and Connection.ExceptionListener is raised.
    /// </summary>
    public class Consumer : IConsumer
    {
        private readonly string _destination;
        private readonly StompSocket _socket;
        private volatile bool _isStart;
        private volatile bool _closing;

        public Consumer(string host, string user, string password, string clientId, string destination)
        {
            _destination = destination;
            Connection = new Apache.NMS.ActiveMQ.Connection();
            _socket = new StompSocket(host, user, password, clientId);
        }

        public Apache.NMS.ActiveMQ.Connection Connection { get; }

        public bool IsStart => _isStart;

        public void ListenTopic(string filter, Func<QueueMessage, bool> onReceive)
        {
            Listen("/topic/" + _destination, filter, onReceive);
        }

        /// <summary>
        /// The code passes a plain name as the filter (print_&lt;rent&gt;_&lt;mac&gt;); it becomes the JMS selector
        /// "filter = '&lt;name&gt;'", so a publisher targets one listener by setting message property (STOMP header)
        /// filter:&lt;name&gt;.
        /// </summary>
        public void ListenQueue(string filter, Func<QueueMessage, bool> onReceive)
        {
            Listen("/queue/" + _destination, filter, onReceive);
        }

        public void CloseConnection()
        {
            _closing = true;
            bool wasStarted = _isStart;
            _isStart = false;
            try
            {
                if (wasStarted)
                {
                    _socket.Write("DISCONNECT", new Dictionary<string, string>(), null);
                }
            }
            finally
            {
                _socket.Close();
            }
        }

        /// <summary>Subscribes and waits for the broker's receipt (an ERROR, e.g. a bad selector, throws here).</summary>
        private void Listen(string destination, string filter, Func<QueueMessage, bool> onReceive)
        {
            var headers = new Dictionary<string, string> { { "destination", destination }, { "id", "1" }, { "receipt", "subscribed" } };
            if (!string.IsNullOrEmpty(filter))
            {
                headers["selector"] = "filter = '" + filter.Replace("'", "''") + "'";
            }
            try
            {
                _socket.Write("SUBSCRIBE", headers, null);
                while (!Pump(onReceive))
                {
                }
            }
            catch
            {
                _socket.Close();
                throw;
            }
            _isStart = true;
            var reader = new Thread(() => ReadLoop(onReceive));
            reader.IsBackground = true;
            reader.Start();
        }

        private void ReadLoop(Func<QueueMessage, bool> onReceive)
        {
            try
            {
                while (true)
                {
                    Pump(onReceive);
                }
            }
            catch (Exception e)
            {
                _isStart = false;
                if (!_closing)
                {
                    _socket.Close();
                    Connection.RaiseException(e);
                }
            }
        }

        /// <summary>Reads one frame: hands a MESSAGE to the callback, returns true for a RECEIPT, throws otherwise.</summary>
        private bool Pump(Func<QueueMessage, bool> onReceive)
        {
            StompFrame frame = _socket.Read();
            if (frame != null && frame.Command == "MESSAGE")
            {
                try
                {
                    onReceive(new QueueMessage { Msg = frame.Body });
                }
                catch (Exception e)
                {
                    Trace.WriteLine("MQ callback failed: " + e);
                }
                return false;
            }
            if (frame != null && frame.Command == "RECEIPT")
            {
                return true;
            }
            throw StompSocket.Error(frame);
        }
    }
}
