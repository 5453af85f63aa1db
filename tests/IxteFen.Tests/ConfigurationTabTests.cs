/*
 * Drives the Configuration tab's parameter rows as a user would: choosing values in row combos,
 * storing through the tab's Store/Cancel buttons after answering Yes, then checking the device's
 * holding registers and which rows are shown or enabled. Helpers address a row by panel name and
 * register and go through App.Choose, which raises SelectionChangeCommitted so the form's own
 * handlers run. Tests that store write the old value back, and others end with Cancel, because one
 * connected program serves every test.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxteFen.Tests
{
    [Collection("App")]
    public class ConfigurationTabTests
    {
        private const string StoreButtons = "userControl_StoreButton_Configuration";
        private readonly App app;

        public ConfigurationTabTests(App app)
        {
            this.app = app;
            app.Connect();
            app.Click("myButton_Configuration");
        }

        private void Choose(string panel, ushort register, int value) => app.Choose(app.ValueCombo(app.Row(panel, register)), value);

        private object Shown(string panel, ushort register) => app.Ui(() => app.ValueCombo(app.Row(panel, register)).SelectedValue);

        private bool Visible(string panel, ushort register) => app.Ui(() => app.Row(panel, register).Visible);

        /// <summary>
        /// Answers the single confirmation with Yes; ClickAndAnswer returns only after the Store
        /// handler, write included, has finished.
        /// </summary>
        private void Store() => app.ClickAndAnswer(app.ButtonIn(StoreButtons, "myButton_Store"), App.Press("Yes"));

        [Fact]
        public void StoreAnalogOutputSetting_WritesAndRereads()
        {
            // A changed choice enables Store, but nothing is written until Store, after which the
            // combo shows the value read back.
            Choose("panel_Conf_Set_AnOut1", 405, 2);
            Assert.True(app.Ui(() => app.ButtonIn(StoreButtons, "myButton_Store").Enabled));

            Store();

            Assert.Equal(2, app.Holding(405));
            Assert.Equal(2, Shown("panel_Conf_Set_AnOut1", 405));
            app.Write(405, (short)0);
        }

        [Fact]
        public void Cancel_AfterOutputVariableChange_ShowsTheRowsOfTheOldVariable()
        {
            // Choosing 1 for register 401 shows row 403; Cancel must restore the choice (0, as the
            // device still holds) and show 404/406 instead of 403/402.
            Choose("panel_Conf_Set_AnOut1", 401, 1);
            Assert.True(Visible("panel_Conf_Set_AnOut1", 403));

            app.Click(app.ButtonIn(StoreButtons, "myButton_Cancel"));

            Assert.Equal(0, Shown("panel_Conf_Set_AnOut1", 401));
            Assert.Equal(new[] { true, true, false, false }, new ushort[] { 404, 406, 403, 402 }.Select(r => Visible("panel_Conf_Set_AnOut1", r)));
            Assert.False(app.Ui(() => app.ButtonIn(StoreButtons, "myButton_Store").Enabled));
            Assert.Equal(0, app.Holding(401));
        }

        [Fact]
        public void OutputVariable_ShowsOnlyItsPairOfRows()
        {
            // As read at connect: AO2 variable 2 (damper position).
            Assert.Equal(new[] { false, false, false, false, true, true }, new ushort[] { 434, 436, 433, 432, 439, 438 }.Select(r => Visible("panel_Conf_Set_AnOut2", r)));

            // pairs[v] lists the two rows of output variable v; at v = 1, for example, only 403
            // and 402 must be visible and the other four hidden.
            var pairs = new[] { new ushort[] { 404, 406 }, new ushort[] { 403, 402 }, new ushort[] { 409, 408 } };
            for (int variable = 0; variable < 3; variable++)
            {
                Choose("panel_Conf_Set_AnOut1", 401, variable);
                foreach (ushort register in pairs.SelectMany(p => p))
                    Assert.Equal(pairs[variable].Contains(register), Visible("panel_Conf_Set_AnOut1", register));
            }
            app.Click(app.ButtonIn(StoreButtons, "myButton_Cancel"));
        }

        [Fact]
        public void OverrideTriggerLevel_EditableOnlyWith2To10VAnalogFlowControl()
        {
            // Row 511 is enabled only while 500 is 2 or 3, 70 is 2 and 71 is 1; each later step
            // breaks one of these and expects it disabled again.
            bool Editable() => app.Ui(() => app.ValueCombo(app.Row("panel_Conf_Set_AnIn", 511)).Enabled);
            Assert.False(Editable());

            Choose("panel_Conf_Set_AnIn", 500, 2);
            Choose("panel_Conf_Ctrl", 70, 2);
            Choose("panel_Conf_Ctrl", 71, 1);
            Assert.True(Editable());
            Choose("panel_Conf_Set_AnIn", 500, 3);
            Assert.True(Editable());

            Choose("panel_Conf_Ctrl", 71, 0);
            Assert.False(Editable());
            Choose("panel_Conf_Ctrl", 71, 1);
            Choose("panel_Conf_Ctrl", 70, 1);
            Assert.False(Editable());
            Choose("panel_Conf_Ctrl", 70, 2);
            Choose("panel_Conf_Set_AnIn", 500, 1);
            Assert.False(Editable());

            app.Click(app.ButtonIn(StoreButtons, "myButton_Cancel"));
            Assert.False(Editable());
        }

        [Fact]
        public void ConfigurationSetpoints_FollowControlledVariableAndSource()
        {
            var angle = app.Find<UserControl_Parameter>("ucParm_Conf_Setpoint_302_angle");
            var flow = app.Find<UserControl_Parameter>("ucParm_Conf_Setpoint_314_flow");

            // Each step is stored: 70 = 1 shows the angle setpoint row, editable at first and
            // read-only once 71 is 1; 70 = 2 with 71 = 0 shows the flow setpoint row instead.
            Choose("panel_Conf_Ctrl", 70, 1);
            Store();
            Assert.True(app.Ui(() => angle.Visible && angle.Get_TextBoxValue().Enabled));
            Assert.False(app.Ui(() => flow.Visible));

            Choose("panel_Conf_Ctrl", 71, 1);
            Store();
            Assert.True(app.Ui(() => angle.Visible && !angle.Get_TextBoxValue().Enabled));

            Choose("panel_Conf_Ctrl", 70, 2);
            Choose("panel_Conf_Ctrl", 71, 0);
            Store();
            Assert.True(app.Ui(() => flow.Visible && flow.Get_TextBoxValue().Enabled));
        }

        [Fact]
        public void OverrideFunction_ExecuteWritesAndRereadsAfterTheDuration()
        {
            app.Write(150, (short)0);
            // Choosing for 151 leaves Store disabled; the value reaches the device only through
            // the Execute button.
            Choose("panel_Conf_Set_Bus", 151, 3);
            Assert.False(app.Ui(() => app.ButtonIn(StoreButtons, "myButton_Store").Enabled));

            // The countdown message must come 3.5 to 10 s after the click; 151 is zeroed on the
            // device meanwhile, so the reread after it shows 0.
            var watch = Stopwatch.StartNew();
            app.Click("button_ExecuteOverrideFunction");

            Assert.Equal(3, app.Holding(151));
            app.Write(151, (short)0);
            app.WaitFor(() => app.Log.Contains("Override function expected to be completed."), "the override countdown", 10000);
            Assert.InRange(watch.ElapsedMilliseconds, 3500, 10000);
            Assert.Equal(0, Shown("panel_Conf_Set_Bus", 151));
            app.Write(150, (short)2);
        }

        [Fact]
        public void DeviceType_FtmuAndFtdDisableTheirPanels()
        {
            foreach (int type in new[] { 1, 2, 0 })
            {
                // Input register 6 is read at connect, so each value needs a reconnect; type 1
                // keeps only the output panels, type 2 disables all listed, and 0 comes last to
                // leave every panel enabled for later tests.
                App.SetInputRegister(6, type);
                app.Disconnect();
                app.Connect();

                bool controlPanels = type == 0, outputPanels = type != 2;
                Assert.Equal(controlPanels, app.Ui(() => app.Find<Panel>("panel_SetCtrlBus").Enabled));
                Assert.Equal(controlPanels, app.Ui(() => app.Find<Panel>("panel_SetCtrlAnIn").Enabled));
                Assert.Equal(controlPanels, app.Ui(() => app.Find<Panel>("panel_Ctrl").Enabled));
                Assert.Equal(outputPanels, app.Ui(() => app.Find<Panel>("panel_SetAO1").Enabled));
                Assert.Equal(outputPanels, app.Ui(() => app.Find<Panel>("panel_SetAO2").Enabled));
                Assert.Equal(controlPanels, app.Ui(() => app.Row("panel_ReadData", 350).Enabled));
            }
        }
    }
}
