/*
 * Performs an HTTP GET and returns the response body as text, or an empty string after logging
 * when the request cannot be built or any step throws. CreateRequest returns null instead of
 * throwing, which GetResponStr checks before calling GetResponse; the request does not follow
 * redirects and waits at most 5000 ms for the response and for each stream read.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Net.Security;
using XFrame.Data;

namespace JalnoVan
{
	public class HttpHelper
	{
		private static RemoteCertificateValidationCallback cd = null;

		public static string GetResponStr(string url)
		{
			try
			{
				HttpWebRequest httpWebRequest = CreateRequest(url, "GET");
				if (httpWebRequest == null)
				{
					return "";
				}
				HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
				StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
				StreamReader streamReader2 = streamReader;
				return streamReader2.ReadToEnd();
			}
			catch (Exception ex)
			{
				JLogger.Current.Error("HttpHelper.GetResponStr:" + ex.Message, ex);
			}
			return "";
		}

		private static HttpWebRequest CreateRequest(string url, string method)
		{
			try
			{
				// ServicePointManager.SecurityProtocol is process-wide, so on OS version 6.2 and
				// later every later request in the process is limited to TLS 1.0 or 1.2, not only
				// this one.
				if (Environment.OSVersion.Version >= new Version(6, 2))
				{
					ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls | SecurityProtocolType.Tls12);
				}
				Uri uri = new Uri(url);
				HttpRequestCachePolicy httpRequestCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.Revalidate);
				HttpWebRequest.DefaultCachePolicy = httpRequestCachePolicy;
				HttpWebRequest httpWebRequest = WebRequest.Create(uri) as HttpWebRequest;
				httpWebRequest.AllowAutoRedirect = false;
				httpWebRequest.AllowWriteStreamBuffering = false;
				httpWebRequest.Method = method;
				httpWebRequest.Referer = "www.printhost.example";
				httpWebRequest.Timeout = 5000;
				httpWebRequest.ReadWriteTimeout = 5000;
				return httpWebRequest;
			}
			catch (Exception ex)
			{
				JLogger.Current.Error("HttpHelper.CreateRequest:" + ex.Message, ex);
			}
			return null;
		}
	}
}
