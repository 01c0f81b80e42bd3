// Stand-in for the Apache.NMS.ActiveMQ connection (public package, not available here): only the ExceptionListener event.
using System;

namespace Apache.NMS.ActiveMQ
{
    /// <summary>The broker connection of a Consumer; raises ExceptionListener when the connection is lost.</summary>
    public class Connection
    {
        public event Action<Exception> ExceptionListener;

        internal void RaiseException(Exception exception)
        {
            ExceptionListener?.Invoke(exception);
        }
    }
}
