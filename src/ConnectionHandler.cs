using System;
using System.Linq;
using System.IO.Ports;
using System.Threading;

using Modbus;

namespace IxteFen
{
    /// <summary>
    /// Handler class that handles the connection of the communication protocol (ModBus).
    /// </summary>
    class ConnectionHandler
    {
        // ___________________MEMBERS________________
        /// <summary>
        /// An enumeration type of connection states
        /// </summary>
        public enum ConnectionState
        {
            /// <summary>
            /// Connect() acts only from Disconnected, and the poll thread checks the link only
            /// while Connected.
            /// </summary>
            Disconnected,
            Connecting,
            Connected
        }
        /// <summary>
        /// The connection state of the ModBus connection. 
        /// </summary>
        public ConnectionState connectionState;

        private string portName;
        private int baud;
        private Parity parity;
        private StopBits stopbits;

        /// <summary>
        /// The ModBus ID of the slave.
        /// </summary>
        public byte slaveID;       // The ModbusID of the slave.
        private Thread pollThread; // Thread enabling polling for connection status.
        
        private static ConnectionHandler instance = null; // Singleton instance.

        /// <summary>
        /// These four are filled by ReadBasicParameters on each successful connect; until then
        /// Serial is "none" and the others are null.
        /// </summary>
        static public string NomSize;           // The nominal size of the device
        static public string DeviceName;        // The device type
        static public string InstallationID;    // The installation ID
        static public string Serial = "none";  // The serial number

        /// <summary>
        /// An event that is called when connection is requested.
        /// </summary>
        public event EventHandler ev_Connect;
        /// <summary>
        /// An event that is called when disconnection is requested.
        /// </summary>
        public event EventHandler ev_Disconnect;
        /// <summary>
        /// An event that is called for connection has succeeded.
        /// </summary>
        public event EventHandler ev_Connected;
        /// <summary>
        /// An event that is called while trying to connect.
        /// </summary>
        public event EventHandler ev_Connecting;
        /// <summary>
        /// An event for disconnection has succeeded.
        /// </summary>
        public event EventHandler ev_Disconnected;


        /// <summary>
        /// Stops the poll-thread.
        /// </summary>
        public void Stop()                      // Stops Poll thread
        {
            run = false;
        }

        /// <summary>
        /// Cleared only by Stop(); the poll loop sees it at its next pass, up to a second later.
        /// </summary>
        private   bool run  = true;
        /// <summary>
        /// A ModbusIf object handling the modbus communication
        /// </summary>
        public Privoza.ModbusIf modbus = new Privoza.ModbusIf();            // Modbus interface
        /// <summary>
        /// Whether the connection is polled.
        /// </summary>
        public bool poll = true;
        /// <summary>
        /// Whether read messages are logged without the DEBUG prefix.
        /// </summary>
        public bool InitialParameterRead = true;

        // ________________CONSTRUCTION/DECONSTRUCTION___________________
        /// <summary>
        /// Constructor that initializes the event listeners.
        /// </summary>
        public ConnectionHandler()  
        {
            // Public Connect(...) raises ev_Connect, which runs the private Connect()
            // synchronously on the caller's thread. ev_Disconnect is forwarded as ev_Disconnected,
            // so ev_Disconnected listeners hear both user and poll disconnects.
            ev_Connect += new EventHandler( Handle_Connect );
            ev_Disconnect += new EventHandler( Handle_Disconnect );
            // Every constructor call overwrites the shared instance, so a directly constructed
            // handler replaces it and starts another poll thread.
            instance = this;
            // A new Thread is a foreground thread by default, so this loop keeps the process alive
            // until Stop() is called.
            pollThread = new Thread(Poll);
            pollThread.Start();
        }

        /// <summary>
        /// Creates an instance if not already existing, as it is a singleton.
        /// </summary>
        /// <returns>Singleton ConnectionHandler instance</returns>
        public static ConnectionHandler GetInstance()
        {
            if( instance == null )
            {
                // Constructing here also starts the poll thread.
                instance = new ConnectionHandler();
            }
            return instance;
        }


        /// <summary>
        /// Gets whether or not we are connected and communication are available (System is polled for connectionstate)
        /// </summary>
        /// <returns>True if connected</returns>
        public bool Connected()
        { 
           return connectionState == ConnectionState.Connected;
        }

        /// <summary>
        /// Writes parameter values by Modbus. 
        /// </summary>
        /// <param name="ucParm">The user control parameter specifying address and datatype of the parameter to be written.</param>
        /// <param name="value">The value to be written</param>
        public void WriteParameterByModbus(UserControl_Parameter ucParm, float value)
        {
        
            // Logged before the write, so the entry appears even when the write then fails.
            UserControl_Bottom.Append( "Write parameter by Modbus: addr: '" + ucParm.register + "', name: '" + ucParm._Name + "', value: '" + value + "'");
            
            // Only timeouts, AggregateException and Modbus.SlaveException are logged here; any
            // other exception reaches the caller.
            try
            {
                // _Size must match exactly; any other value writes nothing and logs no error.
                if (ucParm._Size.Equals("16bit"))
                {                    
                        // The cast drops the fraction toward zero: 12.7 writes 12 and -3.9 writes
                        // -3.
                        ConnectionHandler.GetInstance().modbus.Write(ConnectionHandler.GetInstance().slaveID, ucParm.register, (short)value);
                }
                else if (ucParm._Size.Equals("32bit"))
                {                    
                        ConnectionHandler.GetInstance().modbus.Write(ConnectionHandler.GetInstance().slaveID, ucParm.register, (int)value);
                }
                else if (ucParm._Size.Equals("Float"))
                {
                    
                        ConnectionHandler.GetInstance().modbus.Write(ConnectionHandler.GetInstance().slaveID, ucParm.register, value);
                }
            }
            catch (TimeoutException)
            {
                UserControl_Bottom.Append("ERROR: Missing reply from Device");
            }
            catch (AggregateException)
            {
                UserControl_Bottom.Append("ERROR: Could not write parameter by modbus: addr: '" + ucParm.register + "', name: '" + ucParm._Name + "', value: '" + value + "'");
            }
            catch(Modbus.SlaveException)
            {
                UserControl_Bottom.Append("ERROR: Could not write parameter by modbus: addr: '" + ucParm.register + "', name: '" + ucParm._Name + "', value: '" + value + "'. Is value out of limits?");
            }
        
        }

        /// <summary>
        /// Reads a parameter value from the device by Modbus.
        /// </summary>
        /// <param name="ucParm">The user control parameter specifying address and datatype of the parameter to be read.</param>
        /// <returns>The value of the parameter.</returns>
        public float ReadParameterByModbus(UserControl_Parameter ucParm)
        {
            // Returned unchanged when the read times out.
            float tempValue = -1;
            try{
                tempValue = ConnectionHandler.GetInstance().modbus.Read(ConnectionHandler.GetInstance().slaveID, ucParm._Size, ucParm.type, ucParm.register);
            
            
            // Example: holding register 40 read as 3.5 gives "Read by Modbus: Holding '40', value:
            // '3.5'". Every non-holding type is labelled Input.
            string rMessage = "Read by Modbus: " + ((ucParm.type == Privoza.ModbusIf.RegisterType.HoldingRegister) ? "Holding" : "Input") + " '" + ucParm.register + "', value: '" + tempValue + "'";
            if (InitialParameterRead)
            {
                UserControl_Bottom.Append(rMessage);
            }
            else
            {
                UserControl_Bottom.Append("DEBUG: " + rMessage);
            }
            }            
            catch (TimeoutException)
            {
                // Only timeouts are caught; other read failures propagate and nothing is logged.
                UserControl_Bottom.Append("ERROR: Missing reply from Device");
            }
            return tempValue;
        }

        /// <summary>
        /// Connects to a device via modbus.
        /// </summary>
        /// <param name="portName">Name of the port (COM port)</param>
        /// <param name="baud">The baud rate</param>
        /// <param name="parity">The parity</param>
        /// <param name="stopbits">The number of stop bits in the communication</param>
        /// <param name="slaveID">The address of the slave device on the modbus network</param>
        public void Connect(string portName, int baud, Parity parity, StopBits stopbits, byte slaveID)
        {
            // Stored before ev_Connect is raised, because the private Connect() reads these
            // fields.
            this.portName = portName;
            this.baud = baud;
            this.parity = parity;
            this.stopbits = stopbits;
            this.slaveID = slaveID;

            if (ev_Connect != null)
            {
                ev_Connect( this, null );
            }
            // Set after the attempt; the poll thread checks only when this is true and the state
            // is Connected.
            poll = true;
        }
        
        /// <summary>
        /// Connects to a device via modbus. Invoked by the event listeners via the void Handle_Connect( object sender, EventArgs e) method.
        /// </summary>
        private void Connect() {
         // While Connecting or Connected a call does nothing; new port settings take effect only
         // after a disconnect.
         if (connectionState == ConnectionState.Disconnected)
            {
                // A port that is still open, as after a poll failure, skips reinitialisation and
                // ev_Connecting and goes straight to the handshake.
                if( modbus.IsOpen() == false )
                {
                    connectionState = ConnectionState.Connecting;
                    if (ev_Connecting != null)
                    {
                        ev_Connecting(this, null);
                    }

                    modbus.InitializePort(portName, baud, parity, stopbits);
                }
                // As long as port is succesfully openen
                if (modbus.IsOpen() == true)
                {
                    // attempt read connection
                    bool readConOK = modbus.CommunicateToSwitchProtocol(slaveID, "16bit", Privoza.ModbusIf.RegisterType.InputRegister, 1);

                    if ( readConOK == true )
                    {
                        connectionState = ConnectionState.Connected;
                        // Runs before ev_Connected so listeners already see NomSize, DeviceName,
                        // Serial and InstallationID.
                        ReadBasicParameters();  // Reads basic device info,
                        if (ev_Connected != null)
                        {
                            ev_Connected(this, null);
                        }
                    }
                    else
                    {
                        connectionState = ConnectionState.Disconnected;
                        // Closing on a failed handshake makes the next Connect reopen the port.
                        modbus.ClosePort();                         // End connection
                        if (ev_Disconnected != null)
                        {
                            ev_Disconnected(this, null);
                        }
                    }
                }
                else
                {
                    // The port could not be opened (InitializePort has said why): back to
                    // Disconnected, so that the next Connect tries again.
                    connectionState = ConnectionState.Disconnected;
                    if (ev_Disconnected != null)
                    {
                        ev_Disconnected(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the installation id and converts into a string.
        /// </summary>
        /// <returns>The installation ID as a string.</returns>
        private static string GetInstallationID()
        {
            UserControl_Parameter instID = new UserControl_Parameter();
            // Read as a 32-bit holding register at 50; the float result is turned into whole-number
            // text, exact up to 16777216.
            instID.Initialize("", "", 0f, 1f, "", Privoza.ModbusIf.RegisterType.HoldingRegister, 50, false, "32bit", false, false, 50);
            return ((double)ConnectionHandler.GetInstance().ReadParameterByModbus(instID)).ToString("F0");
        }

        /// <summary>
        /// Gets the nominal size of the device as a string.
        /// </summary>
        /// <returns>Nominal size</returns>
        private static string GetNomSize()
        {
            UserControl_Parameter nomSize = new UserControl_Parameter();
            nomSize.Initialize("", "", 0f, 1f, "", Privoza.ModbusIf.RegisterType.InputRegister, 8, false, "16bit", false, false);
            nomSize.SetValueAndDivide(ConnectionHandler.GetInstance().ReadParameterByModbus(nomSize));
            return nomSize.GetValue().ToString();
        }

        /// <summary>
        /// Gets the device name.
        /// </summary>
        /// <returns>The device name</returns>
        private static string GetDeviceName()
        {
            UserControl_Parameter devName = new UserControl_Parameter();
            devName.Initialize("", "", 0f, 1f, "_CON_DEV_", Privoza.ModbusIf.RegisterType.InputRegister, 6, false, "16bit", false, false);
            devName.SetValueAndDivide(ConnectionHandler.GetInstance().ReadParameterByModbus(devName));

            return devName.StringValue;
        }

        /// <summary>
        /// Generates the serial number from the device.
        /// </summary>
        /// <returns>The serial number</returns>
        private static string GenerateSerialString()
        {
            UserControl_Parameter paramYear = new UserControl_Parameter();
            UserControl_Parameter paramWeek = new UserControl_Parameter();

            paramYear.Initialize("", "", 0f, 1f, "", Privoza.ModbusIf.RegisterType.InputRegister, 4, false, "16bit", false, false);
            paramWeek.Initialize("", "", 0f, 1f, "", Privoza.ModbusIf.RegisterType.InputRegister, 5, false, "16bit", false, false);

            float fyear = ConnectionHandler.GetInstance().ReadParameterByModbus(paramYear);
            float fweek = ConnectionHandler.GetInstance().ReadParameterByModbus(paramWeek);

            string year = fyear.ToString();
            string week = fweek.ToString().PadLeft(4, '0');

            // Digits of the week text are reordered 0,2,3,1 and the year is appended: week 1234
            // and year 5678 give "13425678". Week text is padded to four characters with leading
            // zeros, so week 312 gives "0123" and "-1" after a timeout gives "0-10".
            string esn = week[0].ToString() + week[2].ToString() + week[3].ToString() + week[1].ToString() + year;

            return esn;

        }

        /// <summary>
        /// Read a number of basic parameters for usage to download the correct parameter sets.
        /// </summary>
        public static void ReadBasicParameters()
        {
            NomSize  = GetNomSize();
            DeviceName = GetDeviceName();
            Serial = GenerateSerialString();
            InstallationID = GetInstallationID();
        }

        private void Poll()
        {
            while (run)
            {
                if (connectionState == ConnectionState.Connected && poll)
                {
                // A failed poll marks the state Disconnected but leaves the port open. The events
                // fire on this background thread, so UI listeners need to marshal to the UI
                // thread.
                if (!modbus.Poll(slaveID, "16bit", Privoza.ModbusIf.RegisterType.InputRegister, 1))
                {
                    connectionState = ConnectionState.Disconnected;
                    if (ev_Disconnect != null) {
                        ev_Disconnect( this, null);
                    }
                }
            }
                // Sleeps in every state, so a pass runs at most once a second.
                Thread.Sleep(1000);
            }
         }
        /// <summary>
        ///  Disconnect the modbus communication.
        /// </summary>
        /// <param name="sender">Sender of the disconnect request</param>
        /// <param name="e">Event arguments</param>
        public void Disconnect( System.Object sender, EventArgs e)
        {
            // Manual control is switched off only when connected with its checkbox checked, and
            // before the port closes.
            if (Connected() && Form1.instance.GetCheckBox_ManualControl_Checked())
            {
                Form1.instance.ManualControl_Enable(false);
            }
            modbus.ClosePort();
            connectionState = ConnectionState.Disconnected;
            // Raising ev_Disconnect also raises ev_Disconnected through Handle_Disconnect, with
            // this caller's sender.
            if (ev_Disconnect!=null)
                ev_Disconnect(sender, e);
        }
        /// <summary>
        /// Event listener for the Connect event. Calls void Connect().
        /// </summary>
        /// <param name="sender">Sender of the connect request</param>
        /// <param name="e">Event arguments</param>
        protected void Handle_Connect(System.Object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Event listener for the Disconnect event.
        /// </summary>
        /// <param name="sender">Sender of the disconnect request</param>
        /// <param name="e">Event arguments</param>
        protected void Handle_Disconnect(System.Object sender, EventArgs e)
        {
            if (ev_Disconnected != null) {
                ev_Disconnected( sender, e);
            }
        }
    }
}
