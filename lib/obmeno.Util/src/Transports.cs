using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace obmeno.Util
{
    /// <summary>Bytes received on a link; Response holds exactly the bytes that arrived.</summary>
    public class DataStreamEventArgs : EventArgs
    {
        public DataStreamEventArgs(byte[] response) { Response = response; }

        public byte[] Response { get; }
    }

    /// <summary>Bytes received on a TCP link.</summary>
    public class TCPDataStreamEventArgs : DataStreamEventArgs
    {
        public TCPDataStreamEventArgs(byte[] response) : base(response) { }
    }

    /// <summary>Called with the read buffer and the number of bytes read into it; 0 when the other side closed.</summary>
    public delegate bool ResultProcess_delegate(byte[] data, int nrBytesRead);

    /// <summary>
    /// TCP client. Connect returns at once: a background thread connects, then reads and hands
    /// each block to ResultProcessDelegate until the link closes.
    /// </summary>
    public class AsyncTcpClient
    {
        private readonly IPAddress address;
        private readonly string host;
        private readonly int port;
        private readonly object writeLock = new object();
        private readonly ManualResetEvent attemptDone = new ManualResetEvent(false);
        private volatile TcpClient client;
        private volatile NetworkStream stream;
        private volatile bool connected;

        public AsyncTcpClient(IPAddress address, int port) { this.address = address; this.port = port; }

        public AsyncTcpClient(string host, int port) { this.host = host; this.port = port; }

        public event ResultProcess_delegate ResultProcessDelegate;

        /// <summary>Size of the read buffer; a change applies from the next read on.</summary>
        public int BufferSize { get; set; } = 4096;

        public bool Connected => connected;

        public void Connect()
        {
            attemptDone.Reset();
            TcpClient c = new TcpClient();
            client = c;
            new Thread(() => Run(c)) { IsBackground = true, Name = "AsyncTcpClient " + port }.Start();
        }

        /// <summary>Waits until the connect attempt has ended, at most timeoutMs.</summary>
        protected void WaitForAttempt(int timeoutMs) { attemptDone.WaitOne(timeoutMs); }

        private void Run(TcpClient c)
        {
            NetworkStream s = null;
            try
            {
                if (address != null) c.Connect(address, port); else c.Connect(host, port);
                if (client == c) { s = stream = c.GetStream(); connected = true; }
            }
            catch (Exception ex) { Logger.writeToLogFile("AsyncTcpClient: no connection to " + (host ?? address.ToString()) + ":" + port + ": " + ex.Message); }
            finally { attemptDone.Set(); }
            if (s == null) { c.Close(); return; }
            try
            {
                int n;
                do
                {
                    byte[] buffer = new byte[BufferSize];
                    n = s.Read(buffer, 0, buffer.Length);
                    try { OnData(buffer, n); }
                    catch (Exception ex) { Logger.writeToLogFile("AsyncTcpClient: receiver failed: " + ex.Message); }
                } while (n > 0);
            }
            catch (Exception) { }   // closed here or reset by the other side
            if (client == c) connected = false;
        }

        /// <summary>Hands a read block on; n is 0 when the other side closed.</summary>
        protected virtual void OnData(byte[] buffer, int n)
        {
            ResultProcessDelegate?.Invoke(buffer, n);
        }

        /// <summary>Sends the bytes; throws when the link is not up or breaks.</summary>
        public void Write(byte[] data)
        {
            NetworkStream s = stream;
            if (!connected || s == null) throw new InvalidOperationException("AsyncTcpClient: not connected");
            lock (writeLock)
            {
                try { s.Write(data, 0, data.Length); }
                catch (Exception) { connected = false; throw; }
            }
        }

        public void Write(string text) { Write(Encoding.ASCII.GetBytes(text)); }

        public void Close()
        {
            connected = false;
            TcpClient c = client;
            client = null;
            stream = null;
            c?.Close();
        }
    }

    /// <summary>TCP client that also raises OnReceiving with the bytes of each block.</summary>
    public class AsyncTCPClientExtend : AsyncTcpClient
    {
        /// <summary>How long CheckConnection waits for a connect attempt to end.</summary>
        public const int ConnectTimeout = 5000;

        public AsyncTCPClientExtend(string host, int port) : base(host, port) { }

        public event EventHandler<TCPDataStreamEventArgs> OnReceiving;

        /// <summary>Waits for the connect attempt (at most ConnectTimeout) and tells whether the link is up.</summary>
        public bool CheckConnection()
        {
            WaitForAttempt(ConnectTimeout);
            return Connected;
        }

        protected override void OnData(byte[] buffer, int n)
        {
            base.OnData(buffer, n);
            if (n <= 0) return;
            byte[] data = new byte[n];
            Array.Copy(buffer, data, n);
            OnReceiving?.Invoke(this, new TCPDataStreamEventArgs(data));
        }
    }
}
