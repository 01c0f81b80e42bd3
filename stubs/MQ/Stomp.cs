// Stand-in for the BelreMex ActiveMQ client's wire layer (the maker's library): a minimal STOMP 1.1/1.2 client over TCP.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace BelreMex.MQ.ActiveMQ
{
    /// <summary>One STOMP frame: command, headers (first occurrence wins) and UTF-8 body.</summary>
    internal class StompFrame
    {
        public string Command;
        public Dictionary<string, string> Headers = new Dictionary<string, string>();
        public string Body;
    }

    /// <summary>One logged-in STOMP connection that writes and reads frames.</summary>
    internal class StompSocket
    {
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly BufferedStream _reader;

        /// <summary>
        /// Connects and logs in; throws when the broker cannot be reached or answers ERROR. The code passes an
        /// OpenWire address ("tcp://host:61616", "failover:(tcp://host:61616,...)?..." or a bare host); this client
        /// speaks STOMP, so it keeps only the first host name and uses the port from appSetting MQ.StompPort
        /// (default 61613).
        /// </summary>
        public StompSocket(string host, string user, string password, string clientId)
        {
            string name = host.Trim();
            int scheme = name.IndexOf("://", StringComparison.Ordinal);
            name = name.Substring(scheme < 0 ? 0 : scheme + 3).Split(',', ')', '?', '/')[0];
            if (name.LastIndexOf(':') >= 0)
            {
                name = name.Substring(0, name.LastIndexOf(':'));
            }
            string port = ConfigurationManager.AppSettings["MQ.StompPort"];
            _client = new TcpClient(name, string.IsNullOrEmpty(port) ? 61613 : int.Parse(port));
            _stream = _client.GetStream();
            _reader = new BufferedStream(_stream);

            var headers = new Dictionary<string, string> { { "accept-version", "1.1,1.2" }, { "host", name }, { "heart-beat", "0,0" } };
            if (!string.IsNullOrEmpty(user))
            {
                headers["login"] = user;
                headers["passcode"] = password ?? "";
            }
            if (!string.IsNullOrEmpty(clientId))
            {
                headers["client-id"] = clientId;
            }
            try
            {
                Write("CONNECT", headers, null);
                StompFrame reply = Read();
                if (reply == null || reply.Command != "CONNECTED")
                {
                    throw Error(reply);
                }
            }
            catch
            {
                _client.Close();
                throw;
            }
        }

        /// <summary>Exception for an unexpected frame such as ERROR (or for a closed socket when frame is null).</summary>
        public static IOException Error(StompFrame frame)
        {
            if (frame == null)
            {
                return new IOException("STOMP connection closed by the broker");
            }
            string message;
            frame.Headers.TryGetValue("message", out message);
            return new IOException("STOMP " + frame.Command + ": " + message + " " + frame.Body);
        }

        /// <summary>Sends one frame; headers are escaped as STOMP 1.1/1.2 requires, except in CONNECT.</summary>
        public void Write(string command, IDictionary<string, string> headers, string body)
        {
            bool raw = command == "CONNECT";
            var text = new StringBuilder(command).Append('\n');
            foreach (var header in headers)
            {
                text.Append(raw ? header.Key : Escape(header.Key)).Append(':').Append(raw ? header.Value : Escape(header.Value)).Append('\n');
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text.Append('\n').Append(body).Append('\0').ToString());
            lock (_stream)
            {
                _stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>Reads the next frame, skipping heart-beat EOLs; null when the socket is closed.</summary>
        public StompFrame Read()
        {
            var frame = new StompFrame();
            do
            {
                frame.Command = ReadUntil('\n');
            }
            while (frame.Command != null && frame.Command.Length == 0);
            string line = frame.Command;
            while (line != null && (line = ReadUntil('\n')) != null && line.Length > 0)
            {
                int colon = line.IndexOf(':');
                string key = Unescape(line.Substring(0, colon));
                if (!frame.Headers.ContainsKey(key))
                {
                    frame.Headers[key] = Unescape(line.Substring(colon + 1));
                }
            }
            if (line == null)
            {
                return null;
            }
            // A content-length body may hold NUL bytes; without it the body ends at the first NUL.
            var body = new MemoryStream();
            string length;
            if (frame.Headers.TryGetValue("content-length", out length))
            {
                byte[] buffer = new BinaryReader(_reader).ReadBytes(int.Parse(length));
                body.Write(buffer, 0, buffer.Length);
            }
            string rest = ReadUntil('\0');
            if (rest == null)
            {
                return null;
            }
            frame.Body = Encoding.UTF8.GetString(body.ToArray()) + rest;
            return frame;
        }

        public void Close()
        {
            _client.Close();
        }

        /// <summary>Bytes up to the end mark as UTF-8 text (a trailing CR dropped); null at end of stream.</summary>
        private string ReadUntil(char end)
        {
            var bytes = new MemoryStream();
            int b;
            while ((b = _reader.ReadByte()) != end)
            {
                if (b < 0)
                {
                    return null;
                }
                bytes.WriteByte((byte)b);
            }
            string text = Encoding.UTF8.GetString(bytes.ToArray());
            return end == '\n' ? text.TrimEnd('\r') : text;
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace(":", "\\c");
        }

        private static string Unescape(string value)
        {
            return value.Replace("\\\\", "\0").Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\c", ":").Replace("\0", "\\");
        }
    }
}
