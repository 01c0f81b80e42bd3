/*
 * Subscribes to a message-broker topic using connection settings and reminder options read from a
 * JSON string, and turns each incoming payment message into display text and speech text for
 * subscribers. Listen must run first: it stores the reminder fields that OnReceive later reads to
 * filter online-order messages and shape the spoken text, then registers OnReceive as the topic
 * callback. OnReceive raises OnReceiveEvent with one string that joins the display text, the
 * spoken text and the speech domain with '&_&'. StopListen closes the consumer and clears the
 * connected flag so that Listen can run again.
 */
using Client.BELROBEX.Cmd;
using Newtonsoft.Json.Linq;
using BelreMex.MQ.ActiveMQ;
using BelreMex.MQ.IThirdPartyMQ;
using BelreMex.MQ.IThirdPartyMQ.Model;
using System;
using System.Threading;
using XFrame.Data;
using XFrame.Util;

namespace JalnoVan
{
	public class PaymentNotification
	{
		/// <summary>
		/// Handler list behind OnReceiveEvent; OnReceive reads it once with ?.Invoke, so nothing is
		/// raised while it is null.
		/// </summary>
		private Action<string> br;

		/// <summary>
		/// Set only after a subscribe succeeds in Listen; while it is true, Listen returns early
		/// without parsing its input.
		/// </summary>
		public bool _isConn = false;

		/// <summary>
		/// Filter settings are written by Listen and read by OnReceive; they stay empty until
		/// Listen runs, and an empty remindType turns the online-order filter off.
		/// </summary>
		private string remindType = string.Empty;

		private string remindTypeValue = string.Empty;

		private string userId = string.Empty;

		private string systemUserId = string.Empty;

		private string isShowAmtCollectionSucceedMsg = string.Empty;

		private string speechDomain = string.Empty;

		private string voiceAccountRemind = string.Empty;

		private IConsumer con = null;

		public event Action<string> OnReceiveEvent
		{
			add
			{
				// Lock-free update: builds the combined delegate from a snapshot and swaps it in
				// only if br still holds that snapshot, otherwise it retries with the value
				// another thread wrote.
				Action<string> action = br;
				while (true)
				{
					Action<string> action2 = action;
					Action<string> value2 = (Action<string>)Delegate.Combine(action2, value);
					action = Interlocked.CompareExchange(ref br, value2, action2);
					if ((object)action != action2)
					{
						continue;
					}
					break;
				}
			}
			remove
			{
				// Same compare-and-swap retry loop as add, removing the handler instead.
				Action<string> action = br;
				while (true)
				{
					Action<string> action2 = action;
					Action<string> value2 = (Action<string>)Delegate.Remove(action2, value);
					action = Interlocked.CompareExchange(ref br, value2, action2);
					if ((object)action != action2)
					{
						continue;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Returns a status string: the queue name on success, or a Chinese message when already
		/// connected, when host is missing, or when anything throws (invalid JSON included), which
		/// is also logged.
		/// </summary>
		public string Listen(string jsonDatas)
		{
			try
			{
				if (_isConn)
				{
					return "远程主机打印已连接";
				}
				JObject jObject = JObject.Parse(jsonDatas);
				int num = _c.ToInt(global::XFrame.Util.Coder.Decrypt(((JToken)jObject).Value<string>((object)"r")));
				MacHelper macHelper = new MacHelper();
				string macAdd = macHelper.GetFirstMacAddress();
				string queueName = _c.IfNull(((JToken)jObject).Value<string>((object)"topic_name"));
				string clinetId = _c.IfNull(((JToken)jObject).Value<string>((object)"clinet_id"));
				string host = _c.IfNull(((JToken)jObject).Value<string>((object)"host"));
				string user = _c.IfNull(((JToken)jObject).Value<string>((object)"user_name"));
				string password = _c.IfNull(((JToken)jObject).Value<string>((object)"password"));
				// Reminder settings are stored before the host check, so a call that returns the
				// missing-host message still replaces them.
				remindType = _c.IfNull(((JToken)jObject).Value<string>((object)"remind_type"));
				remindTypeValue = _c.IfNull(((JToken)jObject).Value<string>((object)"remind_type_value"));
				userId = _c.IfNull(((JToken)jObject).Value<string>((object)"userid"));
				systemUserId = _c.IfNull(((JToken)jObject).Value<string>((object)"system_userid"));
				speechDomain = _c.IfNull(((JToken)jObject).Value<string>((object)"speech_domain"));
				voiceAccountRemind = _c.IfNull(((JToken)jObject).Value<string>((object)"voice_account_remind"));
				isShowAmtCollectionSucceedMsg = _c.IfNull(((JToken)jObject).Value<string>((object)"is_show_amt_collection_succeed_msg"));
				if (string.IsNullOrEmpty(host))
				{
					return "服务器地址不存在";
				}
				// _isConn is set only after ListenTopic returns without throwing.
				con = new Consumer(host, user, password, clinetId, queueName);
				con.ListenTopic("", OnReceive);
				_isConn = true;
				return queueName;
			}
			catch (Exception ex)
			{
				_isConn = false;
				global::XFrame.Data.JLogger.Current.Error(ex);
			}
			return "-->远程主机打印监听启动失败";
		}

		/// <summary>
		/// Returns true on every path, including empty bodies, filtered messages and exceptions,
		/// which are logged.
		/// </summary>
		protected bool OnReceive(QueueMessage queueMsg)
		{
			try
			{
				string msg = queueMsg.Msg;
				if (string.IsNullOrEmpty(msg))
				{
					return true;
				}
				JObject val = JObject.Parse(msg);
				if (_v.IsNull((object)val))
				{
					return true;
				}
				string text = "";
				string text2 = "";
				string companyName = string.Empty;
				string text3 = string.Empty;
				string text6 = string.Empty;
				string text7 = string.Empty;
				string text4 = string.Empty;
				string text5 = string.Empty;
				string parameterVa = string.Empty;
				string text8 = string.Empty;
				string text9 = string.Empty;
				if (!_v.IsNull((object)val["doc_type"]))
				{
					text7 = _c.ToString(val["doc_type"]);
				}
				if (!_v.IsNull((object)val["doc_docno"]))
				{
					text9 = _c.ToString(val["doc_docno"]);
				}
				if (!_v.IsNull((object)val["flag"]))
				{
					parameterVa = _c.ToString(val["flag"]);
				}
				if (!_v.IsNull((object)val["salesman"]))
				{
					text8 = _c.ToString(val["salesman"]);
				}
				if (!_v.IsNull((object)val["cust_name"]))
				{
					text3 = _c.ToString(val["cust_name"]);
				}
				if (!_v.IsNull((object)val["money"]))
				{
					text4 = _c.ToString(val["money"]);
				}
				// Only 'SQ' messages are filtered, and only when remindType is '1' or '2'; any
				// other remindType lets them through.
				if (!string.IsNullOrEmpty(remindType) && text7 == "SQ")
				{
					if (remindType == "1")
					{
						// userId is found by substring search in remindTypeValue, so '5' matches
						// '12,15' and an empty userId always matches; otherwise only the system
						// user with flag '1' passes.
						if (remindTypeValue.IndexOf(userId) == -1 && (systemUserId != userId || parameterVa != "1"))
						{
							return true;
						}
					}
					else if (remindType == "2" && userId != text8 && (systemUserId != userId || parameterVa != "2"))
					{
						return true;
					}
				}
				if (!_v.IsNull((object)val["chain_name"]))
				{
					companyName = _c.ToString(val["chain_name"]);
				}
				// Customer and chain names open the spoken text only when voiceAccountRemind is
				// '1'.
				if (voiceAccountRemind == "1")
				{
					if (!string.IsNullOrEmpty(text3))
					{
						text = text3 + "在";
					}
					if (!string.IsNullOrEmpty(companyName))
					{
						text += companyName;
					}
				}
				string text10 = "";
				// Each known doc_type appends the same label to both the spoken text and the
				// display text; unknown codes append nothing.
				if (!string.IsNullOrEmpty(text7))
				{
					if (text7 == "SS")
					{
						text += " 销售单";
						text2 += " 销售单";
					}
					else if (text7 == "DP")
					{
						text += " 配送单";
						text2 += " 配送单";
					}
					else if (text7 == "AP")
					{
						text += " 收款码牌";
						text2 += " 收款码牌";
					}
					else if (text7 == "SQ")
					{
						text += " 网上订单";
						text2 += " 网上订单";
					}
					else if (text7 == "SL")
					{
						text += " 调拨出库单";
						text2 += " 调拨出库单";
					}
					else if (text7 == "DN")
					{
						text += " 对账单";
						text2 += " 对账单";
					}
					else if (text7 == "AF")
					{
						text += " 催收单";
						text2 += " 催收单";
					}
					else if (text7 == "SO")
					{
						text += " 手推车";
						text2 += " 手推车";
					}
					// The document number is left out for 'AP' codes.
					if (!string.IsNullOrEmpty(text9) && text7 != "AP")
					{
						string text11 = StringUtil.StringTruncat(text9, text9.Length - 4, string.Empty);
						for (int num = 0; num < text11.Length; num++)
						{
							// Each character is followed by a comma, so the number is spoken digit by
							// digit.
							text += text11[num] + ",";
						}
						text2 += text11;
					}
				}
				text += "支付成功。";
				// The amount is spoken unless money is the literal '已到账', but it is always shown
				// in the display text.
				if (text4 != "已到账")
				{
					text = text + "到账金额" + text4;
				}
				text2 = text2 + " " + text4;
				text10 = companyName + text2;
				// Example: doc_type 'AP', money '8', cust_name 'A', chain_name 'B' and
				// voiceAccountRemind '1' give the spoken text 'A在B 收款码牌支付成功。到账金额8' and the display
				// text 'B', blank line, ' 收款码牌 8', blank line, ' 客户：A'.
				string receiveString = companyName + Environment.NewLine + Environment.NewLine + text2 + Environment.NewLine + Environment.NewLine + " 客户：" + text3 + (string.IsNullOrEmpty(text6) ? string.Empty : (Environment.NewLine + Environment.NewLine + text6));
				text10 = companyName + text2;
				// The three parts are joined with '&_&', so splitting on that separator recovers
				// them.
				br?.Invoke(receiveString + "&_&" + text + "&_&" + speechDomain);
			}
			catch (Exception e)
			{
				global::XFrame.Data.JLogger.Current.Error(e);
			}
			return true;
		}

		/// <summary>
		/// Safe to call repeatedly; con is cleared after closing and _isConn reset, so Listen subscribes again.
		/// </summary>
		public void StopListen()
		{
			if (!_v.IsNull((object)con))
			{
				con.CloseConnection();
				con = null;
			}
			_isConn = false;
		}
	}
}
