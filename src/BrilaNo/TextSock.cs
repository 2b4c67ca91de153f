/*
 * A line-based TCP client. Connect starts a background thread, and that thread connects, publishes
 * the client and stream under m_lock, calls onConnected, then reads lines until the stream ends or
 * fails, passing each line through Parse to onReceive. Send can run on any thread and writes to
 * whatever stream is published at the time. Disconnect clears that stream and sets a closed flag,
 * which a connect finishing afterwards obeys by dropping its client.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SysUtils;

namespace BrilaNo
{
    /// <summary>
    /// A short text connection to a gateway (NetManager asks it "svrlist"). Lines are UTF-8 and end
    /// with "\r\n"; a received line is split at spaces into a VarList, each word that reads as an
    /// integer as an int, the others as strings (so "svrlist 127.0.0.1 7001" gives "svrlist",
    /// "127.0.0.1", 7001). The connection runs on its own thread and the callbacks are called there.
    /// </summary>
    public class TextSock
    {
        public delegate void TextSockCallBack(TextSock sock);
        public delegate void TextSockReceive(TextSock sock, ref VarList args);

        private readonly TextSockCallBack m_onConnected;
        private readonly TextSockCallBack m_onConnectFailed;
        private readonly TextSockReceive m_onReceive;
        private readonly object m_lock = new object();
        private TcpClient m_client;
        private NetworkStream m_stream;
        /// <summary>
        /// Never reset. Once Disconnect has run, including the call at the end of Run, a later
        /// Connect on this instance drops its client without calling onConnected.
        /// </summary>
        private bool m_closed;

        public TextSock(TextSockCallBack onConnected, TextSockCallBack onConnectFailed, TextSockReceive onReceive)
        {
            m_onConnected = onConnected;
            m_onConnectFailed = onConnectFailed;
            m_onReceive = onReceive;
        }

        /// <summary>
        /// Starts connecting; false only if the address is empty.
        /// </summary>
        public bool Connect(string ip, int port)
        {
            // true only means the thread started; success or failure arrives through onConnected
            // or onConnectFailed.
            if (string.IsNullOrEmpty(ip)) return false;
            Thread thread = new Thread(() => Run(ip, port));
            thread.IsBackground = true;
            thread.Name = "TextSock";
            thread.Start();
            return true;
        }

        public bool Send(string text)
        {
            NetworkStream stream;
            // The stream is taken under the lock but written outside it. If Disconnect closes it
            // meanwhile, the write throws and Send returns false.
            lock (m_lock) { stream = m_stream; }
            if (stream == null) return false;
            try
            {
                // Null text sends just the line ending.
                byte[] bytes = Encoding.UTF8.GetBytes((text ?? string.Empty) + "\r\n");
                stream.Write(bytes, 0, bytes.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Disconnect()
        {
            lock (m_lock)
            {
                m_closed = true;
                if (m_client != null) m_client.Close();
                m_client = null;
                m_stream = null;
            }
        }

        private void Run(string ip, int port)
        {
            TcpClient client = new TcpClient();
            try
            {
                // A timeout after UserSock.CONNECT_TIMEOUT_MS is thrown so that it takes the same
                // failure path as a refused or failed connect.
                if (!client.ConnectAsync(ip, port).Wait(UserSock.CONNECT_TIMEOUT_MS)) throw new IOException("timeout");
            }
            catch (Exception)
            {
                client.Close();
                if (m_onConnectFailed != null) m_onConnectFailed(this);
                return;
            }
            lock (m_lock)
            {
                // Disconnect came first, so the new client is dropped without calling either
                // callback.
                if (m_closed) { client.Close(); return; }
                m_client = client;
                m_stream = client.GetStream();
            }
            // Called after the stream is published, so the callback can already use Send.
            if (m_onConnected != null) m_onConnected(this);
            try
            {
                // ReadLine also accepts a bare "\n" ending and returns null when the peer closes.
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    VarList args = Parse(line);
                    if (m_onReceive != null) m_onReceive(this, ref args);
                }
            }
            catch (Exception)
            {
            }
            Disconnect();
        }

        public static VarList Parse(string line)
        {
            VarList args = new VarList();
            // Runs of spaces give no empty words, and an empty line gives an empty VarList. Words
            // such as "-5" become ints, while "1.5" or "3000000000", which overflows int, stay
            // strings.
            foreach (string word in line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int value;
                if (int.TryParse(word, out value)) args.AddInt(value);
                else args.AddString(word);
            }
            return args;
        }
    }
}
