using System;
using System.Windows.Forms;
using static Privoza.ModbusIf;

namespace IxteFen
{
    /// <summary>
    /// Bottom bar: the message log, the connected device, its alarms and the Disconnect button.
    /// </summary>
    public partial class UserControl_Bottom : UserControl
    {
        /// <summary>
        /// Input register holding the device's alarm bits; 0 means no alarm.
        /// </summary>
        public const ushort AlarmRegister = 20;

        private static UserControl_Bottom instance;

        public UserControl_Bottom()
        {
            InitializeComponent();
            instance = this;
        }

        /// <summary>
        /// Shows a message in the log box, "DEBUG:" messages only with Form1.Debug_PrintDebugMessages,
        /// and writes every message to the general log file.
        /// </summary>
        public static void Append(string text)
        {
            string line = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + "  " + text;
            if (instance != null && (Form1.Debug_PrintDebugMessages || !text.StartsWith("DEBUG:")))
            {
                instance.textBox_Messages.AppendText(line + "\r\n");
            }
            LoggerParameter.AppendToGeneralLog(line);
        }

        /// <summary>
        /// Shows the device that ConnectionHandler read at connect, or clears the text.
        /// </summary>
        public void UpdateConnectionText(bool clear)
        {
            label_Connection.Text = clear ? "" :
                ConnectionHandler.DeviceName + ", serial number " + ConnectionHandler.Serial + ", size " + ConnectionHandler.NomSize + " mm, designation " + ConnectionHandler.InstallationID;
        }

        /// <summary>
        /// Reads the alarm register while connected and shows it.
        /// </summary>
        public void ReadAlarms()
        {
            ConnectionHandler connectionHandler = ConnectionHandler.GetInstance();
            if (!connectionHandler.Connected())
                return;

            try
            {
                float value = connectionHandler.modbus.Read(connectionHandler.slaveID, "16bit", RegisterType.InputRegister, AlarmRegister);
                ushort alarms = (ushort)(short)value;
                label_Alarms.Text = float.IsNaN(value) ? "Alarms: could not be read" : (alarms == 0) ? "No alarms" : "Alarms: 0x" + alarms.ToString("X4");
            }
            catch (TimeoutException)
            {
                label_Alarms.Text = "Alarms: no reply from device";
            }
        }

        private void myButton_Disconnect_Click(object sender, EventArgs e)
        {
            ConnectionHandler.GetInstance().Disconnect(sender, e);
        }
    }
}
