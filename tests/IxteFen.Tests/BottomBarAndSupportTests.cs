/*
 * Exercises the bottom bar and Support tab of the running program: connect messages in the message
 * box and in the general log file, the alarm label fed by polling, register-address prefixes on
 * row names, and the licence dialog. All tests share one App through the "App" collection, so
 * every test puts back what it changes (debug flag, file-log check box, alarm register) before
 * later tests run.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IxteFen.Tests
{
    [Collection("App")]
    public class BottomBarAndSupportTests
    {
        private readonly App app;

        public BottomBarAndSupportTests(App app)
        {
            this.app = app;
            app.Connect();
        }

        [Fact]
        public void ConnectMessages_AreShownAndWrittenToTheGeneralLog_DebugLinesOnlyToTheFile_NoneWithTheFileOff()
        {
            // The file is named after the serial read at connect and lies in App.Folder, which
            // Connect types into the log-file box.
            string generalLog = Path.Combine(App.Folder, ConnectionHandler.Serial + ".txt");
            // Each phase starts from a deleted file and an empty message box, so the asserts see
            // only the lines of that one connect.
            void Reconnect()
            {
                app.Disconnect();
                File.Delete(generalLog);
                app.Ui(() => app.Find<TextBox>("textBox_Messages").Clear());
                app.Connect();
            }
            const string Read = "Read by Modbus: Holding '50', value: '4711'";

            Reconnect();
            Assert.Contains(Read, app.Log);
            Assert.DoesNotContain("DEBUG:", app.Log);
            Assert.Contains(Read, File.ReadAllText(generalLog));
            Assert.Contains("DEBUG: GuiUpdateAllValues() BEGIN", File.ReadAllText(generalLog));
            Assert.Equal("UltraLink Controller FTCU, serial number 12352024, size 250 mm, designation 4711", app.Ui(() => app.Find<Label>("label_Connection").Text));

            // The first phase shows debug lines in the file without this flag; the flag adds them
            // to the message box, and finally clears it even if connecting throws.
            Form1.Debug_PrintDebugMessages = true;
            try
            {
                Reconnect();
            }
            finally
            {
                Form1.Debug_PrintDebugMessages = false;
            }
            Assert.Contains("DEBUG: GuiUpdateAllValues() BEGIN", app.Log);

            // Tick toggles, so the Tick in finally switches file logging back on; in between, the
            // message is still shown but no file is created.
            var box = app.Find<CheckBox>("checkBox_FileGeneralLog");
            app.Tick(box);
            try
            {
                Reconnect();
            }
            finally
            {
                app.Tick(box);
            }
            Assert.Contains(Read, app.Log);
            Assert.False(File.Exists(generalLog));
        }

        [Fact]
        public void Alarms_AreReadEveryTickWhileConnected()
        {
            var alarms = app.Find<Label>("label_Alarms");
            app.WaitFor(() => alarms.Text == "No alarms", "no alarms");
            try
            {
                App.SetInputRegister(UserControl_Bottom.AlarmRegister, 5);
                app.WaitFor(() => alarms.Text == "Alarms: 0x0005", "the alarm");

                // After disconnecting, the register is cleared and 2.5 s pass, yet the label keeps
                // the last alarm, so alarms are read only while connected.
                app.Disconnect();
                App.SetInputRegister(UserControl_Bottom.AlarmRegister, 0);
                Thread.Sleep(2500);
                Assert.Equal("Alarms: 0x0005", app.Ui(() => alarms.Text));
            }
            finally
            {
                App.SetInputRegister(UserControl_Bottom.AlarmRegister, 0);
            }
            app.Connect();
            app.WaitFor(() => alarms.Text == "No alarms", "no alarms after connect");
        }

        [Fact]
        public void ShowRegisterAddresses_PrefixesRowNames()
        {
            var show = app.Find<CheckBox>("checkBox_ShowRegAddr");
            // The labels are taken once, so the asserts check the same controls being relabelled
            // in place when the check box changes.
            var name = app.Ui(() => app.Row("panel_Conf_Ctrl", 70).Controls.Find("label_Name", false).Single());
            var reading = app.Ui(() => app.Row("panel_ReadData", 350).Controls.Find("label_Name", false).Single());

            app.Ui(() => show.Checked = true);
            Assert.Equal("4x70 Controlled variable", app.Ui(() => name.Text));
            Assert.Equal("3x350 Flow rate", app.Ui(() => reading.Text));
            Assert.Equal("4x70 Controlled variable", app.Ui(() => app.Find<Label>("label_controlledVariable").Text));

            app.Ui(() => show.Checked = false);
            Assert.Equal("Controlled variable", app.Ui(() => name.Text));
            Assert.Equal("Flow rate", app.Ui(() => reading.Text));
        }

        [Fact]
        public void SupportTab_LicenceButtonOpensTheLicenceAgreement()
        {
            app.Click("myButton_Support");
            Assert.True(app.Ui(() => app.Find<Panel>("panel_Support").Visible));

            // The licence button lives inside the Support user control, so it is looked up under
            // that parent.
            app.Click(app.ButtonIn("userControl_Support1", "myButton_License"));

            var licence = app.Ui(() => Application.OpenForms.OfType<Form_License>().Single());
            Assert.Contains("LICENSE AGREEMENT", app.Ui(() => licence.Controls.Find("richTextBox_licence", true).Single().Text));
            app.Ui(() => licence.Close());
        }
    }
}
