/*
 * Tests the measurement page: plotting to two charts, logging to a text file, unit selection,
 * manual control and column double-clicks. The constructor connects and opens the page before each
 * test. Dispose stops plotting and logging, sets both intervals back to 1, clears every row's
 * checks and resets the graph, so the shared App starts each test the same way. Rows are looked up
 * by panel and register: 350 is the flow row in l/s, 351 the m3/h flow row, and 251 a second
 * logged value.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace IxteFen.Tests
{
    [Collection("App")]
    public class MeasurementTests : IDisposable
    {
        private readonly App app;

        public MeasurementTests(App app)
        {
            this.app = app;
            app.Connect();
            app.Click("myButton_MeasurementAndSimulation");
        }

        public void Dispose()
        {
            app.Ui(() =>
            {
                // The button text is the only state checked, since a click toggles between start
                // and stop.
                if (app.Find<Button>("b_StartStopPlotting").Text == "Stop plotting")
                    app.Find<Button>("b_StartStopPlotting").PerformClick();
                if (app.Find<Button>("b_StartStopLogging").Text == "Stop logging")
                    app.Find<Button>("b_StartStopLogging").PerformClick();
                // Both intervals are reset because a test leaves invalid text in them.
                app.Find<TextBox>("tb_IntervalGraph").Text = "1";
                app.Find<TextBox>("tb_IntervalLog").Text = "1";
                // foreach casts each control to UserControl_Parameter, so this throws if the panel
                // ever holds another control type.
                foreach (UserControl_Parameter row in app.Find<Panel>("panel_ReadData").Controls)
                    row.ClearCheck();
                app.Find<Button>("b_ResetGraph").PerformClick();
            });
        }

        /// <summary>
        /// With searchAllChildren false, only the row's direct children are searched. Single throws
        /// if the box is missing or duplicated.
        /// </summary>
        private CheckBox Box(UserControl_Parameter row, string name) => app.Ui(() => (CheckBox)row.Controls.Find(name, false).Single());

        /// <summary>
        /// OnDoubleClick is protected, so it is raised by name to act like a real double-click on
        /// the label.
        /// </summary>
        private void DoubleClick(string label) => app.Ui(() => App.Raise(app.Find<Label>(label), "OnDoubleClick", EventArgs.Empty));

        [Fact]
        public void GraphChecked_PlotsReadValuesOnBothCharts_StopAndReset()
        {
            var flow = app.Row("panel_ReadData", 350);
            // Ticking a graph box is enough to start plotting, as the button text asserted below
            // shows without Start being clicked.
            app.Tick(Box(flow, "checkBox_Graph1"));

            var chart1 = app.Find<Chart>("chart1");
            var chart2 = app.Find<Chart>("chart2");
            // Two points prove the plot timer fired more than once, not just once at start.
            app.WaitFor(() => chart1.Series.IndexOf("FLOW_LPS") >= 0 && chart1.Series["FLOW_LPS"].Points.Count >= 2, "two points");
            Assert.Equal("Stop plotting", app.Ui(() => app.Find<Button>("b_StartStopPlotting").Text));
            // Compared to 3 decimal places, since the chart stores the read float as a double.
            Assert.Equal(123.4f, app.Ui(() => chart1.Series["FLOW_LPS"].Points.Last().Y), 3);
            Assert.True(app.Ui(() => chart1.Series["FLOW_LPS"].Enabled));
            // The series is added to both charts but enabled only on the chart whose box was
            // ticked, and chart2 still collects points.
            Assert.False(app.Ui(() => chart2.Series["FLOW_LPS"].Enabled));
            Assert.True(app.Ui(() => chart2.Series["FLOW_LPS"].Points.Count >= 2));

            app.Click("b_StartStopPlotting");
            Assert.Equal("Start plotting", app.Ui(() => app.Find<Button>("b_StartStopPlotting").Text));
            int points = app.Ui(() => chart1.Series["FLOW_LPS"].Points.Count);
            // With the interval at 1 from Dispose, a running timer would add points during this
            // wait.
            Thread.Sleep(1500);
            Assert.Equal(points, app.Ui(() => chart1.Series["FLOW_LPS"].Points.Count));

            app.Click("b_ResetGraph");
            // Reset removes the series themselves from both charts, not just their points.
            Assert.Equal(0, app.Ui(() => chart1.Series.Count + chart2.Series.Count));
        }

        [Fact]
        public void NonNumericIntervals_AreLoggedAndDoNotStart()
        {
            // The interval text must be a plain number: "2s" is rejected, and the error quotes the
            // input as typed.
            app.Ui(() => app.Find<TextBox>("tb_IntervalGraph").Text = "2s");
            app.Tick(Box(app.Row("panel_ReadData", 350), "checkBox_Graph2"));
            Assert.Contains("ERROR: Invalid number for plot interval: '2s'", app.Log);
            Assert.Equal("Start plotting", app.Ui(() => app.Find<Button>("b_StartStopPlotting").Text));

            // An empty interval is rejected the same way for logging.
            app.Ui(() => app.Find<TextBox>("tb_IntervalLog").Text = "");
            app.Click("b_StartStopLogging");
            Assert.Contains("ERROR: Invalid number for log interval: ''", app.Log);
            Assert.Equal("Start logging", app.Ui(() => app.Find<Button>("b_StartStopLogging").Text));
        }

        [Fact]
        public void Logging_WritesHeaderAndARowPerInterval()
        {
            string file = Path.Combine(App.Folder, "measurements.txt");
            app.Ui(() =>
            {
                app.Find<TextBox>("tb_logFileParameters").Text = file;
            });
            app.Tick(Box(app.Row("panel_ReadData", 350), "checkBox_Log"));
            app.Tick(Box(app.Row("panel_ReadData", 251), "checkBox_Log"));

            app.Click("b_StartStopLogging");
            // Each data row ends with the tab-separated values of both ticked rows. Waiting for
            // two rows proves logging repeats.
            app.WaitFor(() => File.ReadAllLines(file).Count(l => l.EndsWith("\t123.4\t45")) >= 2, "two log rows");
            app.Click("b_StartStopLogging");

            string log = File.ReadAllText(file);
            // The header first lists device fields, then the timestamp and column titles with
            // units, with lines separated by CRLF.
            Assert.Contains("Device: UltraLink Controller FTCU\r\nSerial number: 12352024\r\nSize: 250 mm\r\nDesignation: 4711\r\n", log);
            Assert.Contains("\r\nTimestamp\tFlow rate (l/s)\tDamper position (%)\r\n", log);
            Assert.Equal("Start logging", app.Ui(() => app.Find<Button>("b_StartStopLogging").Text));
            int rows = File.ReadAllLines(file).Length;
            // No rows may be appended once logging has stopped.
            Thread.Sleep(1500);
            Assert.Equal(rows, File.ReadAllLines(file).Length);
        }

        [Fact]
        public void Units_GroupSelectorAndFlowUnitSwitchRows()
        {
            var lps = app.Row("panel_ReadData", 350);
            var m3h = app.Row("panel_ReadData", 351);
            // The l/s and m3/h flow rows are alternatives, and only the selected unit's row is
            // visible.
            Assert.True(app.Ui(() => lps.Visible && !m3h.Visible));

            app.Ui(() =>
            {
                var unit = (ComboBox)lps.Controls.Find("comboBox_unit", false).Single();
                unit.SelectedItem = "m3/h";
                // Setting SelectedItem in code does not raise SelectionChangeCommitted in
                // WinForms, so the event is raised directly.
                App.Raise(unit, "OnSelectionChangeCommitted", EventArgs.Empty);
            });
            Assert.True(app.Ui(() => !lps.Visible && m3h.Visible));

            var setpoint = app.Find<UserControl_Parameter>("ucParm_Setpoint_314_flow");
            Assert.Equal("80", app.Ui(() => setpoint.Get_TextBoxValue().Text));
            app.Ui(() => app.Find<ComboBox>("comboBox_UnitFlow").SelectedItem = "m3/h");
            // 80 l/s × 3.6 = 288 m3/h, since 1 l/s is 3.6 m3/h. Switching back shows 80 again.
            Assert.Equal("288", app.Ui(() => setpoint.Get_TextBoxValue().Text));
            Assert.Equal("m3/h", app.Ui(() => setpoint.Controls.Find("label_Unit", false).Single().Text));
            app.Ui(() => app.Find<ComboBox>("comboBox_UnitFlow").SelectedItem = "l/s");
            Assert.Equal("80", app.Ui(() => setpoint.Get_TextBoxValue().Text));
        }

        [Fact]
        public void ManualControl_BacksUpWritesAndRestoresOnUncheck()
        {
            // Register 71 is set to 1 so the backup has a non-zero value to restore later.
            app.Write(71, (short)1);
            var manual = app.Find<CheckBox>("checkBox_ManualControl");
            var setpoint = app.Find<UserControl_Parameter>("ucParm_Setpoint_314_flow");

            // Enabling manual control writes 0 to register 71 and 2 to register 70, and makes the
            // setpoint editable.
            app.Tick(manual);
            Assert.Contains("Manual control enabled. Backing up existing register settings.", app.Log);
            Assert.Equal(0, app.Holding(71));
            Assert.Equal(2, app.Holding(70));
            Assert.True(app.Ui(() => setpoint.Visible && setpoint.Get_TextBoxValue().Enabled));

            app.TypeInto(setpoint, "95");
            app.Click(app.ButtonIn(setpoint, "b_set"));
            // b_set writes the typed value to register 314.
            Assert.Equal(95, app.Holding(314));

            app.Tick(manual);
            Assert.Equal(1, app.Holding(71));
            // Unticking restores the backed-up values: 71 back to 1 and 314 back to 80, undoing
            // the manual write of 95.
            Assert.Equal(80, app.Holding(314));
            Assert.False(app.Ui(() => setpoint.Get_TextBoxValue().Enabled));
            // Register 71 is cleared so later tests start with it at 0.
            app.Write(71, (short)0);
        }

        [Fact]
        public void ManualControl_IsRestoredOnDisconnect()
        {
            app.Write(71, (short)1);
            app.Tick(app.Find<CheckBox>("checkBox_ManualControl"));
            Assert.Equal(0, app.Holding(71));

            // Disconnecting with manual control on restores the registers and unticks the box, as
            // the reconnect then shows.
            app.Disconnect();
            app.Connect();

            Assert.Equal(1, app.Holding(71));
            Assert.False(app.Ui(() => app.Find<CheckBox>("checkBox_ManualControl").Checked));
            app.Write(71, (short)0);
        }

        [Fact]
        public void ManualControl_WhileLogging_AsksFirst()
        {
            var manual = app.Find<CheckBox>("checkBox_ManualControl");
            app.Ui(() => app.Find<TextBox>("tb_logFileParameters").Text = Path.Combine(App.Folder, "manual.txt"));
            app.Click("b_StartStopLogging");

            // Answering No leaves the box unticked and logging running.
            string question = app.Answer(() => App.Click(manual), App.Press("No"));
            Assert.Contains("Enabling Manual control will stop the logging. Would you like to continue?", question);
            Assert.False(app.Ui(() => manual.Checked));
            Assert.Equal("Stop logging", app.Ui(() => app.Find<Button>("b_StartStopLogging").Text));

            app.Answer(() => App.Click(manual), App.Press("Yes"));
            Assert.True(app.Ui(() => manual.Checked));
            // Answering Yes stops logging before manual control is enabled.
            Assert.Equal("Start logging", app.Ui(() => app.Find<Button>("b_StartStopLogging").Text));
            // Unticking restores the registers backed up when manual control was enabled.
            app.Tick(manual);
        }

        [Fact]
        public void DoubleClickOnColumnLabels_ChecksThenClearsVisibleBoxes()
        {
            var rows = app.Ui(() => app.Find<Panel>("panel_ReadData").Controls.Cast<UserControl_Parameter>().ToList());
            // Column reads one box's Checked value across every row, in panel order.
            bool[] Column(string box) => rows.Select(r => app.Ui(() => Box(r, box).Checked)).ToArray();
            // Visibility is captured first because a double-click ticks only visible rows, leaving
            // hidden unit rows unticked.
            bool[] visible = rows.Select(r => app.Ui(() => r.Visible)).ToArray();

            DoubleClick("myLabel_Log");
            Assert.Equal(visible, Column("checkBox_Log"));
            // The log label touches only the log column.
            Assert.All(Column("checkBox_Graph1"), Assert.False);

            // A second double-click clears the column, hidden rows included.
            DoubleClick("myLabel_Log");
            Assert.All(Column("checkBox_Log"), Assert.False);

            // Labels A and B drive the Graph1 and Graph2 columns. Dispose stops any plotting this
            // starts.
            DoubleClick("myLabel_A");
            Assert.Equal(visible, Column("checkBox_Graph1"));
            DoubleClick("myLabel_B");
            Assert.Equal(visible, Column("checkBox_Graph2"));
        }
    }
}
