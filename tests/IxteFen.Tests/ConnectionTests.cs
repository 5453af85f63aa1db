/*
 * Checks connecting and disconnecting from the Connection tab against the device at App.Port:
 * values read at connect, refusals for a silent slave id, an out-of-range address and a port that
 * cannot be opened, slave errors for an absent register, and a link lost while polling. Most tests
 * disconnect first so they see a whole connect, since all tests share one running program.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;
using static Privoza.ModbusIf;

namespace IxteFen.Tests
{
    [Collection("App")]
    public class ConnectionTests
    {
        private readonly App app;

        /// <summary>
        /// Unlike the other classes it does not connect here, as several tests must begin
        /// disconnected.
        /// </summary>
        public ConnectionTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void Connect_ReadsBasicParametersAndShowsDeviceTab()
        {
            app.Disconnect();
            app.Connect();

            Assert.EndsWith("(Connected)", app.Ui(() => app.Form.Text));
            Assert.True(app.Ui(() => app.Find<Panel>("panel_Device").Visible));
            Assert.Equal("12352024", ConnectionHandler.Serial);
            Assert.Equal("UltraLink Controller FTCU", ConnectionHandler.DeviceName);
            Assert.Equal("250", ConnectionHandler.NomSize);
            Assert.Equal("4711", ConnectionHandler.InstallationID);
            Assert.Equal("250 mm", app.Ui(() => app.Row("panel_DeviceInfo", 8).Controls.Find("label_Value", false)[0].Text));
            Assert.Contains("Read by Modbus: Input '6', value: '0'", app.Log);
        }

        [Fact]
        public void Connect_ToSilentSlaveId_StaysNotConnected()
        {
            app.Disconnect();
            // Slave id 7 gets no answer, so the title ends with "(Not Connected)" and the
            // Connection tab stays up.
            app.Connect("7");

            Assert.False(app.Connected);
            Assert.EndsWith("(Not Connected)", app.Ui(() => app.Form.Text));
            Assert.True(app.Ui(() => app.Find<Panel>("panel_Connection").Visible));
        }

        [Fact]
        public void Connect_WithWeekOfThreeDigits_GivesSerialWithLeadingZero()
        {
            app.Disconnect();
            // A three-digit register 5 must appear in the serial with a leading zero; finally
            // writes back 1523 and disconnects so the next Connect reads the usual serial.
            App.SetInputRegister(5, 312);
            try
            {
                app.Connect();
                Assert.True(app.Connected);
                Assert.Equal("01232024", ConnectionHandler.Serial);
            }
            finally
            {
                App.SetInputRegister(5, 1523);
                app.Disconnect();
            }
        }

        [Fact]
        public void Connect_WithModbusAddressNotANumberOrAbove255_ShowsErrorAndStaysOnConnectionTab()
        {
            app.Disconnect();
            // "abc" fails to parse and 256 exceeds 255; both must give the same error box without
            // the Connecting panel staying up.
            foreach (string slaveId in new[] { "abc", "256" })
            {
                app.Ui(() => app.Find<TextBox>("textBox_SlaveID").Text = slaveId);
                string error = app.ClickAndAnswer("button_Connect", App.Press("OK"));

                Assert.Contains("Modbus address is not within the range 0-255", error);
                Assert.False(app.Connected);
                Assert.True(app.Ui(() => app.Find<Panel>("panel_Connection").Visible && !app.Find<Panel>("panel_Connecting").Visible));
            }
            app.Connect();
            Assert.True(app.Connected);
        }

        [Fact]
        public void Connect_ToPortThatCannotBeOpened_ShowsErrorAndLetsConnectAgain()
        {
            app.Disconnect();
            ComboBox ports = app.Find<ComboBox>("comboBox_COM_Port");
            // An unopenable port name is added and selected, then removed after the attempt so
            // later tests see only the real ports.
            app.Ui(() => ports.SelectedIndex = ports.Items.Add("/dev/ttyUSB-unplugged"));
            string error = app.ClickAndAnswer("button_Connect", App.Press("OK"));
            app.Ui(() => ports.Items.Remove("/dev/ttyUSB-unplugged"));

            Assert.Contains("Could not Open serial port", error);
            Assert.Equal(ConnectionHandler.ConnectionState.Disconnected, app.Ui(() => ConnectionHandler.GetInstance().connectionState));
            app.WaitFor(() => app.Find<Panel>("panel_Connection").Visible && !app.Find<Panel>("panel_Connecting").Visible, "the Connection tab");
            app.Connect();
            Assert.True(app.Connected);
        }

        [Fact]
        public void MissingAddress_WriteLogsSlaveError_ReadGivesNaN()
        {
            app.Connect();
            float read = app.Ui(() =>
            {
                // A row built only in code for holding register 999: the write must log the slave
                // error and the read give NaN rather than throw.
                var missing = new UserControl_Parameter();
                missing.Initialize("Missing", "MISSING", 0f, 1f, "", RegisterType.HoldingRegister, 999, false, "16bit", false, false);
                ConnectionHandler.GetInstance().WriteParameterByModbus(missing, 1f);
                return ConnectionHandler.GetInstance().ReadParameterByModbus(missing);
            });
            Assert.Contains("ERROR: Could not write parameter by modbus: addr: '999', name: 'Missing', value: '1'. Is value out of limits?", app.Log);
            Assert.True(float.IsNaN(read));
        }

        [Fact]
        public void Disconnect_ReturnsToConnectionTabWithSettingsUnlocked()
        {
            app.Connect();
            Assert.False(app.Ui(() => app.Find<ComboBox>("comboBox_COM_Port").Enabled));

            app.Click("myButton_Disconnect");
            // An empty Ui call returns only after the UI thread has run the messages queued before
            // it, including the click's posted work.
            app.Ui(() => { });

            Assert.False(app.Connected);
            Assert.True(app.Ui(() => app.Find<Panel>("panel_Connection").Visible));
            Assert.True(app.Ui(() => app.Find<ComboBox>("comboBox_COM_Port").Enabled));
            Assert.True(app.Ui(() => app.Find<Button>("button_Connect").Enabled));
        }

        [Fact]
        public void LinkLoss_IsFoundByPollThread()
        {
            app.Connect();
            string device = Environment.GetEnvironmentVariable("DEVICE_PID");
            // SIGSTOP freezes the device process without closing the port, so only polling can
            // notice; the 60 s wait allows for that, and finally resumes it with SIGCONT even on
            // timeout.
            Process.Start("kill", "-STOP " + device).WaitForExit();
            try
            {
                app.WaitFor(() => app.Find<Panel>("panel_Connection").Visible, "the Connection tab", 60000);
                Assert.False(app.Connected);
            }
            finally
            {
                Process.Start("kill", "-CONT " + device).WaitForExit();
            }
            app.Connect();
            Assert.True(app.Connected);
        }
    }
}
