/*
 * Opens a SerialPort and runs a background thread that reads its base stream in a loop. Each read
 * is copied into a fresh array for OnReceiving, and the bytes are counted in m_BytesRead, which
 * CheckConnection polls to see whether the receiver has sent anything. CloseConn clears m_Running
 * and closes the stream, so the thread ends through its catch.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace JaldaFen
{
    /// <summary>
    /// Serial connection to the rover. A reader thread raises OnReceiving with every chunk read, and
    /// with an empty chunk whenever ReadTimeOut passes without data.
    /// </summary>
    internal class SerialClient : IDisposable
    {
        private readonly SerialPort m_Port;
        private Stream m_Stream;
        private volatile bool m_Running;
        private long m_BytesRead;

        public event EventHandler<DataStreamEventArgs> OnReceiving;

        /// <summary>
        /// In milliseconds. It is copied into the port only in OpenConn, so a later change affects
        /// only CheckConnection's wait.
        /// </summary>
        public int ReadTimeOut { get; set; } = 10000;

        public SerialClient(string portName, int baudRate)
        {
            m_Port = new SerialPort(portName, baudRate);
        }

        public bool OpenConn()
        {
            try
            {
                m_Port.ReadTimeout = ReadTimeOut;
                m_Port.Open();
                m_Stream = m_Port.BaseStream;
            }
            catch
            {
                return false;
            }
            m_Running = true;
            // A background thread, so a thread still blocked in Read does not keep the process
            // alive.
            new Thread(ReadLoop) { IsBackground = true }.Start();
            return true;
        }

        /// <summary>
        /// True once the receiver has sent anything; waits up to ReadTimeOut for it.
        /// </summary>
        public bool CheckConnection()
        {
            DateTime end = DateTime.Now.AddMilliseconds(ReadTimeOut);
            // Polls every 50 ms and stops early when data arrives or the reader has stopped; with
            // the default 10000 ms that is at most about 200 polls.
            while (Interlocked.Read(ref m_BytesRead) == 0 && m_Running && DateTime.Now < end)
                Thread.Sleep(50);
            return Interlocked.Read(ref m_BytesRead) > 0;
        }

        public void Transmit(byte[] data)
        {
            m_Stream.Write(data, 0, data.Length);
            m_Stream.Flush();
        }

        public void CloseConn()
        {
            m_Running = false;
            try
            {
                if (m_Stream != null) m_Stream.Close();
                if (m_Port.IsOpen) m_Port.Close();
            }
            catch (IOException)
            {
                // the other end is gone already
            }
        }

        public void Dispose()
        {
            CloseConn();
            m_Port.Dispose();
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[4096];
            while (m_Running)
            {
                byte[] chunk;
                try
                {
                    int n = m_Stream.Read(buffer, 0, buffer.Length);
                    // A fresh copy per chunk, because the next Read overwrites buffer while
                    // handlers may still hold the array.
                    chunk = new byte[n];
                    Array.Copy(buffer, chunk, n);
                    Interlocked.Add(ref m_BytesRead, n);
                }
                catch (TimeoutException)
                {
                    // A read timeout is not an error: handlers get a zero-length chunk and the
                    // loop reads again.
                    chunk = new byte[0];
                }
                catch
                {
                    return; // port closed
                }
                OnReceiving?.Invoke(this, new DataStreamEventArgs(chunk));
            }
        }
    }
}
