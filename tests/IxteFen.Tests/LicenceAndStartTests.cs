/*
 * Tests the licence splash and how the main window is built from config.xml. The first two tests
 * drive the splash through its two paths. With no acceptance file, Continue shows the licence and
 * Accept writes the build date. With a stored build date, the splash closes on its own. The last
 * two tests compare each panel's parameter rows with the config entries for its tab, then feed the
 * loader a copy carrying an unknown tab and an unknown type, which should be logged and skipped.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxteFen.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, and they all get the same App. Files
    /// and connection state left by one test are therefore seen by the next.
    /// </summary>
    [Collection("App")]
    public class LicenceAndStartTests
    {
        private readonly App app;

        public LicenceAndStartTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void WithoutAcceptance_ContinueThenAccept_WritesBuildDate_DoubleClickForgetsIt()
        {
            app.Ui(() =>
            {
                // Deleting first makes the splash start in the not-accepted state, whatever an
                // earlier run or test left behind.
                File.Delete(App.AcceptanceFile);
                using (var splash = new Form_Splash())
                {
                    splash.Show();
                    var accept = (Button)splash.Controls.Find("myButton_Accept", true).Single();
                    var cont = (Button)splash.Controls.Find("button_Continue", true).Single();
                    // Before acceptance only Continue is offered, and Accept stays hidden until
                    // the licence has been shown.
                    Assert.True(cont.Visible);
                    Assert.False(accept.Visible);

                    cont.PerformClick();
                    Assert.True(accept.Visible);
                    Assert.Contains("LICENSE AGREEMENT", splash.Controls.Find("richTextBox_licence", true).Single().Text);
                    // Showing the licence alone must not count as accepting it.
                    Assert.False(File.Exists(App.AcceptanceFile));

                    accept.PerformClick();
                    // The file holds exactly the build date, which is the same content the second
                    // test writes to mean "already accepted".
                    Assert.Equal(Properties.Resources.BuildDate, File.ReadAllText(App.AcceptanceFile));

                    // A double-click on the splash forgets the acceptance.
                    App.Raise(splash, "OnDoubleClick", System.EventArgs.Empty);
                    Assert.False(File.Exists(App.AcceptanceFile));
                }
            });
        }

        [Fact]
        public void AcceptedBefore_SplashClosesByItself()
        {
            // Storing the current build date sets up the already-accepted state, so no click is
            // needed.
            File.WriteAllText(App.AcceptanceFile, Properties.Resources.BuildDate);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // On a thread of its own, as the splash runs its own message loop before the main one.
            var splash = new System.Threading.Thread(Form1.StartSplash);
            splash.Start();
            // Join fails the test if the splash is still open after 5 seconds.
            Assert.True(splash.Join(5000), "splash closed");
            // The lower bound shows the splash stays up for a while before closing itself rather
            // than closing at once.
            Assert.True(watch.ElapsedMilliseconds >= 400);
        }

        [Fact]
        public void MainWindow_BuildsRowsFromConfigXml()
        {
            // Running disconnected also checks the title suffix and the connection panel asserted
            // at the end.
            app.Disconnect();
            var config = System.Xml.Linq.XDocument.Load("config.xml").Root.Elements().ToList();
            foreach (var (tab, panel) in new[] { ("DevInfo", "panel_DeviceInfo"), ("DevCommSet", "panel_DeviceCommSettings"), ("DevDesig", "panel_DevDesignation"), ("OnSite", "panel_OnSiteFlowTempCalib"), ("ConfCtrl", "panel_Conf_Ctrl"), ("ConfSetBus", "panel_Conf_Set_Bus"), ("ConfSetAnIn", "panel_Conf_Set_AnIn"), ("ConfSetAnOut1", "panel_Conf_Set_AnOut1"), ("ConfSetAnOut2", "panel_Conf_Set_AnOut2"), ("ReadData", "panel_ReadData") })
            {
                // Register is read as int and narrowed to ushort to match the rows' register type,
                // and file order is kept.
                var expected = config.Where(e => (string)e.Attribute("Tab") == tab).Select(e => (ushort)(int)e.Attribute("Register")).ToList();
                Assert.NotEmpty(expected);
                // Equal on the two lists checks order and count, not just membership. The Cast
                // throws if a panel holds any control that is not a parameter row.
                Assert.Equal(expected, app.Ui(() => app.Find<Panel>(panel).Controls.Cast<UserControl_Parameter>().Select(p => p.register).ToList()));
            }
            Assert.EndsWith("(Not Connected)", app.Ui(() => app.Form.Text));
            Assert.True(app.Ui(() => app.Find<Panel>("panel_Connection").Visible));
        }

        [Fact]
        public void ElementWithUnknownTypeOrTab_IsLoggedAsErrorAndSkipped()
        {
            var config = System.Xml.Linq.XDocument.Load("config.xml");
            // bad is a detached copy, so editing it or its copies leaves the loaded document's
            // first element unchanged.
            var bad = new System.Xml.Linq.XElement(config.Root.Elements().First());
            // Each bad row gets its own copy of bad, and its ID is overwritten so the log line can
            // be matched to it.
            config.Root.Add(new System.Xml.Linq.XElement(bad).WithAttribute("Tab", "NoSuchTab").WithAttribute("ID", "BAD_TAB"));
            config.Root.Add(new System.Xml.Linq.XElement(bad).WithAttribute("Type", "Coil").WithAttribute("ID", "BAD_TYPE"));
            // Writing to a separate file keeps config.xml intact for the other tests.
            string file = Path.Combine(App.Folder, "config-bad.xml");
            config.Save(file);
            // The new rows are read at the next connect.
            app.Disconnect();
            // Both bad rows are copies of a DevInfo row: a row not skipped would land there.
            int rows = app.Ui(() => app.Find<Panel>("panel_DeviceInfo").Controls.Count);

            app.Ui(() =>
            {
                // The loader clears every panel but this one, and adds the panels to the store
                // buttons again: both start as on the first load.
                app.Find<Panel>("panel_DeviceInfo").Controls.Clear();
                app.Find<UserControl_StoreButton>("userControl_StoreButton_Configuration").panels.Clear();
                app.Find<UserControl_StoreButton>("userControl_StoreButton_DevCommSettings").panels.Clear();
            });
            // The loader is invoked by name with the altered file instead of going through a
            // reconnect.
            app.Call("GuiLoadAccordingToXmlFile", file);

            Assert.Contains("ERROR: Unknown Tab 'NoSuchTab'", app.Log);
            Assert.Contains("ERROR: Failed to parse parameter ID 'BAD_TYPE'. Type is not Holding nor Input but Coil", app.Log);
            // An unchanged count means neither bad row was added to the DevInfo panel.
            Assert.Equal(rows, app.Ui(() => app.Find<Panel>("panel_DeviceInfo").Controls.Count));
        }
    }

    internal static class XElementExtensions
    {
        /// <summary>
        /// SetAttributeValue adds or replaces the attribute, or removes it when value is null, and
        /// the same element is returned so calls can be chained.
        /// </summary>
        public static System.Xml.Linq.XElement WithAttribute(this System.Xml.Linq.XElement element, string name, string value)
        {
            element.SetAttributeValue(name, value);
            return element;
        }
    }
}
