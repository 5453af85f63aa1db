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

        private string GeneralLog => File.ReadAllText(Path.Combine(App.Folder, ConnectionHandler.Serial + ".txt"));

        [Fact]
        public void Messages_AreShownAndWrittenToTheGeneralLogOfTheSerial()
        {
            app.Ui(() => UserControl_Bottom.Append("Message for the log"));

            Assert.Contains("Message for the log", app.Log);
            Assert.Contains("Message for the log", GeneralLog);
            Assert.Equal("UltraLink Controller FTCU, serial number 12352024, size 250 mm, designation 4711", app.Ui(() => app.Find<Label>("label_Connection").Text));
        }

        [Fact]
        public void DebugMessages_AreShownOnlyWithDebugPrinting()
        {
            app.Ui(() => UserControl_Bottom.Append("DEBUG: hidden line"));
            Assert.DoesNotContain("DEBUG: hidden line", app.Log);

            Form1.Debug_PrintDebugMessages = true;
            try
            {
                app.Ui(() => UserControl_Bottom.Append("DEBUG: shown line"));
            }
            finally
            {
                Form1.Debug_PrintDebugMessages = false;
            }
            Assert.Contains("DEBUG: shown line", app.Log);
        }

        [Fact]
        public void GeneralLogCheckbox_TurnsTheFileOff()
        {
            var box = app.Find<CheckBox>("checkBox_FileGeneralLog");
            app.Ui(() => box.Checked = false);
            try
            {
                app.Ui(() => UserControl_Bottom.Append("Not for the file"));
            }
            finally
            {
                app.Ui(() => box.Checked = true);
            }
            Assert.Contains("Not for the file", app.Log);
            Assert.DoesNotContain("Not for the file", GeneralLog);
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

            app.Click(app.ButtonIn("userControl_Support1", "myButton_License"));

            var licence = app.Ui(() => Application.OpenForms.OfType<Form_License>().Single());
            Assert.Contains("LICENSE AGREEMENT", app.Ui(() => licence.Controls.Find("richTextBox_licence", true).Single().Text));
            app.Ui(() => licence.Close());
        }
    }
}
