using System;
using System.IO.Ports;
using System.Threading;

namespace obmeno.Util
{
    /// <summary>
    /// Serial port link (8N1, no handshake). A background thread reads and raises OnReceiving
    /// with the bytes of each read.
    /// </summary>
    public class SerialClient : IDisposable
    {
        private readonly SerialPort port;
        private volatile bool open;
        private Thread reader;

        public SerialClient(string portName, int baudRate)
        {
            port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One) { Handshake = Handshake.None, ReadTimeout = 500 };
        }

        public event EventHandler<DataStreamEventArgs> OnReceiving;

        /// <summary>Opens the port and starts reading; false when the port cannot be opened.</summary>
        public bool OpenConn()
        {
            if (open) return true;
            try { port.Open(); }
            catch (Exception ex)
            {
                Logger.writeToLogFile("SerialClient: " + port.PortName + " not opened: " + ex.Message);
                return false;
            }
            open = true;
            reader = new Thread(Read) { IsBackground = true, Name = "SerialClient " + port.PortName };
            reader.Start();
            return true;
        }

        private void Read()
        {
            byte[] buffer = new byte[4096];
            while (open)
            {
                int n;
                try { n = port.Read(buffer, 0, buffer.Length); }
                catch (TimeoutException) { continue; }
                catch (Exception) { break; }   // closed or gone
                if (n <= 0) continue;
                byte[] data = new byte[n];
                Array.Copy(buffer, data, n);
                try { OnReceiving?.Invoke(this, new DataStreamEventArgs(data)); }
                catch (Exception ex) { Logger.writeToLogFile("SerialClient: receiver failed: " + ex.Message); }
            }
            open = false;
        }

        /// <summary>Sends the bytes; throws when the port is not open.</summary>
        public void Transmit(byte[] data)
        {
            port.Write(data, 0, data.Length);
        }

        public void CloseConn()
        {
            open = false;
            try { if (port.IsOpen) port.Close(); }
            catch (Exception) { }
            if (reader != null && reader != Thread.CurrentThread) reader.Join(1000);
            reader = null;
        }

        public void Dispose()
        {
            CloseConn();
            port.Dispose();
        }
    }
}
