// Stand-in for the BelreMex message-queue client interface (the maker's library): only the members the code calls.
using System;
using BelreMex.MQ.IThirdPartyMQ.Model;

namespace BelreMex.MQ.IThirdPartyMQ
{
    /// <summary>One broker connection with one subscription.</summary>
    public interface IConsumer
    {
        /// <summary>True from a successful connect until the connection is closed or lost.</summary>
        bool IsStart { get; }

        /// <summary>Subscribes to the topic named by the consumer's destination; "" = no filter.</summary>
        void ListenTopic(string filter, Func<QueueMessage, bool> onReceive);

        /// <summary>Consumes the queue named by the consumer's destination, only messages matching the filter.</summary>
        void ListenQueue(string filter, Func<QueueMessage, bool> onReceive);

        void CloseConnection();
    }
}

namespace BelreMex.MQ.IThirdPartyMQ.Model
{
    /// <summary>One received message; Msg is its UTF-8 body.</summary>
    public class QueueMessage
    {
        public string Msg { get; set; }
    }
}
