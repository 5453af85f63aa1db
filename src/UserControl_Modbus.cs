/*
 * Collects serial Modbus settings (port, slave address, baud rate, parity and stop bits) for
 * ConnectionHandler and locks them while a connection is up. The constructor fills the lists from
 * the system's port names and from fixed option tables, then subscribes to the singleton's
 * connection events. Those events are posted onto the UI thread with BeginInvoke and end in
 * GuiSetConnected. The getters turn the selections back into the SerialPort types that Connect
 * takes.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace IxteFen
{
    public partial class UserControl_Modbus : UserControl
    {
        /// <summary>
        /// Set to false in the constructor when no serial ports exist, at the same time as the
        /// error message box is shown.
        /// </summary>
        public Boolean ComPortAvailable = true;

        public UserControl_Modbus()
        {
            InitializeComponent();

            textBox_SlaveID.BorderStyle = BorderStyle.FixedSingle;

             
            // Ports are read only once, here, so ports that appear later do not show up in the
            // list.
            var availablePorts = SerialPort.GetPortNames();
            
            comboBox_COM_Port.DisplayMember = "Text";
            foreach (string port in availablePorts)
                comboBox_COM_Port.Items.Add(port);

            // The first port is preselected because GetCOM_port needs a selected item; with no
            // ports, SelectedItem stays null.
            if (comboBox_COM_Port.Items.Count > 0)
            {
                comboBox_COM_Port.SelectedIndex = 0;
            }
            else
            {
                ComPortAvailable = false;
                MessageBox.Show("ERROR: No COM ports available.");
            }

            comboBox_Baud.DisplayMember = "Text";
            comboBox_Baud.ValueMember = "Value";
            // Each bound item pairs display text with an int Value. SelectedValue returns that
            // boxed int, which GetBaud unboxes. 19200 is the default.
            var items = new[] {
                                new {Text = "9600", Value = 9600},
                                new {Text = "19200", Value = 19200},
                                new {Text = "38400", Value = 38400},
                                new {Text = "76800", Value = 76800},
                            };
            comboBox_Baud.DataSource = items;
            comboBox_Baud.SelectedValue = 19200;

            comboBox_Parity.DisplayMember = "Text";
            comboBox_Parity.ValueMember = "Value";
            // Enum values are stored as int, so GetParity casts the boxed int back to Parity.
            // Index 0 makes Odd the default.
            var items2 = new[] {
                                new {Text = "Odd", Value = (int)Parity.Odd},
                                new {Text = "Even", Value = (int)Parity.Even},
                                new {Text = "None", Value = (int)Parity.None},
                            };
            comboBox_Parity.DataSource = items2;
            comboBox_Parity.SelectedIndex = 0;

            comboBox_Stopbit.DisplayMember = "Text";
            comboBox_Stopbit.ValueMember = "Value";
            // Index 0 makes one stop bit the default.
            var items3 = new[] {
                                new {Text = "1", Value = (int)StopBits.One},
                                new {Text = "2", Value = (int)StopBits.Two}
                            };
            comboBox_Stopbit.DataSource = items3;
            comboBox_Stopbit.SelectedIndex = 0;

            // Subscribes to the shared handler, then forces the disconnected look so the fields
            // start out editable.
            ConnectionHandler.GetInstance().ev_Connected += Handle_Connected;
            ConnectionHandler.GetInstance().ev_Disconnected += Handle_Disconnected;
            ConnectionHandler.GetInstance().ev_Connecting += Handle_Connecting;
            GuiSetConnected(false);
        }

        /// <summary>
        /// The handler may raise events off the UI thread; BeginInvoke posts the update to this
        /// control's thread and returns without waiting.
        /// </summary>
        protected void Handle_Connected(object sender, System.EventArgs e)
        {
            this.BeginInvoke(new MyDelegate(Delegate_Connected), null);
        }

        protected void Handle_Disconnected(object sender, System.EventArgs e)
        {
            this.BeginInvoke(new MyDelegate(Delegate_Disconnected), null);
        }

        protected void Handle_Connecting(object sender, System.EventArgs e)
        {
            this.BeginInvoke(new MyDelegate(Delegate_Connecting), null);
        }

        public delegate void MyDelegate();

        public void Delegate_Connected()
        {
            GuiSetConnected(true);
        }

        public void Delegate_Disconnected()
        {
            GuiSetConnected(false);
        }

        public void Delegate_Connecting()
        {

        }

        public byte GetSlaveID()
        {
            // Byte.Parse accepts only 0 to 255. Text such as "300" throws OverflowException, and
            // "abc" throws FormatException.
            return Byte.Parse(textBox_SlaveID.Text);
        }

        public String GetCOM_port()
        {
            return comboBox_COM_Port.SelectedItem.ToString();
        }

        public int GetBaud()
        {
            return (int)comboBox_Baud.SelectedValue;
        }

        public Parity GetParity()
        {
            return (Parity)comboBox_Parity.SelectedValue;
        }

        public StopBits GetStopbit()
        {
            return (StopBits)comboBox_Stopbit.SelectedValue;
        }

        /// <summary>
        /// Takes the enums and stores them as ints to match the bound Value fields.
        /// </summary>
        public void SetParameters(int baud, Parity parity, StopBits stopbit)
        {
            comboBox_Stopbit.SelectedValue = (int)stopbit;
            comboBox_Parity.SelectedValue = (int)parity;
            comboBox_Baud.SelectedValue = baud;
        }

        private void b_Connect_Click(object sender, EventArgs e)
        {
            // Arguments are evaluated left to right, so a bad slave ID throws before Connect is
            // reached.
            ConnectionHandler.GetInstance().Connect(GetCOM_port(), GetBaud(), GetParity(), GetStopbit(), GetSlaveID());
        }

        private void button_Disconnect_Click(object sender, EventArgs e)
        {
            ConnectionHandler.GetInstance().Disconnect(sender, e);
        }

        /// <summary>
        /// The settings are disabled while connected, so the parameters of the open session cannot
        /// be edited.
        /// </summary>
        private void GuiSetConnected(Boolean connected)
        {
            comboBox_COM_Port.Enabled = !connected;
            textBox_SlaveID.Enabled = !connected;
            comboBox_Baud.Enabled = !connected;
            comboBox_Parity.Enabled = !connected;
            comboBox_Stopbit.Enabled = !connected;
        }

    }
}
