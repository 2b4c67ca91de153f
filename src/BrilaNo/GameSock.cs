using System.Collections.Generic;
using BrilaNo.Interface;
using SysUtils;

namespace BrilaNo
{
    /// <summary>
    /// The game connection: a UserSock, the GameReceiver that reads what arrives and the sender
    /// that writes requests. Received messages and connection events are queued by the socket's
    /// thread and handled, in order, on the thread that calls Process (ClientNet.Excutue in the
    /// frame loop). Socket events carry [address, port].
    /// </summary>
    public partial class GameSock : IGameSock
    {
        private enum ItemKind { Connected, ConnectFail, Message, Closed, Block }

        private struct Item
        {
            public ItemKind Kind;
            public int Generation;
            public byte[] Data;
        }

        private readonly Queue<Item> m_queue = new Queue<Item>();
        private readonly Dictionary<SocketEvent, CallBack> m_callbacks = new Dictionary<SocketEvent, CallBack>();
        private ISockCallee m_callee;
        private UserSock m_userSock;
        private GameReceiver m_receiver;
        private IGameSender m_sender;
        private SockState m_state = SockState.Idle;
        private int m_generation;
        private int m_minMessageGeneration;
        private string m_addr = string.Empty;
        private int m_port;

        public GameSock() { }

        public bool Init(ISockCallee sockcall)
        {
            m_callee = sockcall;
            m_receiver = new GameReceiver();
            InitUserSock();
            return true;
        }

        /// <summary>
        /// Starts over unconnected, without raising E_ON_CLOSE; messages not yet handled are dropped.
        /// The UserSock and the sender over it stay the same objects.
        /// </summary>
        public void InitUserSock()
        {
            if (m_userSock == null)
            {
                m_userSock = new UserSock(OnMessage, OnClosed);
                CreateSender();
            }
            m_userSock.Close();
            m_state = SockState.Idle;
            lock (m_queue)
            {
                m_minMessageGeneration = int.MaxValue;
            }
        }

        /// <summary>
        /// Makes the sender over the current UserSock (GameSock.Sender.cs).
        /// </summary>
        partial void CreateSender();

        public UserSock GetUserSock() { return m_userSock; }
        public IGameSender GetGameSender() { return m_sender; }
        public IGameReceiver GetGameReceiver() { return m_receiver; }
        public GameReceiver GetReceiver() { return m_receiver; }

        /// <summary>
        /// Connects at once (so a request may follow straight away); E_ON_CONNECTED or
        /// E_ON_CONNECT_FAIL is raised by the next Process.
        /// </summary>
        public bool Connect(string addr, int port)
        {
            m_addr = addr ?? string.Empty;
            m_port = port;
            m_state = SockState.Connecting;
            // Holding the queue keeps the first received message behind E_ON_CONNECTED.
            lock (m_queue)
            {
                int generation = m_userSock.Connect(m_addr, port);
                if (generation < 0)
                {
                    m_state = SockState.Failed;
                    m_queue.Enqueue(new Item { Kind = ItemKind.ConnectFail });
                    return false;
                }
                m_generation = generation;
                m_minMessageGeneration = generation;
                m_state = SockState.Connected;
                m_queue.Enqueue(new Item { Kind = ItemKind.Connected, Generation = generation });
            }
            return true;
        }

        public bool Connected() { return m_state == SockState.Connected; }

        /// <summary>
        /// Closes the connection; E_ON_CLOSE follows on the next Process. With bShutDown, messages
        /// received but not yet handled are dropped.
        /// </summary>
        public bool Disconnect(bool bShutDown)
        {
            if (m_state != SockState.Connected) return false;
            // A connection the server already dropped has its E_ON_CLOSE queued by the reader.
            bool open = m_userSock.Connected;
            m_userSock.Close();
            m_state = SockState.Idle;
            lock (m_queue)
            {
                if (bShutDown) m_minMessageGeneration = int.MaxValue;
                if (open) m_queue.Enqueue(new Item { Kind = ItemKind.Closed, Generation = m_generation });
            }
            return true;
        }

        public SockState GetState() { return m_state; }
        public bool IsNetBlock() { return m_userSock != null && m_userSock.Blocked; }

        public bool RegisterCallBack(SocketEvent e, CallBack callBack)
        {
            if (callBack == null) return false;
            m_callbacks[e] = callBack;
            return true;
        }

        public bool RemoveCallBack(SocketEvent e) { return m_callbacks.Remove(e); }

        private void OnMessage(int generation, byte[] body)
        {
            lock (m_queue)
            {
                m_queue.Enqueue(new Item { Kind = ItemKind.Message, Generation = generation, Data = body });
            }
        }

        private void OnClosed(int generation, bool blocked)
        {
            lock (m_queue)
            {
                m_queue.Enqueue(new Item { Kind = blocked ? ItemKind.Block : ItemKind.Closed, Generation = generation });
            }
        }

        /// <summary>
        /// Handles everything queued so far: messages go to the receiver, connection events to the
        /// callbacks and the ISockCallee. What is queued meanwhile waits for the next call.
        /// </summary>
        public void Process()
        {
            int count;
            lock (m_queue) count = m_queue.Count;
            while (count-- > 0)
            {
                Item item;
                lock (m_queue)
                {
                    item = m_queue.Dequeue();
                    if (item.Kind == ItemKind.Message && item.Generation < m_minMessageGeneration) continue;
                }
                switch (item.Kind)
                {
                    case ItemKind.Message:
                        m_receiver.ProcessMsg(item.Data, item.Data.Length);
                        break;
                    case ItemKind.Connected:
                        if (m_callee != null) m_callee.on_connected(m_addr, m_port);
                        Raise(SocketEvent.E_ON_CONNECTED);
                        break;
                    case ItemKind.ConnectFail:
                        if (m_callee != null) m_callee.on_connect_failed(m_addr, m_port);
                        Raise(SocketEvent.E_ON_CONNECT_FAIL);
                        break;
                    case ItemKind.Block:
                    case ItemKind.Closed:
                        if (item.Generation == m_generation && m_state == SockState.Connected) m_state = SockState.Idle;
                        if (m_callee != null) m_callee.on_close();
                        Raise(item.Kind == ItemKind.Block ? SocketEvent.E_ON_CONNECT_BLOCK : SocketEvent.E_ON_CLOSE);
                        break;
                }
            }
        }

        private void Raise(SocketEvent e)
        {
            CallBack cb;
            if (!m_callbacks.TryGetValue(e, out cb)) return;
            VarList args = new VarList();
            args.AddString(m_addr);
            args.AddInt(m_port);
            try
            {
                cb(args);
            }
            catch (System.Exception ex)
            {
                System.Console.Error.WriteLine("GameSock " + e + " callback: " + ex);
            }
        }
    }
}
