using System;
using System.Net.Sockets;
using System.Threading;

namespace BrilaNo
{
    /// <summary>
    /// The game connection's TCP socket. Wire format, both ways: each message is a frame of a
    /// 4-byte little-endian body length followed by the body; a body is one message id byte
    /// (GlobalClineMsgId from the client, GlobalServerMsg from the server) and its fields in
    /// StreamByteWriter's encoding. A reader thread hands each received body to onMessage and
    /// reports the end of the connection to onClosed, unless Close ended it; the caller's thread
    /// does the rest (GameSock queues both for the frame loop).
    /// </summary>
    public class UserSock
    {
        public const int MAX_FRAME = 16 * 1024 * 1024;
        public const int CONNECT_TIMEOUT_MS = 5000;

        private readonly Action<int, byte[]> m_onMessage;
        private readonly Action<int, bool> m_onClosed;
        private readonly object m_lock = new object();
        private TcpClient m_client;
        private NetworkStream m_stream;
        private static int s_generation;
        private int m_generation;
        private volatile bool m_blocked;

        /// <param name="onMessage">(connection number, body), on the reader thread</param>
        /// <param name="onClosed">(connection number, blocked), on the reader or sending thread</param>
        public UserSock(Action<int, byte[]> onMessage, Action<int, bool> onClosed)
        {
            m_onMessage = onMessage;
            m_onClosed = onClosed;
        }

        public bool Connected
        {
            get { lock (m_lock) { return m_client != null && m_client.Connected; } }
        }

        public bool Blocked { get { return m_blocked; } }

        /// <summary>
        /// Connects (waiting at most CONNECT_TIMEOUT_MS) and starts reading; returns the connection
        /// number (unique in the process), or -1 on failure.
        /// </summary>
        public int Connect(string addr, int port)
        {
            Close();
            TcpClient client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(addr, port).Wait(CONNECT_TIMEOUT_MS) || !client.Connected)
                {
                    client.Close();
                    return -1;
                }
            }
            catch (Exception)
            {
                client.Close();
                return -1;
            }
            client.NoDelay = true;
            client.SendTimeout = CONNECT_TIMEOUT_MS;
            int generation;
            lock (m_lock)
            {
                m_client = client;
                m_stream = client.GetStream();
                m_blocked = false;
                generation = m_generation = Interlocked.Increment(ref s_generation);
            }
            NetworkStream stream = m_stream;
            Thread reader = new Thread(() => ReadLoop(client, stream, generation));
            reader.IsBackground = true;
            reader.Name = "UserSock reader";
            reader.Start();
            return generation;
        }

        /// <summary>
        /// Sends data[0..length) as one frame. False if not connected or the write failed; a write
        /// that times out marks the socket blocked.
        /// </summary>
        public bool Send(byte[] data, int length)
        {
            NetworkStream stream;
            int generation;
            lock (m_lock)
            {
                stream = m_stream;
                generation = m_generation;
            }
            if (stream == null || data == null || length < 0 || length > data.Length) return false;
            byte[] frame = new byte[4 + length];
            frame[0] = (byte)length;
            frame[1] = (byte)(length >> 8);
            frame[2] = (byte)(length >> 16);
            frame[3] = (byte)(length >> 24);
            Array.Copy(data, 0, frame, 4, length);
            try
            {
                lock (stream)
                {
                    stream.Write(frame, 0, frame.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                SocketException se = ex.InnerException as SocketException;
                m_blocked = se != null && (se.SocketErrorCode == SocketError.TimedOut || se.SocketErrorCode == SocketError.WouldBlock);
                if (Detach(generation)) m_onClosed(generation, m_blocked);
                return false;
            }
        }

        /// <summary>
        /// Ends the connection without reporting it.
        /// </summary>
        public void Close()
        {
            lock (m_lock)
            {
                if (m_client != null)
                {
                    m_client.Close();
                }
                m_client = null;
                m_stream = null;
            }
        }

        private bool Detach(int generation)
        {
            lock (m_lock)
            {
                if (generation != m_generation || m_client == null) return false;
                m_client.Close();
                m_client = null;
                m_stream = null;
                return true;
            }
        }

        private void ReadLoop(TcpClient client, NetworkStream stream, int generation)
        {
            byte[] header = new byte[4];
            try
            {
                while (true)
                {
                    if (!ReadFull(stream, header, 4)) break;
                    int length = header[0] | header[1] << 8 | header[2] << 16 | header[3] << 24;
                    if (length < 0 || length > MAX_FRAME) break;
                    byte[] body = new byte[length];
                    if (!ReadFull(stream, body, length)) break;
                    m_onMessage(generation, body);
                }
            }
            catch (Exception)
            {
            }
            if (Detach(generation)) m_onClosed(generation, false);
        }

        private static bool ReadFull(NetworkStream stream, byte[] buffer, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }
    }
}
