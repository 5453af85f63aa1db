using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Privoza.ModbusIf;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxteFen.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App>
    {
    }

    /// <summary>
    /// The program as Program.Main joins it, on a UI thread of its own: the licence accepted at an
    /// earlier start, a ConnectionHandler, then Form1 and its message loop. The device stand-in
    /// answers at Port (stubs/run.sh). Tests act on the window through Invoke, as its events would.
    /// </summary>
    public sealed class App : IDisposable
    {
        public const string Port = "/dev/ttyUSB0";
        public static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ixtefen-tests-" + Guid.NewGuid().ToString("N"))).FullName;
        public Form1 Form;
        private readonly Thread thread;

        public App()
        {
            // Keeps the licence acceptance of whoever runs the tests out of reach.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.WriteAllText(AcceptanceFile, Properties.Resources.BuildDate);
            Form1.Debug_QuickSplash = true;

            var shown = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                new ConnectionHandler();
                Form = new Form1();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(shown.Wait(60000), "main window shown");
        }

        public static string AcceptanceFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxteFen.xml");

        public void Dispose()
        {
            Form.BeginInvoke(new Action(Form.Close));
            thread.Join(30000);
        }

        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);

        public void Ui(Action a) => Form.Invoke(a);

        public T Find<T>(string name) where T : Control => Ui(() => (T)Form.Controls.Find(name, true).Single());

        public void Call(string method, params object[] args) => Ui(() => typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args));

        public void Click(string name) => Ui(() => Find<Button>(name).PerformClick());

        public void Click(Button button) => Ui(() => button.PerformClick());

        public string Log => Find<TextBox>("textBox_Messages").Text;

        public void WaitFor(Func<bool> condition, string what, int milliseconds = 20000)
        {
            for (int waited = 0; !Ui(condition); waited += 50)
            {
                Assert.True(waited < milliseconds, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Clicks a button whose handler opens modal dialogs (MessageBox or Prompt) one after the
        /// other, and hands each to its answer on the UI thread; returns the dialogs' texts.
        /// </summary>
        public string ClickAndAnswer(string name, params Action<Form>[] answers) => ClickAndAnswer(Find<Button>(name), answers);

        public string ClickAndAnswer(Button button, params Action<Form>[] answers) => Answer(button.PerformClick, answers);

        public string Answer(Action open, params Action<Form>[] answers)
        {
            var done = new ManualResetEventSlim();
            Form.BeginInvoke(new Action(() => { try { open(); } finally { done.Set(); } }));
            string texts = "";
            Form dialog = null;
            foreach (Action<Form> answer in answers)
            {
                Form previous = dialog;
                WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != previous)) != null, "a dialog");
                texts += Ui(() => DialogText(dialog)) + "\n";
                Form.BeginInvoke(new Action(() => answer(dialog)));
            }
            Assert.True(done.Wait(20000), "the handler finished");
            return texts;
        }

        /// <summary>
        /// A dialog's caption and texts; Mono's MessageBox draws its message, kept in msgbox_text.
        /// </summary>
        private static string DialogText(Form dialog) =>
            dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) + " " + string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text));

        public static Action<Form> Press(string button) =>
            dialog => dialog.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick();

        public static Action<Form> Type(string text, string button = "Ok") =>
            dialog => { dialog.Controls.OfType<TextBox>().Single().Text = text; Press(button)(dialog); };

        public bool Connected => Ui(() => ConnectionHandler.GetInstance().Connected());

        /// <summary>
        /// Connects from the Connection tab as a user would, if not connected yet.
        /// </summary>
        public void Connect(string slaveId = "1")
        {
            if (Connected)
                return;
            Ui(() =>
            {
                Find<ComboBox>("comboBox_COM_Port").SelectedItem = Port;
                Find<TextBox>("textBox_SlaveID").Text = slaveId;
                Find<TextBox>("tb_logfile_general").Text = Folder;
            });
            Click("button_Connect");
            Ui(() => { });
        }

        public void Disconnect()
        {
            if (Connected)
                Click("myButton_Disconnect");
            Ui(() => { });
        }

        /// <summary>
        /// Reads or writes a register of the device stand-in over the program's own link.
        /// </summary>
        public int Read(RegisterType type, ushort register, string size = "16bit") => Ui(() => (int)ConnectionHandler.GetInstance().modbus.Read(1, size, type, register));

        public int Holding(ushort register, string size = "16bit") => Read(RegisterType.HoldingRegister, register, size);

        public void Write(ushort register, short value) => Ui(() => ConnectionHandler.GetInstance().modbus.Write(1, register, value));

        public void Write(ushort register, int value) => Ui(() => ConnectionHandler.GetInstance().modbus.Write(1, register, value));

        /// <summary>
        /// Sets an input register in the device stand-in's table (its input section comes first)
        /// and has the stand-in read the table again.
        /// </summary>
        public static void SetInputRegister(ushort register, int value)
        {
            string table = Environment.GetEnvironmentVariable("DEVICE_TABLE");
            File.WriteAllText(table, new System.Text.RegularExpressions.Regex("\"" + register + "\": \\d+").Replace(File.ReadAllText(table), "\"" + register + "\": " + value, 1));
            System.Diagnostics.Process.Start("kill", "-HUP " + Environment.GetEnvironmentVariable("DEVICE_PID")).WaitForExit();
            Thread.Sleep(300);
        }

        /// <summary>
        /// A button inside the named control, as a user would click it there.
        /// </summary>
        public Button ButtonIn(string parent, string name) => Ui(() => (Button)Form.Controls.Find(parent, true).Single().Controls.Find(name, true).Single());

        public Button ButtonIn(Control parent, string name) => Ui(() => (Button)parent.Controls.Find(name, true).Single());

        public UserControl_Parameter Row(string panel, ushort register) =>
            Ui(() => Find<Panel>(panel).Controls.Cast<UserControl_Parameter>().Single(p => p.register == register));

        /// <summary>
        /// Types into a row's value box, raising KeyUp as the keyboard would.
        /// </summary>
        public void TypeInto(UserControl_Parameter row, string text) => Ui(() =>
        {
            TextBox box = row.Get_TextBoxValue();
            box.Text = text;
            Raise(box, "OnKeyUp", new KeyEventArgs(Keys.Enter));
        });

        /// <summary>
        /// Clicks a check box as the mouse would (Mono raises CheckStateChanged only then).
        /// </summary>
        public void Tick(CheckBox box) => Ui(() => Click(box));

        public static void Click(CheckBox box) => Raise(box, "OnClick", EventArgs.Empty);

        /// <summary>
        /// Picks a value in a combo as the user would, raising SelectionChangeCommitted.
        /// </summary>
        public void Choose(ComboBox combo, object value) => Ui(() =>
        {
            combo.SelectedValue = value;
            Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        });

        /// <summary>
        /// Raises a control's event as its input would, through the protected On... method.
        /// </summary>
        public static void Raise(Control control, string onEvent, EventArgs e) =>
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        public ComboBox ValueCombo(UserControl_Parameter row) => Ui(() => (ComboBox)row.Controls.Find("comboBox_Value", false).Single());
    }
}
