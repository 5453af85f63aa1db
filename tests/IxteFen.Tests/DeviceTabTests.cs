/*
 * Tests the Device tab: editing rows in the designation, communication and on-site calibration
 * panels, storing them through the tab's Store/Cancel buttons or a row's own set button, and the
 * recalibrate, reboot and reset buttons. Edits go in through TypeInto, which raises KeyUp so the
 * row marks itself changed, and dialogs are answered through ClickAndAnswer in the order they
 * appear. Each test restores the registers it wrote, as one running program serves every test.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static Privoza.ModbusIf;

namespace IxteFen.Tests
{
    [Collection("App")]
    public class DeviceTabTests
    {
        private const string StoreButtons = "userControl_StoreButton_DevCommSettings";
        private readonly App app;

        public DeviceTabTests(App app)
        {
            this.app = app;
            app.Connect();
            app.Click("myButton_Device");
        }

        [Fact]
        public void StoreDesignation_AfterConfirmation_WritesAndRereads()
        {
            // Typing turns the value red and enables Store; after Yes, 32-bit register 50 holds
            // 4712, the box shows it and Store is disabled again.
            var row = app.Row("panel_DevDesignation", 50);
            app.TypeInto(row, "4712");
            Assert.Equal(Color.Red, app.Ui(() => row.Get_TextBoxValue().ForeColor));
            Assert.True(app.Ui(() => app.ButtonIn(StoreButtons, "myButton_Store").Enabled));

            string question = app.ClickAndAnswer(app.ButtonIn(StoreButtons, "myButton_Store"), App.Press("Yes"));

            Assert.Contains("Are you sure to store new settings?", question);
            Assert.Equal(4712, app.Holding(50, "32bit"));
            Assert.Equal("4712", app.Ui(() => row.Get_TextBoxValue().Text));
            Assert.False(app.Ui(() => app.ButtonIn(StoreButtons, "myButton_Store").Enabled));
            // The int literal picks the int overload of Write, matching the 32-bit reads of
            // register 50.
            app.Write(50, 4711);
        }

        [Fact]
        public void Cancel_DropsEdits()
        {
            var row = app.Row("panel_DevDesignation", 50);
            app.TypeInto(row, "99");

            // Cancel drops the typed 99 without writing: text back to 4711 in black, Store
            // disabled, device unchanged.
            app.Click(app.ButtonIn(StoreButtons, "myButton_Cancel"));

            Assert.Equal("4711", app.Ui(() => row.Get_TextBoxValue().Text));
            Assert.Equal(Color.Black, app.Ui(() => row.Get_TextBoxValue().ForeColor));
            Assert.False(app.Ui(() => app.ButtonIn(StoreButtons, "myButton_Store").Enabled));
            Assert.Equal(4711, app.Holding(50, "32bit"));
        }

        [Fact]
        public void StoreCommunicationSetting_WritesRebootAndDisconnects()
        {
            // Register 83 is zeroed first, so the 1 found afterwards shows this store also
            // requested a reboot, after which the program disconnects.
            app.Write(83, (short)0);
            app.Choose(app.ValueCombo(app.Row("panel_DeviceCommSettings", 2)), 2);

            app.ClickAndAnswer(app.ButtonIn(StoreButtons, "myButton_Store"), App.Press("Yes"));

            Assert.False(app.Connected);
            Assert.True(app.Ui(() => app.Find<Panel>("panel_Connection").Visible));
            app.Connect();
            Assert.Equal(2, app.Holding(2));
            Assert.Equal(1, app.Holding(83));
            app.Write(2, (short)1);
            app.Write(83, (short)0);
        }

        [Fact]
        public void StoreDeviceAddressOutOfRange_ShowsErrorAndWritesNothing()
        {
            app.Write(83, (short)0);
            var row = app.Row("panel_DeviceCommSettings", 1);
            // 256 is refused before any confirmation: only the OK error box appears, and registers
            // 1 and 83 stay as they were.
            app.TypeInto(row, "256");

            string error = app.ClickAndAnswer(app.ButtonIn(StoreButtons, "myButton_Store"), App.Press("OK"));

            Assert.Contains("Error: Modbus address is not within the range 0-255.", error);
            Assert.True(app.Connected);
            Assert.Equal(1, app.Holding(1));
            Assert.Equal(0, app.Holding(83));
            app.Click(app.ButtonIn(StoreButtons, "myButton_Cancel"));
        }

        [Fact]
        public void StoreValueThatDoesNotParse_ShowsStoreFailedAndWritesNothing()
        {
            var row = app.Row("panel_DevDesignation", 50);
            app.TypeInto(row, "12a");

            // "12a" gets past the Yes question and then fails, giving a second box with "Store
            // failed".
            string error = app.ClickAndAnswer(app.ButtonIn(StoreButtons, "myButton_Store"), App.Press("Yes"), App.Press("OK"));

            Assert.Contains("Store failed", error);
            Assert.Equal(4711, app.Holding(50, "32bit"));
            app.Click(app.ButtonIn(StoreButtons, "myButton_Cancel"));
        }

        [Fact]
        public void OnSiteCalibrationSet_WithPassword_WritesAndRereads()
        {
            var row = app.Row("panel_OnSiteFlowTempCalib", 321);
            app.TypeInto(row, "1.5");

            // The row's b_set button asks for a password; with the right one, 1.5 reaches register
            // 321 as 15.
            string prompt = app.ClickAndAnswer(app.ButtonIn(row, "b_set"), App.Type("Privoza"));

            Assert.Contains("Store settings", prompt);
            Assert.Equal(15, app.Holding(321));
            Assert.Equal("1.5", app.Ui(() => row.Get_TextBoxValue().Text));
            app.Write(321, (short)0);
        }

        [Fact]
        public void OnSiteCalibrationSet_WithWrongPassword_WritesNothing()
        {
            var row = app.Row("panel_OnSiteFlowTempCalib", 321);
            app.TypeInto(row, "2.5");

            // A password differing only in case is refused, so the check is case-sensitive.
            string error = app.ClickAndAnswer(app.ButtonIn(row, "b_set"), App.Type("privoza"), App.Press("OK"));

            Assert.Contains("Wrong password. Settings not stored", error);
            Assert.Equal(0, app.Holding(321));
        }

        [Fact]
        public void AngleRecalibrationAndReboot_WriteOneToTheirRegisters()
        {
            app.Write(300, (short)0);
            app.Write(83, (short)0);

            // Each button writes 1 only to its own register: recalibration leaves 83 at 0, and the
            // reboot click keeps the program connected.
            app.Click("b_ExecuteAncleCalib");
            Assert.Equal(1, app.Holding(300));
            Assert.Equal(0, app.Holding(83));

            app.Click("b_RebootDevice");
            Assert.Equal(1, app.Holding(83));
            Assert.True(app.Connected);
            app.Write(300, (short)0);
            app.Write(83, (short)0);
        }

        [Fact]
        public void ResetToDefault_WithPassword_WritesAndDisconnects()
        {
            app.Write(82, (short)0);

            // Reset asks only for the password, writes 1 to register 82 and disconnects, so the
            // test reconnects to read it back.
            app.ClickAndAnswer("b_ResetDeviceToDefault", App.Type("Privoza"));

            Assert.False(app.Connected);
            app.Connect();
            Assert.Equal(1, app.Holding(82));
            app.Write(82, (short)0);
        }
    }
}
