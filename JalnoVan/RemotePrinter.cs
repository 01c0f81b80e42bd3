/*
 * Keeps one RemoteConnection per print listener in a static dictionary shared by every instance
 * and prints each received message in a background task. PrintListen builds the key from the r
 * field and the machine's first MAC address, and holds LockObj only to inspect and reserve the
 * entry, so the slow connect runs unlocked. A null value in cons means a connection is being
 * built; ShowConnections and RestConn skip such entries. Status and error text reach callers
 * through OnReceiveEvent.
 */
using Client.BELROBEX.Cmd;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using XFrame.Data;
using XFrame.Util;

namespace JalnoVan
{
	public class RemotePrinter
	{
		private static readonly object LockObj = new object();

		/// <summary>
		/// One Printer is shared by all connections and by every print task started in OnReceive.
		/// </summary>
		private static Printer _printer = new Printer();

		private Action<string> bs;

		public static Dictionary<string, RemoteConnection> cons;

		public event Action<string> OnReceiveEvent
		{
			add
			{
				Action<string> action = bs;
				while (true)
				{
					Action<string> action2 = action;
					Action<string> value2 = (Action<string>)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange(ref bs, value2, action2);
					if ((object)action != action2)
					{
						continue;
					}
					break;
				}
			}
			remove
			{
				Action<string> action = bs;
				while (true)
				{
					Action<string> action2 = action;
					Action<string> value2 = (Action<string>)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange(ref bs, value2, action2);
					if ((object)action != action2)
					{
						continue;
					}
					break;
				}
			}
		}

		public RemotePrinter()
		{
			if (cons == null)
			{
				cons = new Dictionary<string, RemoteConnection>();
			}
		}

		public string PrintListen(string jsonDatas)
		{
			try
			{
				JObject val = JObject.Parse(jsonDatas);
				int num = _c.ToInt(global::XFrame.Util.Coder.Decrypt(((JToken)val).Value<string>((object)"r")));
				MacHelper macHelper = new MacHelper();
				string text = macHelper.GetFirstMacAddress();
				// For example, a value 7 from r and MAC M give the key print_7_M, so one machine
				// gets one listener per value.
				string entName = "print_" + num + "_" + text;
				string text2 = _c.IfNull(((JToken)val).Value<string>((object)"h"));
				string text3 = _c.IfNull(((JToken)val).Value<string>((object)"u"));
				string pwd = _c.IfNull(((JToken)val).Value<string>((object)"p"));
				int mode = _c.ToInt(((JToken)val).Value<string>((object)"m"));
				string text4 = _c.IfNull(((JToken)val).Value<string>((object)"macs"));
				if (string.IsNullOrEmpty(text2))
				{
					return "服务器地址不存在";
				}
				// When macs is given, this machine's upper-cased MAC must occur in it as a
				// substring; an empty list skips the check.
				if (!string.IsNullOrEmpty(text4))
				{
					if (text4.IndexOf(text.ToUpper()) < 0)
					{
						return "此MAC地址不是打印主机->" + text;
					}
				}
				object obj = LockObj;
				RemoteConnection value = null;
				RemoteConnection remoteConnection = null;
				lock (obj)
				{
					// An existing null means another call is connecting, a started connection
					// needs nothing, and a stopped one is kept in value to be closed outside the
					// lock.
					if (cons.ContainsKey(entName))
					{
						remoteConnection = cons[entName];
						if (remoteConnection == null)
						{
							return "远程主机打印正在连接中，请勿重复请求->" + entName;
						}
						if (remoteConnection.IsStart)
						{
							return "远程主机打印已连接，不需要重连->" + entName;
						}
						global::XFrame.Data.JLogger.Current.Debug("远程主机打印服务器连接已断开！->" + entName);
						value = remoteConnection;
					}
					// Reserving the key with null makes concurrent calls for the same key return
					// early until the new connection is stored.
					cons[entName] = null;
				}
				remoteConnection = null;
				if (value != null)
				{
					try
					{
						value.Conn.CloseConnection();
					}
					catch (Exception ex)
					{
						global::XFrame.Data.JLogger.Current.Error("关闭旧远程打印连接异常", ex);
					}
				}
				try
				{
					remoteConnection = new RemoteConnection(entName, text2, text3, pwd, mode, OnReceive);
				}
				catch (Exception)
				{
					lock (obj)
					{
						// The reservation is removed only if still null, so a later call can
						// retry; the rethrow reaches the outer catch, which logs and returns the
						// failure text.
						if (cons.ContainsKey(entName) && cons[entName] == null)
						{
							cons.Remove(entName);
						}
					}
					throw;
				}
				lock (obj)
				{
					// The connection is stored even if its first connect failed; the next
					// PrintListen then sees it as stopped and replaces it.
					cons[entName] = remoteConnection;
				}
				global::XFrame.Data.JLogger.Current.Debug("远程主机打印发起服务器连接！->" + entName + ",clientId:" + remoteConnection.ClientId);
				return "远程主机打印连接创建成功->" + entName;
			}
			catch (Exception ex)
			{
				global::XFrame.Data.JLogger.Current.Error("RemotePrinter.PrintListen", ex);
			}
			return "-->远程主机打印监听启动失败";
		}

		protected void OnReceive(RemoteConnection sender, string datas)
		{
			ShowMessage("[" + sender.Filter + "]远程主机接收-->" + datas);
			// Printing runs in a task so the broker callback returns at once; failures are logged
			// and shown to subscribers.
			Task.Factory.StartNew(delegate
			{
				try
				{
					_printer.ClientInfo(datas, "", 0);
				}
				catch (Exception ex)
				{
					JLogger.Current.Error("MQ打印任务执行失败", ex);
					ShowMessage("[" + sender.Filter + "]打印失败:" + ex.Message);
				}
			});
		}

		public void ShowConnections()
		{
			List<RemoteConnection> list;
			object obj = LockObj;
			lock (obj)
			{
				if (cons == null || cons.Count == 0)
				{
					ShowMessage("未建立任何远程监听连接~~~");
					return;
				}
				// Snapshot under the lock so messages are raised without holding it; a null entry is a connection
				// still being created.
				list = cons.Values.Where(c => c != null).ToList();
			}
			foreach (RemoteConnection item in list)
			{
				ShowMessage($"订阅头:{item.Filter},状态:{(item.IsStart ? "正常" : "异常")},连接次数:{item.RestCount},主机:{item.Host},ClientId:{item.ClientId},模式:{item.Mode}");
			}
		}

		public void RestConn()
		{
			try
			{
				List<RemoteConnection> list;
				object obj = LockObj;
				lock (obj)
				{
					if (cons == null || cons.Count == 0)
					{
						ShowMessage("未建立任何远程监听连接~~~");
						return;
					}
					// Reconnects run outside the lock since each can block on the broker; a null entry is a
					// connection still being created.
					list = cons.Values.Where(c => c != null).ToList();
				}
				foreach (RemoteConnection item in list)
				{
					// Reconnection is sequential, and the status line is read right after each
					// RestConn returns.
					item.RestConn();
					ShowMessage($"订阅头:{item.Filter},状态:{(item.IsStart ? "正常" : "异常")},连接次数:{item.RestCount},主机:{item.Host},ClientId:{item.ClientId}");
				}
			}
			catch (Exception e)
			{
				global::XFrame.Data.JLogger.Current.Error("RemotePrinter.RestConn", e);
			}
		}

		private void ShowMessage(string msg)
		{
			// With no subscribers the message is dropped.
			bs?.Invoke(msg);
		}
	}
}
