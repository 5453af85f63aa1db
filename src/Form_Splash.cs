/*
 * Shows a borderless splash window that, unless a debug flag skips it, makes the user accept a
 * license agreement once per build before the program goes on. The constructor picks a starting
 * SplashState from a marker file in the user's application data folder. GuiUpdateAccordingToState
 * shows the controls for that state, and the button handlers move between states. Once the form is
 * in splash_111, timer1 closes it after its interval.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace IxteFen
{
    public partial class Form_Splash : Form
    {
        
        /// <summary>
        /// Three screens: splash_101 shows only Continue, splash_102 shows the agreement with
        /// Accept and Cancel, and splash_111 shows the bare image until timer1 closes the form.
        /// </summary>
        enum SplashState
        {
            splash_101,
            splash_102,
            splash_111
        };

        private SplashState splashState;

        /// <summary>
        /// This stamp is written on acceptance and looked for on start, so a new build date makes
        /// the user accept again.
        /// </summary>
        String BuildTime = Properties.Resources.BuildDate;

        /// <summary>
        /// Marker file for acceptance; it lies under ApplicationData, so acceptance is recorded per
        /// user.
        /// </summary>
        String lic_accept_file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxteFen.xml"); 

        public Form_Splash()
        {
            InitializeComponent();

            // With this debug flag the license check is skipped entirely, and the form closes
            // itself after 0.5 s or 6 s.
            if (Form1.Debug_IgnoreLic)
            {
                splashState = SplashState.splash_111;

                if (Form1.Debug_QuickSplash)
                {
                    timer1.Interval = 500;
                }
                else
                {
                    timer1.Interval = 6000;
                }

                timer1.Start();
            }
            else
            {
                if (File.Exists(lic_accept_file))
                {
                    // This is a Contains test, not an equality test, so the stamp may appear
                    // anywhere in the file. A file holding only an older build's stamp fails it,
                    // and the user sees the agreement again.
                    if (File.ReadAllText(lic_accept_file).Contains(BuildTime))
                    {
                        splashState = SplashState.splash_111;
                        if (Form1.Debug_QuickSplash)
                        {
                            timer1.Interval = 500;
                        }
                        else
                        {
                            timer1.Interval = 6000;
                        }
                        timer1.Start();
                    }
                    else
                    {
                        splashState = SplashState.splash_101;
                    }
                }
                else
                {
                    // With no marker file the form starts at splash_101; no timer runs, so it
                    // stays open until Accept or Cancel.
                    splashState = SplashState.splash_101;
                }
            }
            // The agreement is loaded in every state, even in states where its panel stays hidden.
            richTextBox_licence.SelectedRtf = Properties.Resources.agreement_B;

            GuiUpdateAccordingToState();
        }

        /// <summary>
        /// Sets visibility only; any timer start is left to the caller.
        /// </summary>
        private void GuiUpdateAccordingToState()
        {
            switch (splashState)
            {
                case SplashState.splash_101:
                    panel_license.Visible = false;
                    button_Cancel.Visible = false;
                    button_Continue.Visible = true;
                    myButton_Accept.Visible = false;
                    break;
                case SplashState.splash_102:
                    panel_license.Visible = true;
                    button_Cancel.Visible = true;
                    button_Continue.Visible = false;
                    myButton_Accept.Visible = true;
                    break;
                case SplashState.splash_111:
                    panel_license.Visible = false;
                    button_Cancel.Visible = false;
                    button_Continue.Visible = false;
                    myButton_Accept.Visible = false;
                    break;
                default:
                    break;
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
            // Application.Exit ends only the splash's message loop; the main window and the poll
            // thread would go on, so the process ends here.
            Environment.Exit(0);
        }

        private void button_Continue_Click(object sender, EventArgs e)
        {
            splashState = SplashState.splash_102;
            GuiUpdateAccordingToState();
        }

        /// <summary>
        /// Stopping first keeps the timer from ticking again once Close has run.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            Close();
        }

        /// <summary>
        /// Overwrites the marker with the current stamp, then moves to splash_111. The 6000 ms
        /// interval is set here regardless of Debug_QuickSplash.
        /// </summary>
        private void myButton_Accept_Click(object sender, EventArgs e)
        {
            // Create file, write build number
            File.WriteAllText(lic_accept_file, BuildTime);

            //go to 111
            splashState = SplashState.splash_111;
            timer1.Interval = 6000;
            timer1.Start();
            GuiUpdateAccordingToState();
        }

        private void Form_Splash_DoubleClick(object sender, EventArgs e)
        {
            // Removing the marker makes the next start show the agreement again; File.Delete does
            // not throw when the file is absent.
            File.Delete(lic_accept_file);
        }
    }
}
