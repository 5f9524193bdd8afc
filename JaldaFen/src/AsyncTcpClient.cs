/*
 * Wraps a TcpClient so that Connect only starts an asynchronous connect. The callback then opens
 * the stream and chains one BeginRead after another on a single 4096-byte buffer. Each result goes
 * to ResultProcessDelegate until a read fails or returns 0.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace JaldaFen
{
    /// <summary>
    /// TCP connection to the rover. Connect and reads are asynchronous; every chunk read is handed
    /// to ResultProcessDelegate (a length of 0 when the receiver closed the connection).
    /// </summary>
    internal class AsyncTcpClient
    {
        private readonly IPAddress m_Address;
        private readonly int m_Port;
        private readonly byte[] m_Buffer = new byte[4096];
        private TcpClient m_Client;
        private NetworkStream m_Stream;

        public event ResultProcess_delegate ResultProcessDelegate;

        public AsyncTcpClient(IPAddress address, int port)
        {
            m_Address = address;
            m_Port = port;
        }

        public bool Connected
        {
            // False until ConnectCallback has set m_Stream, so a pending or failed connect reads
            // as not connected.
            get { return m_Stream != null && m_Client.Connected; }
        }

        public void Connect()
        {
            m_Client = new TcpClient();
            m_Client.BeginConnect(m_Address, m_Port, ConnectCallback, m_Client);
        }

        public void Write(byte[] data)
        {
            m_Stream.Write(data, 0, data.Length);
        }

        public void Close()
        {
            if (m_Client != null) m_Client.Close();
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            // A refused or failed connect ends here without notice, leaving m_Stream null and
            // Connected false.
            try
            {
                ((TcpClient)ar.AsyncState).EndConnect(ar);
                m_Stream = m_Client.GetStream();
                m_Stream.BeginRead(m_Buffer, 0, m_Buffer.Length, ReadCallback, m_Stream);
            }
            catch
            {
            }
        }

        private void ReadCallback(IAsyncResult ar)
        {
            int n;
            try
            {
                n = ((NetworkStream)ar.AsyncState).EndRead(ar);
            }
            catch
            {
                return; // closed
            }
            // The handler may use the shared buffer only until it returns, because the next
            // BeginRead reuses it. A length of 0 reaches it once as the close signal and ends the
            // loop.
            ResultProcessDelegate?.Invoke(m_Buffer, n);
            if (n > 0)
            {
                try
                {
                    m_Stream.BeginRead(m_Buffer, 0, m_Buffer.Length, ReadCallback, m_Stream);
                }
                catch
                {
                }
            }
        }
    }
}
