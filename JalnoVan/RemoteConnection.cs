/*
 * Holds one broker Consumer for a print listener and forwards each message body to OnReceivAction.
 * The constructor stores the settings and connects at once; a failed connect retries through a
 * one-shot timer, and a connection exception reconnects from the thread pool. Every reconnect goes
 * through RestConn, which closes the old consumer and calls CreateConn again, and RestCount counts
 * successful connects.
 */
using BelreMex.MQ.ActiveMQ;
using BelreMex.MQ.IThirdPartyMQ;
using System;
using System.Threading;
using XFrame.Data;

namespace JalnoVan
{
	public class RemoteConnection
	{
		public delegate void ReceivDelegate(RemoteConnection sender, string datas);

		private const string queueName = "print_host_queue";

		private const int MaxRetryCount = 5;

		private const int RetryBaseDelayMs = 3000;

		public ReceivDelegate OnReceivAction;

		private string bt;

		private string bu;

		private string bv;

		private string bw;

		private string bx;

		private int _retryCount = 0;

		private IConsumer bz;

		private int ca;

		private int cb;

		public string Filter
		{
			get => bt;
			set => bt = value;
		}

		public string ClientId
		{
			get => bu;
			set => bu = value;
		}

		public string Host
		{
			get => bv;
			set => bv = value;
		}

		private string UserName
		{
			get => bw;
			set => bw = value;
		}

		private string PassWord
		{
			get => bx;
			set => bx = value;
		}

		public IConsumer Conn
		{
			get => bz;
			set => bz = value;
		}

		public int Mode
		{
			get => ca;
			set => ca = value;
		}

		public bool IsStart
		{
			get
			{
				if (Conn == null)
				{
					return false;
				}
				return Conn.IsStart;
			}
		}

		public int RestCount
		{
			get => cb;
			set => cb = value;
		}

		private RemoteConnection()
		{
		}

		public RemoteConnection(string filter, string hostUrl, string userName, string pwd, int mode, ReceivDelegate onReceiveAction)
		{
			Filter = filter;
			Host = hostUrl;
			UserName = userName;
			PassWord = pwd;
			Mode = mode;
			OnReceivAction = onReceiveAction;
			CreateConn();
		}

		private void CreateConn()
		{
			try
			{
				Random random = new Random();
				// Random.Next excludes the upper bound, so ids fall in 10000 to 99998 and change
				// on every connect attempt.
				ClientId = random.Next(10000, 99999).ToString();
				// Mode 1 listens on the fixed queue with Filter as a selector; any other mode
				// subscribes to a topic named by Filter. Both attach the exception listener that
				// drives reconnection.
				if (Mode == 1)
				{
					Conn = new Consumer(Host, UserName, PassWord, ClientId, queueName);
					Conn.ListenQueue(Filter, OnReceive);
					((Conn as Consumer).Connection as Apache.NMS.ActiveMQ.Connection).ExceptionListener += RemotePrinter_ExceptionListener;
				}
				else
				{
					Conn = new Consumer(Host, UserName, PassWord, ClientId, Filter);
					Conn.ListenTopic("", OnReceive);
					((Conn as Consumer).Connection as Apache.NMS.ActiveMQ.Connection).ExceptionListener += RemotePrinter_ExceptionListener;
				}
				RestCount++;
				// A successful connect resets the counter so the next failure starts again at the
				// shortest delay.
				_retryCount = 0;
			}
			catch (Exception e)
			{
				JLogger.Current.Error("[" + Filter + "]远程主机打印监听连接因异常关闭后重新连接", e);
				if (_retryCount < MaxRetryCount)
				{
					_retryCount++;
					// Delays grow linearly: 3000, 6000, 9000, 12000 and 15000 ms for retries 1 to
					// 5, after which a failure is only logged.
					int dueTime = RetryBaseDelayMs * _retryCount;
					Timer retryTimer = null;
					retryTimer = new Timer(delegate
					{
						if (retryTimer != null)
						{
							retryTimer.Dispose();
						}
						RestConn();
					}, null, dueTime, Timeout.Infinite);
				}
				else
				{
					JLogger.Current.Error("[" + Filter + "]远程主机打印连接重试次数已达上限(" + MaxRetryCount + ")，停止重连");
				}
			}
		}

		private void RemotePrinter_ExceptionListener(Exception exception)
		{
			global::XFrame.Data.JLogger.Current.Debug("[" + Filter + "]远程主机打印监听连接因异常关闭后重新连接");
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					// Resetting the count gives a dropped connection a full set of five retries;
					// the work runs on the thread pool rather than inside the listener callback.
					_retryCount = 0;
					RestConn();
				}
				catch (Exception e)
				{
					global::XFrame.Data.JLogger.Current.Error("[" + Filter + "]异步重连失败", e);
				}
			});
		}

		public void RestConn()
		{
			if (Conn != null)
			{
				// A failing close is logged and ignored so CreateConn still runs.
				try
				{
					Conn.CloseConnection();
				}
				catch (Exception e)
				{
					global::XFrame.Data.JLogger.Current.Error("[" + Filter + "]关闭旧连接异常", e);
				}
			}
			CreateConn();
		}

		private bool OnReceive(BelreMex.MQ.IThirdPartyMQ.Model.QueueMessage queueMsg)
		{
			string msg = queueMsg.Msg;
			global::XFrame.Data.JLogger.Current.Debug("[" + Filter + "]远程主机打印接收-->" + queueMsg.Msg);
			if (OnReceivAction != null)
			{
				OnReceivAction(this, msg);
			}
			return true;
		}
	}
}
