/*
 * Holds the settings for one device link (serial, TCP, file or none) in a Connection_Data struct,
 * plus a runtime Connected flag. Clear copies the null template over the settings, and Clone
 * copies only the settings. Equals compares only the fields that matter for the current mode.
 * NullConnectionData and Connected carry XmlIgnore, so XmlSerializer writes only ConnectionData.
 */
using System;
using System.Xml.Serialization;

namespace GarreRex
{
    public class Connection
    {
        public enum ConnectionMode { ConnSerial, ConnTcp, ConnFile, None };

        public struct Connection_Data
        {
            public Connection.ConnectionMode connMode;
            public bool modbus;
            public bool canbus;
            public string ipAddress;
            public int ipPort;
            public int ipPortCanbus;
            public string comPort;
            public int baudrate;
            public bool corrDataService;
            public bool joystick;
        };

        #region Member
        /// <summary>
        /// Template that Clear copies in, with mode None. It can be replaced through
        /// NullConnectionData, so Clear applies whatever template was set last.
        /// </summary>
        private Connection_Data m_nullConnectionData = new Connection_Data()
        {
            connMode = ConnectionMode.None,
            modbus = false,
            canbus = false,
            ipAddress = "",
            ipPort = 0,
            ipPortCanbus = 0,
            comPort = "",
            baudrate = 19200,
            corrDataService = false,
            joystick = false
        };

        /// <summary>
        /// Settings of a new instance made with the parameterless constructor: serial mode at 19200
        /// baud with an empty port name.
        /// </summary>
        private Connection_Data m_ConnectionData = new Connection_Data()
        {
            connMode = ConnectionMode.ConnSerial,
            modbus = false,
            canbus = false,
            ipAddress = "",
            ipPort = 0,
            ipPortCanbus = 0,
            comPort = "",
            baudrate = 19200,
            corrDataService = false,
            joystick = false
        };
        private bool m_connected = false;
        #endregion

        public Connection()
        {}
        
        public Connection(ConnectionMode mode, string ip, int port, int portCanbus, string comport, int baud, bool joy, bool mbus, bool cbus)
            : this()
        {
            // corrDataService is always false here, whatever the caller wants, and the chained
            // this() adds nothing.
            m_ConnectionData = new Connection_Data() { comPort = comport, ipAddress = ip, ipPort = port, ipPortCanbus = portCanbus, connMode = mode, modbus = mbus, canbus = cbus, baudrate = baud, corrDataService = false, joystick = joy};
        }

        /// <summary>
        /// Because Connection_Data is a struct, the getter returns a copy. Callers must assign a
        /// whole new struct; changing a field of the returned value does not reach this object.
        /// </summary>
        public Connection_Data ConnectionData
        {
            get { return m_ConnectionData; }
            set { m_ConnectionData = value; }
        }

        [XmlIgnore]
        public Connection_Data NullConnectionData
        {
            get { return m_nullConnectionData; }
            set { m_nullConnectionData = value; }
        }

        [XmlIgnore]
        public bool Connected
        {
            get { return m_connected; }
            set { m_connected = value; }
        }

        public void Clear()
        {
            // Struct assignment copies the template, so later edits to it do not change settings
            // that were already cleared.
            ConnectionData = m_nullConnectionData;
        }

        public Connection Clone()
        {
            Connection ret = new Connection();
            // Connected is not copied, so the clone starts with Connected false and the default
            // null template.
            ret.ConnectionData = this.ConnectionData;
            return ret;
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to Connection return false.
            Connection p = obj as Connection;

            if ((Object)p == null)
            {
                return false;
            }

            // Different modes are never equal. For the same mode, fields of other modes are
            // ignored: two serial connections with equal comPort, baudrate and corrDataService are
            // equal even if their ipAddress differs.
            if (m_ConnectionData.connMode == p.ConnectionData.connMode)
            {
                if (m_ConnectionData.connMode == ConnectionMode.ConnSerial)
                {
                    return ((this.m_ConnectionData.comPort == p.ConnectionData.comPort) && (this.m_ConnectionData.baudrate == p.ConnectionData.baudrate) && (this.m_ConnectionData.corrDataService == p.ConnectionData.corrDataService));
                }
                else if (m_ConnectionData.connMode == ConnectionMode.ConnTcp)
                {
                    return ((this.m_ConnectionData.ipAddress == p.ConnectionData.ipAddress) && 
                            (this.m_ConnectionData.ipPort == p.ConnectionData.ipPort) &&
                            (this.m_ConnectionData.ipPortCanbus == p.ConnectionData.ipPortCanbus) &&
                            (this.m_ConnectionData.modbus == p.ConnectionData.modbus) &&
                            (this.m_ConnectionData.canbus == p.ConnectionData.canbus) &&
                            (this.m_ConnectionData.corrDataService == p.ConnectionData.corrDataService));
                }
                else
                {
                    // ConnFile and None both land here and compare only the joystick flag.
                    return (this.m_ConnectionData.joystick == p.ConnectionData.joystick);
                }
            }
            else
            {
                return false;
            }
        }
    }
}
