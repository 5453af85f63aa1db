/*
 * Runs the main window of a Modbus device configuration tool. It builds the parameter rows from
 * config.xml, shows one tab panel at a time, and reads or writes device registers through the
 * shared ConnectionHandler. Connection events are queued onto the form's thread with BeginInvoke;
 * a successful connect triggers a full register read and then the show/hide and device-type rules
 * that depend on the values read. A one-second timer counts down the override wait and, while
 * plotting or logging, samples the measured values into the two charts and the LoggerParameter
 * file. Manual control backs up holding registers 70, 71, 302 and 314 and takes over register 71,
 * then writes the backups back when it is switched off or the window closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data;
using IxteFen.Properties;
using System.Xml.Linq;
using static Privoza.ModbusIf;


namespace IxteFen
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Parameterless callback type used with BeginInvoke, so the connection event handlers can
        /// queue their UI work onto the form's thread.
        /// </summary>
        public delegate void MyDelegate();

        /// <summary>
        /// Builds the window in a fixed order. The splash blocks first, then InitializeComponent
        /// creates the controls, then config.xml fills the parameter panels. Later steps look rows
        /// up by register in those panels, so events are wired and the manual-control widgets
        /// disabled only after the load.
        /// </summary>
        public Form1()
        {
            // Set before the splash and InitializeComponent run, so Form1.instance is already
            // valid for the rest of construction.
            instance = this;

            // Application.Run does not return until the splash form closes, so construction of
            // this form pauses here.
            StartSplash();

            InitializeComponent();

            // The device-type override check boxes are shown only when Debug_Override_FTD_FTMU is
            // set, and GuiDisableSomeControlsIfFTMU_FTD reads them only in that case.
            checkBox_FTMU.Visible = Debug_Override_FTD_FTMU;
            checkBox_FTD.Visible = Debug_Override_FTD_FTMU;
            // Centers the connecting label using integer division. With the sizes set in
            // InitializeComponent, a 1350 x 689 panel and a 268 x 110 label, this gives Left 541
            // and Top 289.
            label_Connecting.Left = (panel_Connecting.Width - label_Connecting.Width) / 2;
            label_Connecting.Top = (panel_Connecting.Height - label_Connecting.Height) / 2;

            panel_Connecting.BackColor = Form1.colorPrivozaBlue;
            panel_chart1_title.BackColor = Form1.colorPrivozaBlue;
            panel_chart2_title.BackColor = Form1.colorPrivozaBlue;

            // The connecting screen stays hidden until ShowConnecting(true) swaps it in for
            // panel_Main.
            panel_Connecting.Visible = false;
            // Saves the caption from InitializeComponent in Title. GuiControlsEnabledIfConnected
            // appends the connection state to this saved text, not to the caption assigned on the
            // next line.
            Title = this.Text;
            this.Text = "Privoza UltraLink configuration Tool";
            
            this.BackColor = Color.White;

            //Panels
            panel_Connection.BackColor = Color.White;
            panel_MeasurementAndSimulation.BackColor = Color.White;
            panel_Device.BackColor = Color.White;
            panel_Configuration.BackColor = Color.White;
            panel_Support.BackColor = Color.White;

            // These helper rows are never added to a panel. They only carry register type, number
            // and word size for single reads and writes; for example REBOOT is holding register
            // 83, which the store and reboot paths write with 1.
            ucParm_MCU_UNIQUE_ID_3.Initialize("", "MCU_UNIQUE_ID_3", 0f, 1f, "", RegisterType.InputRegister, 34, false, "32bit", false, false);
            ucParm_DeviceReboot.Initialize("", "REBOOT", 0f, 1f, "", RegisterType.HoldingRegister, 83, false, "16bit", false, false);
            ucParm_ANGLE_RECAL_START.Initialize("", "ANGLE_RECAL_START", 0f, 1f, "", RegisterType.HoldingRegister, 300, false, "16bit", false, false);
            ucParm_DeviceResetToDefaultSettings.Initialize("", "FACTORY_RESET", 0f, 1f, "", RegisterType.HoldingRegister, 82, false, "16bit", false, false);
            ucParm_OverrideFunctions.Initialize("", "OVERRIDE", 0f, 1f, "", RegisterType.HoldingRegister, 151, false, "16bit", false, false);
            // Input registers 2 and 3 are read by OverrideDivisorForOlderVersions after each
            // connect.
            ucParm_SOFTWARE_VERSION.Initialize("", "SOFTWARE_VERSION", 0f, 1f, "", RegisterType.InputRegister, 2, false, "16bit", false, false);
            ucParm_SOFTWARE_REVISION.Initialize("", "SOFTWARE_REVISION", 0f, 1f, "", RegisterType.InputRegister, 3, false, "16bit", false, false);

            //GUI settings
            comboBox_UnitFlow.SelectedIndex = 0;

            //Load parameters from XML file
            GuiLoadAccordingToXmlFile("config.xml");

            //Set debug/log paths
            string folder_path = System.Environment.GetFolderPath(
			    System.Environment.SpecialFolder.Personal) + "\\Privoza";
            // CreateDirectory does nothing if the folder already exists, so repeated starts reuse
            // the same subfolder of the user's personal documents folder. That folder becomes the
            // default for both the general log and the parameter log file.
            System.IO.Directory.CreateDirectory(folder_path);
            LoggerParameter.GeneralLogFilePath = folder_path;
            tb_logfile_general.Text = folder_path;
            tb_logFileParameters.Text = folder_path + "\\log.txt";
            // Moves the caret to the end of the text, so the narrow box shows the file name of a
            // long path.
            tb_logFileParameters.Select(tb_logFileParameters.Text.Length, 0);

            //The connection handler handles the serial communication automatically
            connectionHandler = ConnectionHandler.GetInstance();
            // The three connection handlers below only call BeginInvoke, so they work whichever
            // thread raises these events.
            connectionHandler.ev_Connected += Handle_Connected;
            connectionHandler.ev_Disconnected += Handle_Disconnected;
            connectionHandler.ev_Connecting += Handle_Connecting;

            // Both store buttons share one Store handler and one Cancel handler. Each handler
            // works on the panels list of the button that sent the event; those lists are filled
            // at the end of GuiLoadAccordingToXmlFile.
            userControl_StoreButton_Configuration.ev_Store += UserControl_StoreButton_Store;
            userControl_StoreButton_Configuration.ev_Cancel += UserControl_StoreButton_Cancel;
            userControl_StoreButton_DevCommSettings.ev_Store += UserControl_StoreButton_Store;
            userControl_StoreButton_DevCommSettings.ev_Cancel += UserControl_StoreButton_Cancel;

            userControl_Top1.ev_Tab_Configuration += Handle_Tab_Configuration;
            userControl_Top1.ev_Tab_MeasurementAndSimulation += Handle_Tab_MeasurementAndSimulation;
            userControl_Top1.ev_Tab_Support += Handle_Tab_Support;
            userControl_Top1.ev_Tab_Device += Handle_Tab_Device;

            // With Debug_NoConnect the window starts on the Support tab instead of the Connection
            // tab.
            if (Debug_NoConnect)
                TabSelect(UserControl_Top.TabState.tab_Support);
            else
                TabSelect(UserControl_Top.TabState.tab_Connection);

            // Chart_Reset applies the chart colors and zeroes chart_x_sec before any plotting can
            // start.
            Chart_Reset();
            GuiControlsEnabledIfConnected();

            // GuiInitSetpointControls looks up holding registers 70 and 71 in panel_Conf_Ctrl.
            // config.xml must therefore define them on the ConfCtrl tab, or this call throws.
            GuiInitSetpointControls();
            if (InternetAvailable())
                webBrowser1.Url = new System.Uri("http://pages.example/ultralink-support-form", System.UriKind.Absolute);
            else
                webBrowser1.DocumentText = "<html><body>No internet connection<br/></body></html>";
        }

        bool InternetAvailable()
        {
            return true;
        }

        /// <summary>
        /// Each of the four tab handlers forwards the top bar's tab event to TabSelect.
        /// </summary>
        protected void Handle_Tab_Configuration(object sender, EventArgs e)
        {
            TabSelect(UserControl_Top.TabState.tab_Configuration);
        }

        protected void Handle_Tab_MeasurementAndSimulation(object sender, EventArgs e)
        {
            TabSelect(UserControl_Top.TabState.tab_MeassurementAndSimulation);
        }

        protected void Handle_Tab_Support(object sender, EventArgs e)
        {
            TabSelect(UserControl_Top.TabState.tab_Support);
        }

        protected void Handle_Tab_Device(object sender, EventArgs e)
        {
            TabSelect(UserControl_Top.TabState.tab_Device);
        }

        /// <summary>
        /// Passes the chosen tab to the top bar and makes only the matching content panel visible.
        /// The bottom bar is hidden only on the Connection tab.
        /// </summary>
        public void TabSelect(UserControl_Top.TabState index)
        {
            userControl_Top1.TabSelect(index);

            panel_Connection.Visible = index == UserControl_Top.TabState.tab_Connection;
            panel_Configuration.Visible = index == UserControl_Top.TabState.tab_Configuration;
            panel_MeasurementAndSimulation.Visible = index == UserControl_Top.TabState.tab_MeassurementAndSimulation;
            panel_Support.Visible = index == UserControl_Top.TabState.tab_Support;
            panel_Device.Visible = index == UserControl_Top.TabState.tab_Device;

            userControl_Bottom1.Visible = (index != UserControl_Top.TabState.tab_Connection);
        }

        /// <summary>
        /// Any edit on a Configuration row enables that page's Store button. It also re-applies the
        /// two rules that depend on row values: which analog-output rows are shown, and whether the
        /// analog override level row is usable.
        /// </summary>
        protected void UserControl_Parameters_Configuration_Changed(System.Object sender, System.EventArgs e)
        {
            userControl_StoreButton_Configuration.Enable(true);
            GuiShowHideParametersAccordingToSelectedVariable((UserControl_Parameter)sender);
            GuiEnableOverrideLevel();
        }

        /// <summary>
        /// Edits on the device communication or designation rows only enable their Store button;
        /// nothing is written until Store is pressed.
        /// </summary>
        protected void UserControl_Parameters_DevCommSettings_Changed(System.Object sender, System.EventArgs e)
        {
            userControl_StoreButton_DevCommSettings.Enable(true);
        }

        /// <summary>
        /// Set on a setpoint row writes its value at once, with no Store step. GetValueDivided
        /// gives the scaled value, ResetValue clears the pending edit, and the full re-read then
        /// shows what the device now holds.
        /// </summary>
        protected void UserControl_Parameters_SetPoint_ButtonSet(System.Object sender, System.EventArgs e)
        {
            UserControl_Parameter ucParmSender = (UserControl_Parameter)sender;
            float value = ucParmSender.GetValueDivided();
            connectionHandler.WriteParameterByModbus(ucParmSender, value);
            ucParmSender.ResetValue();
            GuiUpdateAllValues();
        }

        /// <summary>
        /// Among the rows sharing the sender's group, only the row whose Unit equals the newly
        /// selected unit stays visible; for example, choosing m3/h in group 1 hides the l/s row.
        /// ClearCheck is called on every row of the group.
        /// </summary>
        protected void UserControl_Parameters_UnitChanged(System.Object sender, System.EventArgs e)
        {
            UserControl_Parameter ucParmSender = (UserControl_Parameter)sender;
            // The typed loop variable casts every child, so panel_ReadData must hold only
            // UserControl_Parameter controls.
            foreach (UserControl_Parameter ucParm in panel_ReadData.Controls)
            {
                if (ucParmSender.Group == ucParm.Group)
                {
                    ucParm.Visible = ucParmSender.SelectedUnit == ucParm.Unit;
                    ucParm.ClearCheck();
                }
            }
        }

        /// <summary>
        /// On-site calibration rows are written only when the typed text equals the password field.
        /// Cancel on the prompt or a mismatch leaves the device untouched.
        /// </summary>
        protected void UserControl_Parameters_OnSiteFlowTempCalib_Set(System.Object sender, System.EventArgs e)
        {
            string passwordText;
            if (Prompt.ShowDialog("Please type in the password (Privoza) and then\n press OK to store the new value.", "Store settings", out passwordText) == DialogResult.OK)
            {
                if (passwordText == password)
                {
                    UserControl_Parameter ucParmSender = (UserControl_Parameter)sender;
                    float value = ucParmSender.GetValueDivided();
                    connectionHandler.WriteParameterByModbus(ucParmSender, value);
                    ucParmSender.ResetValue();
                    GuiUpdateAllValues();
                }
                else
                    MessageBox.Show("Wrong password. Settings not stored");
            }
        }

        /// <summary>
        /// Commits every changed row in the sender's panels in three passes: validate, detect
        /// changes that need a reboot, then write. A FormatException from GetValueDivided on an
        /// empty or malformed field aborts with a message, and rows written before the failing one
        /// stay written.
        /// </summary>
        protected void UserControl_StoreButton_Store(System.Object sender, System.EventArgs e)
        {
            bool resetDevice = false;

            try
            {
                //Check if data is valid values
                foreach (Panel panel in ((UserControl_StoreButton)sender).panels)
                    foreach (UserControl_Parameter ucParm in panel.Controls)
                    {
                        if (ucParm.Changed)
                        {
                            // Holding register 1 must lie in 0–255 after scaling. A value of 256,
                            // for example, stops the store before the confirmation dialog, and
                            // nothing is written.
                            if (ucParm.type == RegisterType.HoldingRegister && ucParm.register == 1)//Device address
                            {
                                float value_DevAddr = ucParm.GetValueDivided();
                                if ((value_DevAddr < 0f) || (value_DevAddr > 255.0f))
                                {
                                    MessageBox.Show("Error: Modbus address is not within the range 0-255.");
                                    return;
                                }
                            }
                        }
                    }
                
                DialogResult result = MessageBox.Show("Are you sure to store new settings?", "Store settings", MessageBoxButtons.YesNo);
                if(result == DialogResult.Yes)
                {
                    //Check if some of the parameters require device reset after change
                    foreach (Panel panel in ((UserControl_StoreButton)sender).panels)
                        foreach (UserControl_Parameter ucParm in panel.Controls)
                        {
                            if (ucParm.Changed)
                            {
                                // A change to holding register 1, 2, 3 or 4 means the device is
                                // rebooted after the writes. Logging, plotting and
                                // ConnectionHandler polling are switched off before the writes
                                // begin.
                                if (
                                    (ucParm.type == RegisterType.HoldingRegister && ucParm.register == 2) ||
                                    (ucParm.type == RegisterType.HoldingRegister && ucParm.register == 3) ||
                                    (ucParm.type == RegisterType.HoldingRegister && ucParm.register == 4) ||
                                    (ucParm.type == RegisterType.HoldingRegister && ucParm.register == 1)
                                    )
                                {
                                    logging = false;
                                    plotting = false;
                                    resetDevice = true;
                                    connectionHandler.poll = false;
                                }
                            }
                        }

                    foreach (Panel panel in ((UserControl_StoreButton)sender).panels)
                        foreach (UserControl_Parameter ucParm in panel.Controls)
                        {
                            if (ucParm.Changed)
                            {
                                float value = ucParm.GetValueDivided();
                                connectionHandler.WriteParameterByModbus(ucParm, value);
                                ucParm.ResetValue();
                            }
                        }
                    ((UserControl_StoreButton)sender).Enable(false);

                    // After a reboot request to register 83, the connection is closed instead of
                    // re-reading values. Otherwise every value is re-read to show what was stored.
                    if (resetDevice)
                    {
                        connectionHandler.WriteParameterByModbus(ucParm_DeviceReboot, 1f);
                        ConnectionHandler.GetInstance().Disconnect(sender, e);
                    }
                    else
                    {
                        GuiUpdateAllValues();
                    }
                }
            }
            catch (System.FormatException) {
                MessageBox.Show("ERROR: Store failed. One or more parameters have invalid format or are empty");
            }
        }

        /// <summary>
        /// Cancel reverts each changed row and re-applies its show/hide rule, so rows hidden by the
        /// edit return. It then disables the button and re-evaluates the override level row.
        /// </summary>
        protected void UserControl_StoreButton_Cancel(System.Object sender, System.EventArgs e)
        {
            foreach (Panel panel in ((UserControl_StoreButton)sender).panels)
                foreach (UserControl_Parameter ucParm in panel.Controls)
                {
                    if (ucParm.Changed)
                    {
                        ucParm.CancelChangeValue();
                        GuiShowHideParametersAccordingToSelectedVariable(ucParm);
                    }
                }
            ((UserControl_StoreButton)sender).Enable(false);
            GuiEnableOverrideLevel();
        }

        /// <summary>
        /// Each of the three connection handlers only queues its matching Delegate_ method with
        /// BeginInvoke, which returns without waiting; the UI updates then run on the form's
        /// thread.
        /// </summary>
        protected void Handle_Disconnected(System.Object sender, System.EventArgs e)
        {
            this.BeginInvoke(new MyDelegate(Delegate_Disconnected));
        }

        protected void Handle_Connecting(System.Object sender, System.EventArgs e)
        {
            this.BeginInvoke(new MyDelegate(Delegate_Connecting));
        }

        protected void Handle_Connected(System.Object sender, System.EventArgs e)
        {
            this.BeginInvoke(new MyDelegate(Delegate_Connected));
        }

        /// <summary>
        /// A disconnect returns the window to the Connection tab. It then calls
        /// ManualControl_Enable(false), which writes the backups back only if manual control was
        /// on.
        /// </summary>
        public void Delegate_Disconnected()
        {
            ShowConnecting(false);

            GuiControlsEnabledIfConnected();
            TabSelect(UserControl_Top.TabState.tab_Connection);

            ManualControl_Enable(false);
        }

        public void Delegate_Connecting()
        {
        }

        /// <summary>
        /// Sets UseHardcodedDivForParm350_353 from the device firmware. Version above 108, or 108
        /// with revision above 6, clears the flag; so 108 rev 6 sets it, while 108 rev 7 and 109
        /// rev 0 clear it.
        /// </summary>
        private void OverrideDivisorForOlderVersions()
        {
            float sw_ver = connectionHandler.ReadParameterByModbus(ucParm_SOFTWARE_VERSION);
            float sw_rev = connectionHandler.ReadParameterByModbus(ucParm_SOFTWARE_REVISION);
            if ((sw_ver > 108.0f) || ((sw_ver == 108.0f) && (sw_rev > 6.0f)))
            {
                UserControl_Parameter.UseHardcodedDivForParm350_353 = false;
            }
            else
            {
                UserControl_Parameter.UseHardcodedDivForParm350_353 = true;
            }
        }

        /// <summary>
        /// Runs after each successful connect, in this order. It shows the Device tab, sets the
        /// scaling flag before any values are read, and then does a full read with
        /// InitialParameterRead true only for that read. Last come the show/hide and device-type
        /// rules that depend on the values just read.
        /// </summary>
        public void Delegate_Connected()
        {
            ShowConnecting(false);
            TabSelect(UserControl_Top.TabState.tab_Device);
            GuiControlsEnabledIfConnected();
            OverrideDivisorForOlderVersions();
            this.Refresh();

            connectionHandler.InitialParameterRead = true;
            GuiUpdateAllValues();
            connectionHandler.InitialParameterRead = false;

            // Analog output rows depend on selector registers 401 and 431. Applying the rule now
            // hides the rows that do not match the values just read.
            GuiShowHideParametersAccordingToSelectedVariable(
                GuiGetParameter(panel_Conf_Set_AnOut1, RegisterType.HoldingRegister, 401));
            GuiShowHideParametersAccordingToSelectedVariable(
                GuiGetParameter(panel_Conf_Set_AnOut2, RegisterType.HoldingRegister, 431));

            // Input register 6 on the Device information panel picks the unit picture and which
            // controls are disabled. Values 0, 1 and 2 each have their own image; any other value
            // keeps the current image but still goes through GuiDisableSomeControlsIfFTMU_FTD. If
            // that row is absent, nothing here changes.
            UserControl_Parameter ucParm_FTCU_FTD_FTMU = GuiGetParameter(panel_DeviceInfo, RegisterType.InputRegister, 6);
            if (ucParm_FTCU_FTD_FTMU != null)
            {
                switch ((int)ucParm_FTCU_FTD_FTMU.FloatValue)
                {
                    case 0:
                        pictureBox_UnitSupport.Image = Resources._FTCU;
                        pictureBox_Unit_Configuration.Image = Resources._FTCU;
                        break;
                    case 1:
                        pictureBox_UnitSupport.Image = Resources._FTMU;
                        pictureBox_Unit_Configuration.Image = Resources._FTMU;
                        break;
                    case 2:
                        pictureBox_UnitSupport.Image = Resources._FTD_FTCU;
                        pictureBox_Unit_Configuration.Image = Resources._FTD_FTCU;
                        break;
                }
                GuiDisableSomeControlsIfFTMU_FTD((int)ucParm_FTCU_FTD_FTMU.FloatValue);
            }


            GuiControlledVariable_ShowHideControls();
        }

        /// <summary>
        /// Value 1 sets FTMU and value 2 sets FTD. Either one disables the control panels,
        /// setpoints, angle recalibration, and read-data registers 251 and 350; the analog output
        /// panels are disabled only for FTD. Rows 251 and 350 must exist in panel_ReadData, or the
        /// last two lines throw.
        /// </summary>
        void GuiDisableSomeControlsIfFTMU_FTD(int prod_mod_num)
        {
            bool FTMU = (prod_mod_num == 1);
            bool FTD = (prod_mod_num == 2);
            // With the debug override, the two hidden check boxes replace the device value.
            if (Debug_Override_FTD_FTMU)
            {
                FTMU = checkBox_FTMU.Checked;
                FTD = checkBox_FTD.Checked;
            }
            
            panel_SetCtrlBus.Enabled = !FTD && !FTMU;
            panel_SetCtrlAnIn.Enabled = !FTD && !FTMU;
            panel_Ctrl.Enabled = !FTD && !FTMU;

            panel_SetAO1.Enabled = !FTD;
            panel_SetAO2.Enabled = !FTD;

            panel_AngleReCalibration.Enabled = !FTD && !FTMU;
            panel_SetPoint.Enabled = !FTD && !FTMU;

            ucParm_Setpoint_314_flow.Enabled = !FTD && !FTMU;
            ucParm_Setpoint_302_angle.Enabled = !FTD && !FTMU;

            GuiGetParameter(panel_ReadData, RegisterType.InputRegister, 251).Enabled = !FTD && !FTMU;
            GuiGetParameter(panel_ReadData, RegisterType.InputRegister, 350).Enabled = !FTD && !FTMU;
        }

        /// <summary>
        /// Sets up both pairs of setpoint rows for holding registers 302 and 314. The
        /// measurement-tab pair writes on Set and can be graphed; the Configuration pair also
        /// writes on Set and carries the info text. The controlled-variable combo is then bound to
        /// its two choices.
        /// </summary>
        void GuiInitSetpointControls()
        {
            //Setpoint controls on tab Measure & simulation
            ucParm_Setpoint_302_angle.Initialize("Damper position setpoint", "SP damper", 0f, 1f, "%", RegisterType.HoldingRegister, 302, true, "16bit", false, true);
            ucParm_Setpoint_314_flow.Initialize("Flow rate setpoint", "SP flow", 0f, 1f, "_FLOW_", RegisterType.HoldingRegister, 314, true, "16bit", false, true);
            ucParm_Setpoint_302_angle.ExtentColorLegend(Color.Gray, true);
            ucParm_Setpoint_314_flow.ExtentColorLegend(Color.Gray, true);
            ucParm_Setpoint_302_angle.ev_Set += UserControl_Parameters_SetPoint_ButtonSet;
            ucParm_Setpoint_314_flow.ev_Set += UserControl_Parameters_SetPoint_ButtonSet;
            ucParm_Setpoint_302_angle.ev_GraphChecked += UserControl_Parameters_Graph_Checked;
            ucParm_Setpoint_314_flow.ev_GraphChecked += UserControl_Parameters_Graph_Checked;

            //Setpoint controls on tab Configuration
            String info_text = "Please consider the risks of setting the setpoint by UltraLink Configuration Tool. Be aware that improper use can lead to instabilities of the ventilation system." + 
                "\n\nSetting the setpoint by UltraLink Configuration Tool can be enabled only if the UltraLink is:" + 
                "\n - Controlled by bus and" + 
                "\n - Manual control in the page Measurement & simulation is turned off.";
            ucParm_Conf_Setpoint_302_angle.InfoText = info_text;
            ucParm_Conf_Setpoint_314_flow.InfoText = info_text;

            ucParm_Conf_Setpoint_302_angle.textbox_width_short = 80;
            ucParm_Conf_Setpoint_314_flow.textbox_width_short = 80;
            
            ucParm_Conf_Setpoint_302_angle.Initialize("Damper position setpoint", "SP damper", 0f, 1f, "%", RegisterType.HoldingRegister, 302, false, "16bit", false, true);
            ucParm_Conf_Setpoint_314_flow.Initialize("Flow rate setpoint", "SP flow", 0f, 1f, "_FLOW_", RegisterType.HoldingRegister, 314, false, "16bit", false, true);
            ucParm_Conf_Setpoint_302_angle.AlignSetButtonToCombo();
            ucParm_Conf_Setpoint_314_flow.AlignSetButtonToCombo();
            ucParm_Conf_Setpoint_302_angle.ev_Set += UserControl_Parameters_SetPoint_ButtonSet;
            ucParm_Conf_Setpoint_314_flow.ev_Set += UserControl_Parameters_SetPoint_ButtonSet;

            //Manual control
            comboBox_ControlledVariable_reg_70.Visible = true;
            // Anonymous items are bound through DisplayMember and ValueMember, so SelectedValue
            // yields the int 2 for flow rate or 1 for damper position. These match the values
            // ManualControl_ControlVariableChanged writes to register 70. The resulting
            // SelectedIndexChanged events do nothing unless the form is connected with manual
            // control on.
            var source = new[]
            {
                new { Text = "Flow rate", Value = 2 },
                new { Text = "Damper position", Value = 1 }
            };
            comboBox_ControlledVariable_reg_70.DisplayMember = "Text";
            comboBox_ControlledVariable_reg_70.ValueMember = "Value";
            comboBox_ControlledVariable_reg_70.DataSource = source;
            comboBox_ControlledVariable_reg_70.SelectedValue = 2;

            // Disable manual control if not connected
            Gui_ManualControl_EnableControls(false);
        }

        /// <summary>
        /// Only selector registers 401 and 431 have rules. Value 0 shows 404 and 406 (or 434 and
        /// 436), 1 shows 402 and 403, and 2 shows 408 and 409; any other value hides all six. The
        /// loader stacks these rows onto two shared spots, so at most one row per spot is visible.
        /// </summary>
        void GuiShowHideParametersAccordingToSelectedVariable(UserControl_Parameter ucParmSender)
        {
            if (ucParmSender.type == RegisterType.HoldingRegister)
            {
                if (ucParmSender.register == 401)
                {
                    GuiGetParameter(panel_Conf_Set_AnOut1, RegisterType.HoldingRegister, 404).Visible = (ucParmSender.GetValue() == 0);
                    GuiGetParameter(panel_Conf_Set_AnOut1, RegisterType.HoldingRegister, 406).Visible = (ucParmSender.GetValue() == 0);
                    GuiGetParameter(panel_Conf_Set_AnOut1, RegisterType.HoldingRegister, 403).Visible = (ucParmSender.GetValue() == 1);
                    GuiGetParameter(panel_Conf_Set_AnOut1, RegisterType.HoldingRegister, 402).Visible = (ucParmSender.GetValue() == 1);
                    GuiGetParameter(panel_Conf_Set_AnOut1, RegisterType.HoldingRegister, 409).Visible = (ucParmSender.GetValue() == 2);
                    GuiGetParameter(panel_Conf_Set_AnOut1, RegisterType.HoldingRegister, 408).Visible = (ucParmSender.GetValue() == 2);
                }

                if (ucParmSender.register == 431)
                {
                    GuiGetParameter(panel_Conf_Set_AnOut2, RegisterType.HoldingRegister, 434).Visible = (ucParmSender.GetValue() == 0);
                    GuiGetParameter(panel_Conf_Set_AnOut2, RegisterType.HoldingRegister, 436).Visible = (ucParmSender.GetValue() == 0);
                    GuiGetParameter(panel_Conf_Set_AnOut2, RegisterType.HoldingRegister, 433).Visible = (ucParmSender.GetValue() == 1);
                    GuiGetParameter(panel_Conf_Set_AnOut2, RegisterType.HoldingRegister, 432).Visible = (ucParmSender.GetValue() == 1);
                    GuiGetParameter(panel_Conf_Set_AnOut2, RegisterType.HoldingRegister, 439).Visible = (ucParmSender.GetValue() == 2);
                    GuiGetParameter(panel_Conf_Set_AnOut2, RegisterType.HoldingRegister, 438).Visible = (ucParmSender.GetValue() == 2);
                }
            }
        }

        /// <summary>
        /// The Connect button is usable only while not connected and with a COM port available. The
        /// caption gets a state suffix on the saved Title, such as (Connecting...); any other state
        /// leaves the caption unchanged.
        /// </summary>
        void GuiControlsEnabledIfConnected()
        {
            button_Connect.Enabled = ((!ConnectionHandler.GetInstance().Connected()) && (userControl_Modbus1.ComPortAvailable));
            switch (ConnectionHandler.GetInstance().connectionState)
            {
                default:
                    break;
                case ConnectionHandler.ConnectionState.Disconnected:
                    Text = Title + " (Not Connected)";
                    break;
                case ConnectionHandler.ConnectionState.Connecting:
                    Text = Title + " (Connecting...)";
                    break;
                case ConnectionHandler.ConnectionState.Connected:
                    Text = Title + " (Connected)";
                    break;
            }
        }

        /// <summary>
        /// Applies the register-address display to every parameter row on every tab and to the four
        /// fixed setpoint rows. The controlled-variable label is not a parameter row, so it gets
        /// the 4x70 prefix by hand.
        /// </summary>
        void GuiShowRegAddr(bool show)
        {
            foreach (UserControl_Parameter ucParm in panel_DeviceInfo.Controls)
            {
                ucParm.ShowRegAddr(show);
            }
            foreach (UserControl_Parameter ucParm in panel_OnSiteFlowTempCalib.Controls)
            {
                ucParm.ShowRegAddr(show);
            }
            foreach (UserControl_Parameter ucParm in panel_DeviceCommSettings.Controls)
            {
                ucParm.ShowRegAddr(show);
            }
            foreach (UserControl_Parameter ucParm in panel_DevDesignation.Controls)
            {
                ucParm.ShowRegAddr(show);
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Ctrl.Controls)
            {
                ucParm.ShowRegAddr(show);
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Set_Bus.Controls)
            {
                ucParm.ShowRegAddr(show);
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Set_AnIn.Controls)
            {
                ucParm.ShowRegAddr(show);
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Set_AnOut1.Controls)
            {
                ucParm.ShowRegAddr(show);
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Set_AnOut2.Controls)
            {
                ucParm.ShowRegAddr(show);
            }
            
            ucParm_Conf_Setpoint_302_angle.ShowRegAddr(show);
            ucParm_Conf_Setpoint_314_flow.ShowRegAddr(show);

            foreach (UserControl_Parameter ucParm in panel_ReadData.Controls)
            {
                ucParm.ShowRegAddr(show);
            }

            ucParm_Setpoint_302_angle.ShowRegAddr(show);
            ucParm_Setpoint_314_flow.ShowRegAddr(show);

            if (show) label_controlledVariable.Text = "4x70 Controlled variable";
            else label_controlledVariable.Text = "Controlled variable";
        }

        /// <summary>
        /// Full refresh: each panel row is re-read by Modbus and stored with SetValueAndDivide,
        /// panel by panel, while connected. The panel_Conf_Ctrl rows and the Configuration
        /// setpoints are skipped while manual control is on, so they keep the values from before
        /// manual control took over registers 70, 71, 302 and 314.
        /// </summary>
        void GuiUpdateAllValues()
        {
            UserControl_Bottom.Append("DEBUG: GuiUpdateAllValues() BEGIN");
            foreach (UserControl_Parameter ucParm in panel_DeviceInfo.Controls)
            {
                if (ConnectionHandler.GetInstance().Connected())
                {
                    // The serial number row is not read from a register. It takes
                    // ConnectionHandler.Serial as its text and 0 as its numeric value.
                    if (ucParm.paramUnit == UserControl_Parameter.ParamUnit.unit_label_sn)
                    {
                        ucParm.StringValue = ConnectionHandler.Serial;
                        ucParm.SetValue(0.0f);
                    }
                    else
                    {
                        ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));
                    }
                }
            }
            foreach (UserControl_Parameter ucParm in panel_OnSiteFlowTempCalib.Controls)
            {
                if (ConnectionHandler.GetInstance().Connected())
                    ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));
            }
            foreach (UserControl_Parameter ucParm in panel_DeviceCommSettings.Controls)
            {
                if (ConnectionHandler.GetInstance().Connected())
                    ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));
            }
            foreach (UserControl_Parameter ucParm in panel_DevDesignation.Controls)
            {
                if (ConnectionHandler.GetInstance().Connected())
                    ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Ctrl.Controls)
            {
                if (!ManualControlEnabled)//Read parameteres only if manual control is disabled
                {
                    if (ConnectionHandler.GetInstance().Connected())
                        ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));
                }
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Set_Bus.Controls)
            {
                if (ConnectionHandler.GetInstance().Connected())
                    ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Set_AnIn.Controls)
            {
                if (ConnectionHandler.GetInstance().Connected())
                    ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Set_AnOut1.Controls)
            {
                if (ConnectionHandler.GetInstance().Connected())
                    ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));
            }
            foreach (UserControl_Parameter ucParm in panel_Conf_Set_AnOut2.Controls)
            {
                if (ConnectionHandler.GetInstance().Connected())
                    ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));
            }
            if (!ManualControlEnabled)
            {
                ucParm_Conf_Setpoint_302_angle.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm_Conf_Setpoint_302_angle));
                ucParm_Conf_Setpoint_314_flow.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm_Conf_Setpoint_314_flow));
            }
            ucParm_Setpoint_302_angle.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm_Setpoint_302_angle));
            ucParm_Setpoint_314_flow.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm_Setpoint_314_flow));

            //Update also log & graph values
            GuiUpdateReadDataValues(false, false);

            // ReadBasicParameters and the bottom bar text follow the reads. The last two calls
            // re-apply the Configuration setpoint rules and the override-level rule to the values
            // just read.
            ConnectionHandler.ReadBasicParameters();

            userControl_Bottom1.UpdateConnectionText(false);
            UserControl_Bottom.Append("DEBUG: GuiUpdateAllValues() END");

            GuiControlledVariable_Conf_ShowHideControls();
            GuiEnableOverrideLevel();
        }

        /// <summary>
        /// Adds the row's last read value as text, but only when a log row is due and the row's log
        /// box is checked. The order of calls in GuiUpdateReadDataValues sets the column order.
        /// </summary>
        void GuiUpdateLogValues(UserControl_Parameter ucParm, List<string> LogList, bool update_log)
        {
            if (update_log)
            {
                if (ucParm.GetLogChecked())
                {
                    LogList.Add(string.Format("{0}", ucParm.GetValueRead()));
                }
            }
        }

        /// <summary>
        /// The first time a parameter is plotted, it gets a line series named by its Id in both
        /// charts, colored and optionally dashed as the row specifies. Every call adds a point at
        /// chart_x_sec to both series. The row's graph boxes only control whether each series is
        /// shown, so unchecked rows still collect points.
        /// </summary>
        void GuiUpdateChartValues(UserControl_Parameter ucParm, bool update_graphs)
        {
            if (update_graphs)
            {
                float yValue = ucParm.GetValueRead();

                //UpdateGraph1
                if (chart1.Series.IndexOf(ucParm.Id) == -1)
                {
                    chart1.Series.Add(ucParm.Id);
                    chart1.Series[ucParm.Id].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    chart1.Series[ucParm.Id].BorderWidth = 2;
                    chart1.Series[ucParm.Id].Color = ucParm.color;
                    if (ucParm.dashed)
                        chart1.Series[ucParm.Id].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                }
                chart1.Series[ucParm.Id].Points.AddXY(chart_x_sec, yValue);
                chart1.Series[ucParm.Id].Enabled = ucParm.GetGraph1Checked();

                //UpdateGraph2
                if (chart2.Series.IndexOf(ucParm.Id) == -1)
                {
                    chart2.Series.Add(ucParm.Id);
                    chart2.Series[ucParm.Id].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    chart2.Series[ucParm.Id].BorderWidth = 2;
                    chart2.Series[ucParm.Id].Color = ucParm.color;
                    if (ucParm.dashed)
                        chart2.Series[ucParm.Id].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                }
                chart2.Series[ucParm.Id].Points.AddXY(chart_x_sec, yValue);
                chart2.Series[ucParm.Id].Enabled = ucParm.GetGraph2Checked();
            }
        }

        /// <summary>
        /// Samples the measured values once for both the charts and the log. The two setpoint rows
        /// are not re-read here and use their last read value; every panel_ReadData row is read by
        /// Modbus first. Log order is setpoint 302, setpoint 314, then panel order, matching the
        /// header order built in StartLogging. When disconnected, nothing is read, and an empty
        /// list still reaches the logger if a log row is due.
        /// </summary>
        void GuiUpdateReadDataValues(bool update_log, bool update_graphs)
        {
            //DEBUG
            UserControl_Bottom.Append("DEBUG: GuiUpdateReadDataValues" + "(update_log = " + update_log + ", update_graphs = " + update_graphs + ") x = " + chart_x_sec);

            List<string> LogList = new List<string>();

            if (ConnectionHandler.GetInstance().Connected())
            {
                //Setpoint & measured value part
                GuiUpdateChartValues(ucParm_Setpoint_302_angle, update_graphs);
                GuiUpdateLogValues(ucParm_Setpoint_302_angle, LogList, update_log);

                GuiUpdateChartValues(ucParm_Setpoint_314_flow, update_graphs);
                GuiUpdateLogValues(ucParm_Setpoint_314_flow, LogList, update_log);


                foreach (UserControl_Parameter ucParm in panel_ReadData.Controls)
                {
                    ucParm.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm));

                    GuiUpdateChartValues(ucParm, update_graphs);
                    GuiUpdateLogValues(ucParm, LogList, update_log);
                }
            }

            if(update_log)
                pl?.Append(LogList);
        }

        /// <summary>
        /// Linear search for the row with the given register type and number; returns the first
        /// match, or null if none. Every child is cast, so a non-parameter control in the panel
        /// throws InvalidCastException.
        /// </summary>
        UserControl_Parameter GuiGetParameter(Panel panel, RegisterType type, ushort register)
        {
            foreach (var item in panel.Controls)
            {
                UserControl_Parameter ucParmItem = (UserControl_Parameter)item;
                if ((ucParmItem.type == type) && (ucParmItem.register == register))
                {
                    return ucParmItem;
                }
            }

            return null;
        }

        /// <summary>
        /// The analog override level row (holding register 511) is usable only when register 500 is
        /// 2 or 3, register 70 is 2 and register 71 is 1, using the values currently held by the
        /// rows. Registers 500, 70, 71 and 511 must all be defined in config.xml, or this throws.
        /// </summary>
        void GuiEnableOverrideLevel()
        {
            float AIn_Function = GuiGetParameter(panel_Conf_Set_AnIn, RegisterType.HoldingRegister, 500).GetValue();
            float Ctrl_Method = GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 70).GetValue();
            float Ctrl_Source = GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 71).GetValue();
            bool ctrl_valid = (AIn_Function == 3 || AIn_Function == 2) && Ctrl_Method == 2 && Ctrl_Source == 1;
            GuiGetParameter(panel_Conf_Set_AnIn, RegisterType.HoldingRegister, 511).EnableAllExceptInfoButton(ctrl_valid);
        }

        /// <summary>
        /// Rebuilds the parameter panels from the child elements of the XML root. Each element
        /// needs Type, Register, Value, ID, Unit, Name, Size, Tab, Div and Set; a missing one
        /// throws NullReferenceException, and a bad number throws from Parse, ending the load.
        /// Group and Color are optional. Rows stack top to bottom in steps of 23 pixels, with a
        /// separate counter for each panel.
        /// </summary>
        void GuiLoadAccordingToXmlFile(String fileName)
        {
            XDocument xmlDoc = XDocument.Load(fileName);

            //Clear panels
            panel_Conf_Ctrl.Controls.Clear();
            panel_Conf_Set_Bus.Controls.Clear();
            panel_Conf_Set_AnIn.Controls.Clear();
            panel_Conf_Set_AnOut1.Controls.Clear();
            panel_Conf_Set_AnOut2.Controls.Clear();
            panel_OnSiteFlowTempCalib.Controls.Clear();
            panel_ReadData.Controls.Clear();
            panel_Overview.Controls.Clear();
            panel_DeviceCommSettings.Controls.Clear();
            panel_DevDesignation.Controls.Clear();

            int Ctrl_Top = 0;
            int Bus_Top = 0;
            int AnIn_Top = 0;
            int AnOut1_Top = 0;
            int AnOut2_Top = 0;
            int ReadData_Top = 0;
            int DeviceInfo_Top = 0;
            int DevCommSettings_Top = 0;
            int Designation_Top = 0;
            int OnSite_Top = 0;
            const int Y_incr = 23;
            foreach (var element in xmlDoc.Root.Elements())
            {
                string Type = element.Attribute("Type").Value;
                string Register = element.Attribute("Register").Value;
                string Value = element.Attribute("Value").Value;
                string ID = element.Attribute("ID").Value;
                string Unit = element.Attribute("Unit").Value;
                string Name = element.Attribute("Name").Value;
                string Size = element.Attribute("Size").Value;
                string Tab = element.Attribute("Tab").Value;
                // float.Parse uses the current culture, so the decimal separator in the file must
                // match the machine's settings.
                float Value_Float = float.Parse(Value);
                float Div = float.Parse(element.Attribute("Div").Value);
                // Only the exact text 1 enables the row's Set button.
                bool wr = element.Attribute("Set").Value.Equals("1");
                string Group = "";
                if (element.Attribute("Group") != null)
                {
                    Group = element.Attribute("Group").Value;
                }
                string Color = "";
                if (element.Attribute("Color") != null)
                {
                    Color = element.Attribute("Color").Value;
                }

                //If ID is empty, make it the ID equal to Register
                if (ID.Length == 0)
                {
                    // An empty ID falls back to the register; for example, Register 302 gives
                    // REG_302. The ID also names the row's chart series.
                    ID = "REG_" + Register;
                }

                RegisterType type;
                if (Type.Equals("Holding"))
                    type = RegisterType.HoldingRegister;
                else if (Type.Equals("Input"))
                    type = RegisterType.InputRegister;
                else
                {
                    // Elements whose Type is neither Holding nor Input are reported and skipped.
                    UserControl_Bottom.Append("ERROR: Failed to parse parameter ID '" + ID + "'. Type is not Holding nor Input but " + Type);
                    continue;
                }
                // ushort.Parse limits registers to 0–65535; any other text throws.
                ushort register = ushort.Parse(Register);
                if (Tab.Equals("ConfCtrl"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();
                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: false, Size: Size, setButtonEnabled: wr);
                    ucParm.Top = Ctrl_Top;
                    panel_Conf_Ctrl.Controls.Add(ucParm);
                    Ctrl_Top += Y_incr;
                    ucParm.ev_ParameterChanged += UserControl_Parameters_Configuration_Changed;
                }
                else if (Tab.Equals("ConfSetBus"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();
                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: false, Size: Size, setButtonEnabled: wr, textbox_width_long_with_label: 20);
                    ucParm.Top = Bus_Top;
                    panel_Conf_Set_Bus.Controls.Add(ucParm);
                    Bus_Top += Y_incr;
                    // Override-unit rows skip the change handler, so editing them does not enable
                    // the Store button.
                    if (ucParm.paramUnit != UserControl_Parameter.ParamUnit.unit_override)
                    {
                        ucParm.ev_ParameterChanged += UserControl_Parameters_Configuration_Changed;
                    }

                    //Move "Override" related stuff to the position of "override setpoint" + adjust height
                    button_ExecuteOverrideFunction.Location = new System.Drawing.Point(ucParm.Get_TextBoxValue().Location.X, Bus_Top + 31);
                    label_ExecuteOverrideFunction.Location = new System.Drawing.Point(0, Bus_Top + 33);
                }
                else if (Tab.Equals("ConfSetAnIn"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();
                    // Only holding register 511 gets this info text, and it is assigned before
                    // Initialize is called.
                    if (register == 511 && type == RegisterType.HoldingRegister)
                    {
                        ucParm.InfoText = "The voltage level to activate the analog override function (i.e. move the damper to fully closed position) is set by Analog override trigger level, which can be any voltage larger than 0 V and smaller than 2 V. " +
                                          "\n\nThe analog override function can be activated only if all of the following conditions are met:"+
                                          "\n - the Controlled variable is flow rate, " +
                                          "\n - the Control is performed by analog input, " +
                                          "\n - the Voltage range (AIn) is either 2–10 V or 10–2 V, and" +
                                          "\n - the Analog override trigger level is not equal to 0 V." +
                                          "\n\nIf the Analog override trigger level is equal to 0 V, the analog override function is disabled.";
                    }
                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: false, Size: Size, setButtonEnabled: wr, textbox_width_long_with_label: 20);
                    ucParm.Top = AnIn_Top;
                    panel_Conf_Set_AnIn.Controls.Add(ucParm);
                    AnIn_Top += Y_incr;
                    ucParm.ev_ParameterChanged += UserControl_Parameters_Configuration_Changed;
                }
                else if (Tab.Equals("ConfSetAnOut1"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();
                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: false, Size: Size, setButtonEnabled: wr);
                    ucParm.Top = AnOut1_Top;
                    panel_Conf_Set_AnOut1.Controls.Add(ucParm);
                    ucParm.ev_ParameterChanged += UserControl_Parameters_Configuration_Changed;
                    // Registers 403 and 409 reuse the spot of 406, and 402 and 408 the spot of
                    // 404, without advancing the counter. Rows 404 and 406 must appear earlier in
                    // the file, or the lookup returns null and this line throws.
                    if (ucParm.register == 403 || ucParm.register == 409)
                    {
                        ucParm.Location = GuiGetParameter(panel_Conf_Set_AnOut1, RegisterType.HoldingRegister, 406).Location;
                    }
                    else if (ucParm.register == 402 || ucParm.register == 408)
                    {
                        ucParm.Location = GuiGetParameter(panel_Conf_Set_AnOut1, RegisterType.HoldingRegister, 404).Location;
                    }
                    else
                    {
                        AnOut1_Top += Y_incr;
                    }
                }
                else if (Tab.Equals("ConfSetAnOut2"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();

                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: false, Size: Size, setButtonEnabled: wr);
                    ucParm.Top = AnOut2_Top;
                    panel_Conf_Set_AnOut2.Controls.Add(ucParm); 
                    ucParm.ev_ParameterChanged += UserControl_Parameters_Configuration_Changed;
                    // Same stacking for the second output: 433 and 439 share the spot of 436, and
                    // 432 and 438 share the spot of 434.
                    if (ucParm.register == 433 || ucParm.register == 439)
                    {
                        ucParm.Location = GuiGetParameter(panel_Conf_Set_AnOut2, RegisterType.HoldingRegister, 436).Location;
                    }
                    else if (ucParm.register == 432 || ucParm.register == 438)
                    {
                        ucParm.Location = GuiGetParameter(panel_Conf_Set_AnOut2, RegisterType.HoldingRegister, 434).Location;
                    }
                    else
                    {
                        AnOut2_Top += Y_incr;
                    }
                }
                else if (Tab.Equals("ReadData"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();
                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: true, Readable: true, Size: Size, setButtonEnabled: wr);
                    ucParm.ExtentColorLegend(System.Drawing.Color.FromName(Color), false);

                    // Grouped rows get a unit selector: group 1 offers l/s and m3/h, group 2
                    // offers % and °, group 3 offers °C and °F, and any other group gets none. The
                    // first row of a group takes the next free slot. A later row with the same
                    // group is hidden and placed on that slot, and the counter resumes just below
                    // it, so members of a group are expected to be listed next to each other.
                    if (Group.Length > 0)
                    {
                        //Unit selector needed
                        switch (Group)
                        {
                            case "1":
                                ucParm.ExtentUnit(new object[] { "l/s", "m3/h" }, Group);
                                ucParm.ev_UnitChanged += UserControl_Parameters_UnitChanged;
                                break;
                            case "2":
                                ucParm.ExtentUnit(new object[] { "%", "°" }, Group);
                                ucParm.ev_UnitChanged += UserControl_Parameters_UnitChanged;
                                break;
                            case "3":
                                ucParm.ExtentUnit(new object[] { "°C", "°F" }, Group);
                                ucParm.ev_UnitChanged += UserControl_Parameters_UnitChanged;
                                break;
                        }
                        foreach (UserControl_Parameter ucParm_foreach in panel_ReadData.Controls)
                        {
                            if (ucParm_foreach.Group == Group)
                            {
                                ReadData_Top = ucParm_foreach.Top;
                                ucParm.Visible = false;
                                break;
                            }
                        }

                    }
                    // Any read-data row can start plotting when it becomes the only checked graph
                    // box.
                    ucParm.ev_GraphChecked += UserControl_Parameters_Graph_Checked;
                    ucParm.Top = ReadData_Top;
                    panel_ReadData.Controls.Add(ucParm);
                    ReadData_Top += Y_incr;
                }
                else if (Tab.Equals("DevInfo"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();
                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: false, Size: Size, Readable: true, setButtonEnabled: wr);
                    ucParm.Top = DeviceInfo_Top;
                    panel_DeviceInfo.Controls.Add(ucParm);
                    DeviceInfo_Top += Y_incr;
                }
                else if (Tab.Equals("DevCommSet"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();
                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: false, Size: Size, setButtonEnabled: wr);
                    ucParm.Top = DevCommSettings_Top;
                    panel_DeviceCommSettings.Controls.Add(ucParm);
                    DevCommSettings_Top += Y_incr;
                    ucParm.ev_ParameterChanged += UserControl_Parameters_DevCommSettings_Changed;
                }
                else if (Tab.Equals("DevDesig"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();
                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: false, Size: Size, setButtonEnabled: wr);
                    ucParm.Top = Designation_Top;
                    panel_DevDesignation.Controls.Add(ucParm);
                    Designation_Top += Y_incr;
                    ucParm.ev_ParameterChanged += UserControl_Parameters_DevCommSettings_Changed;
                }
                else if (Tab.Equals("OnSite"))
                {
                    UserControl_Parameter ucParm = new UserControl_Parameter();
                    ucParm.Initialize(Name, ID, Value_Float, Div, Unit, type, register, panel: false, Size: Size, setButtonEnabled: wr);
                    ucParm.Top = OnSite_Top;
                    panel_OnSiteFlowTempCalib.Controls.Add(ucParm);
                    OnSite_Top += Y_incr;
                    ucParm.ev_Set += UserControl_Parameters_OnSiteFlowTempCalib_Set;
                }
                else
                {
                    UserControl_Bottom.Append("ERROR: Unknown Tab '" + Tab + "'");
                }

            }

            //Add to config panel
            userControl_StoreButton_Configuration.panels.Add(panel_Conf_Ctrl);
            // Store and Cancel walk these lists. The configuration button covers the five Conf
            // panels; the device button covers the communication and designation panels.
            userControl_StoreButton_Configuration.panels.Add(panel_Conf_Set_Bus);
            userControl_StoreButton_Configuration.panels.Add(panel_Conf_Set_AnIn);
            userControl_StoreButton_Configuration.panels.Add(panel_Conf_Set_AnOut1);
            userControl_StoreButton_Configuration.panels.Add(panel_Conf_Set_AnOut2);
            //Add to dev comm settings panel
            userControl_StoreButton_DevCommSettings.panels.Add(panel_DeviceCommSettings);
            userControl_StoreButton_DevCommSettings.panels.Add(panel_DevDesignation);
            //Disable store buttons
            userControl_StoreButton_Configuration.Enable(false);
            userControl_StoreButton_DevCommSettings.Enable(false);
        }

        void SelectUnit(String Group, String Unit)
        {
        }
        /// <summary>
        /// Maps the selected text to a FlowUnit and broadcasts it through the static
        /// UpdateFlowUnit; any text other than l/s or m3/h changes nothing. The constructor's
        /// SelectedIndex = 0 fires this once at startup.
        /// </summary>
        private void comboBox_UnitFlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_UnitFlow.SelectedItem.ToString() == "l/s")
            {
                UserControl_Parameter.UpdateFlowUnit(this, EventArgs.Empty, UserControl_Parameter.FlowUnit.flow_lps);
            }
            else if (comboBox_UnitFlow.SelectedItem.ToString() == "m3/h")
            {
                UserControl_Parameter.UpdateFlowUnit(this, EventArgs.Empty, UserControl_Parameter.FlowUnit.flow_m3h);
            }
        }


        /// <summary>
        /// Writes 1 to holding register 83 without confirmation, then re-reads all values.
        /// </summary>
        private void b_RebootDevice_Click(object sender, EventArgs e)
        {
            UserControl_Bottom.Append("Reboot device");

            connectionHandler.WriteParameterByModbus(ucParm_DeviceReboot, 1);
            GuiUpdateAllValues();
        }

        /// <summary>
        /// Factory reset: once the prompt text matches the password, writes 1 to holding register
        /// 82 and closes the connection.
        /// </summary>
        private void b_ResetDeviceToDefault_Click(object sender, EventArgs e)
        {
            string passwordText;
            if (Prompt.ShowDialog("Please type in the password (Privoza) and then\n press OK to reset device to default settings", "Password required", out passwordText) == DialogResult.OK)
            {
                if (passwordText == password)
                {
                    UserControl_Bottom.Append("Reset device to default settings");

                    connectionHandler.WriteParameterByModbus(ucParm_DeviceResetToDefaultSettings, 1);
                    ConnectionHandler.GetInstance().Disconnect(sender, e);
                }
                else
                {
                    MessageBox.Show("Wrong password. Device settings not reset to default");
                }
            }
        }
        
        /// <summary>
        /// Writes 1 to holding register 300 to start recalibration, then re-reads all values.
        /// </summary>
        private void b_ExecuteAncleCalib_Click(object sender, EventArgs e)
        {
            UserControl_Bottom.Append("Execute angle calibration");

            connectionHandler.WriteParameterByModbus(ucParm_ANGLE_RECAL_START, 1);
            GuiUpdateAllValues();
        }

        /// <summary>
        /// Called on every timer tick. It counts OverrideSecToUpdate_sec down and, on the tick it
        /// reaches 0, re-reads holding register 151 into the bus row. A value of 0 means no wait is
        /// pending.
        /// </summary>
        void ServiceUpdateOverride()
        {
            if (OverrideSecToUpdate_sec > 0)
            {
                OverrideSecToUpdate_sec--;
                if (OverrideSecToUpdate_sec == 0)
                {
                    UserControl_Bottom.Append("Override function expected to be completed.");
                    UserControl_Parameter ucParm_par151 = GuiGetParameter(panel_Conf_Set_Bus, RegisterType.HoldingRegister, 151);
                    ucParm_par151.SetValueAndDivide(connectionHandler.ReadParameterByModbus(ucParm_par151));
                }
            }
        }

        /// <summary>
        /// Sends the value typed into the bus row for register 151 through the fixed register-151
        /// helper. Zero cancels any pending re-read. Otherwise the wait is register 150's value
        /// times 60 plus 5; for example, 2 gives 125 ticks of the one-second timer before register
        /// 151 is re-read.
        /// </summary>
        private void button_ExecuteOverrideFunction_Click(object sender, EventArgs e)
        {
            UserControl_Bottom.Append("Execute override function");
            float overrideFunction = GuiGetParameter(panel_Conf_Set_Bus, RegisterType.HoldingRegister, 151).GetValueDivided();
            connectionHandler.WriteParameterByModbus(ucParm_OverrideFunctions, overrideFunction);
            GuiUpdateAllValues();
            if ((int)overrideFunction == 0)
            {
                OverrideSecToUpdate_sec = 0;
            }
            else
            {
                UserControl_Parameter ucParm_Duration = GuiGetParameter(panel_Conf_Set_Bus, RegisterType.HoldingRegister, 150);
                OverrideSecToUpdate_sec = (int)ucParm_Duration.GetValue() * 60 + 5;
            }
        }

        /// <summary>
        /// cb_index 1, 2 and 3 select the graph A, graph B and log boxes, as the label handlers use
        /// them; only visible rows are changed.
        /// </summary>
        void SetCheckBoxes(bool _checked, int cb_index)
        {
            foreach (UserControl_Parameter ucParm in panel_ReadData.Controls)
            {
                ucParm.SetCheckBox_IfVisible(_checked, cb_index);
            }
            ucParm_Setpoint_302_angle.SetCheckBox_IfVisible(_checked, cb_index);
            ucParm_Setpoint_314_flow.SetCheckBox_IfVisible(_checked, cb_index);
        }
        /// <summary>
        /// Each flag holds what the next double-click will set: true checks the boxes, then the
        /// flag flips, so double-clicks alternate between checking and clearing.
        /// </summary>
        bool Check_A = true;
        bool Check_B = true;
        bool Check_Log = true;

        private void myLabel_A_DoubleClick(object sender, EventArgs e)
        {
            SetCheckBoxes(Check_A, 1);
            Check_A = !Check_A;
        }

        private void myLabel_B_DoubleClick(object sender, EventArgs e)
        {
            SetCheckBoxes(Check_B, 2);
            Check_B = !Check_B;
        }

        private void myLabel_Log_DoubleClick(object sender, EventArgs e)
        {
            SetCheckBoxes(Check_Log, 3);
            Check_Log = !Check_Log;
        }

        /// <summary>
        /// Counts checked graph boxes across both charts and starts plotting when the count is
        /// exactly 1, for example when the first box is checked. Checking a second box gives 2 and
        /// does nothing. StartPlotting also ignores the call when plotting is already on.
        /// </summary>
        protected void UserControl_Parameters_Graph_Checked(System.Object sender, System.EventArgs e)
        {
            int cnt = 0;
            foreach (UserControl_Parameter ucParm in panel_ReadData.Controls)
            {
                if (ucParm.GetGraph1Checked())
                {
                    cnt++;
                }
                if (ucParm.GetGraph2Checked())
                {
                    cnt++;
                }
            }
            if (ucParm_Setpoint_302_angle.GetGraph1Checked())
                cnt++;
            if (ucParm_Setpoint_314_flow.GetGraph1Checked())
                cnt++;
            if (ucParm_Setpoint_302_angle.GetGraph2Checked())
                cnt++;
            if (ucParm_Setpoint_314_flow.GetGraph2Checked())
                cnt++;

            if (cnt == 1)//First graph clicked
            {
                StartPlotting();
            }
        }

        /// <summary>
        /// Reads the interval from the text box. If parsing fails, TryParse sets
        /// chart_interval_max_sec to 0 and plotting stays off. The counter starts at the maximum,
        /// so the first tick plots at once.
        /// </summary>
        void StartPlotting()
        {
            if (!plotting)
            {
                if (!int.TryParse(tb_IntervalGraph.Text, out chart_interval_max_sec))
                {
                    UserControl_Bottom.Append("ERROR: Invalid number for plot interval: '" + tb_IntervalGraph.Text + "'");
                    return;
                }
                chart_interval_cnt_sec = chart_interval_max_sec;
                UserControl_Bottom.Append("Start plotting parameters on graph");
                b_StartStopPlotting.Text = "Stop plotting";
                plotting = true;
                tb_IntervalGraph.Enabled = false;
            }
        }

        /// <summary>
        /// Always clears the flag and re-enables the interval box; it logs and relabels the button
        /// only if plotting was on.
        /// </summary>
        void StopPlotting()
        {
            if (plotting)
            {
                UserControl_Bottom.Append("Stop plotting parameters on graph");
                b_StartStopPlotting.Text = "Start plotting";
            }
            plotting = false;
            tb_IntervalGraph.Enabled = true;
        }

        private void b_StartStopPlotting_Click(object sender, EventArgs e)
        {
            if (!plotting)
            {
                StartPlotting();
            }
            else
            {
                StopPlotting();
            }
        }

        /// <summary>
        /// Freezes the log selection by disabling every log box. Headers are then collected from
        /// the checked boxes in the same order GuiUpdateReadDataValues writes values, so columns
        /// and values line up. A failed parse leaves log_interval_max_sec at 0 and logging off.
        /// </summary>
        void StartLogging()
        {
            if (!logging)
            {
                if (!int.TryParse(tb_IntervalLog.Text, out log_interval_max_sec))
                {
                    UserControl_Bottom.Append("ERROR: Invalid number for log interval: '" + tb_IntervalLog.Text + "'");
                    return;
                }
                log_interval_cnt_sec = log_interval_max_sec;
                ucParm_Setpoint_302_angle.SetLogEnabled(false);
                ucParm_Setpoint_314_flow.SetLogEnabled(false);
                foreach (UserControl_Parameter ucParm in panel_ReadData.Controls)
                {
                    ucParm.SetLogEnabled(false);
                }

                //Initialize pl with list of log items that are supposed to be logged
                List<string> LogItems = new List<string>();
                //Header for setpoint & measured value
                if (ucParm_Setpoint_302_angle.GetLogChecked())
                    LogItems.Add(ucParm_Setpoint_302_angle.GetLogHeaderText());
                if (ucParm_Setpoint_314_flow.GetLogChecked())
                    LogItems.Add(ucParm_Setpoint_314_flow.GetLogHeaderText());
                //Headers from the rest of parameters
                foreach (UserControl_Parameter ucParm in panel_ReadData.Controls)
                {
                    if (ucParm.GetLogChecked())
                        LogItems.Add(ucParm.GetLogHeaderText());
                }

                // Creates a new LoggerParameter for the chosen file, with the device name,
                // installation ID, nominal size and serial from ConnectionHandler.
                // GuiUpdateReadDataValues appends through pl until StopLogging clears it.
                pl = new LoggerParameter(tb_logFileParameters.Text, LogItems, ConnectionHandler.DeviceName, ConnectionHandler.InstallationID, ConnectionHandler.NomSize, ConnectionHandler.Serial);
                UserControl_Bottom.Append("Start logging parameters to '" + tb_logFileParameters.Text + "'");
                b_StartStopLogging.Text = "Stop logging";
                logging = true;
                tb_logFileParameters.Enabled = !logging;
                tb_IntervalLog.Enabled = !logging;
            }
        }

        /// <summary>
        /// Re-enables the log boxes and drops the logger; the file path and interval become
        /// editable again.
        /// </summary>
        void StopLogging()
        {
            if (logging)
            {
                foreach (UserControl_Parameter ucParm in panel_ReadData.Controls)
                {
                    ucParm.SetLogEnabled(true);
                }
                ucParm_Setpoint_302_angle.SetLogEnabled(true);
                ucParm_Setpoint_314_flow.SetLogEnabled(true);
                pl = null;
                UserControl_Bottom.Append("Stop logging parameters to '" + tb_logFileParameters.Text + "'");
                b_StartStopLogging.Text = "Start logging";
                logging = false;
                tb_logFileParameters.Enabled = !logging;
                tb_IntervalLog.Enabled = !logging;
            }
        }

        private void b_StartStopLoging_Click(object sender, EventArgs e)
        {
            if (!logging)
            {
                StartLogging();
            }
            else
            {
                StopLogging();
            }

        }

        private void button_ResetGraph_Click(object sender, EventArgs e)
        {
            Chart_Reset();
        }

        /// <summary>
        /// Clears every series on both charts, so GuiUpdateChartValues recreates them on the next
        /// sample. The X axis and chart_x_sec restart at 0, and the Y axis is not forced to start
        /// at zero.
        /// </summary>
        void Chart_Reset()
        {
            chart1.ChartAreas[0].AxisY.IsStartedFromZero = false;
            chart2.ChartAreas[0].AxisY.IsStartedFromZero = false;
            chart1.Series.Clear();
            chart2.Series.Clear();

            chart1.ChartAreas[0].AxisX.Minimum = 0.0;
            chart2.ChartAreas[0].AxisX.Minimum = 0.0;
            chart_x_sec = 0;

            chart1.BackColor = Form1.colorChart1;
            chart2.BackColor = Form1.colorChart2;
            chart1.ChartAreas[0].BackColor = Form1.colorChart1;
            chart2.ChartAreas[0].BackColor = Form1.colorChart2;

            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Form1.colorPrivozaBlue;
            chart2.ChartAreas[0].AxisX.MajorGrid.LineColor = Form1.colorPrivozaBlue;

            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Form1.colorPrivozaBlue;
            chart2.ChartAreas[0].AxisY.MajorGrid.LineColor = Form1.colorPrivozaBlue;

            chart1.ChartAreas[0].AxisY.LineColor = Form1.colorPrivozaBlue;
            chart2.ChartAreas[0].AxisY.LineColor = Form1.colorPrivozaBlue;

            chart1.ChartAreas[0].AxisX.LineColor = Form1.colorPrivozaBlue;
            chart2.ChartAreas[0].AxisX.LineColor = Form1.colorPrivozaBlue;

            chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = Form1.colorPrivozaBlue;
            chart2.ChartAreas[0].AxisX.LabelStyle.ForeColor = Form1.colorPrivozaBlue;

            chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Form1.colorPrivozaBlue;
            chart2.ChartAreas[0].AxisY.LabelStyle.ForeColor = Form1.colorPrivozaBlue;
        }

        /// <summary>
        /// Runs once a second (Interval 1000). Chart and log keep separate counters. With an
        /// interval of 3, the counter starts at 3, so ticks 1, 4 and 7 sample and chart X advances
        /// to 3, 6 and 9 from a reset. An interval of 0 samples on every tick without moving X.
        /// When both are due on the same tick, the values are read once for both.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            bool update_log = false;
            bool update_graphs = false;

            ServiceUpdateOverride();

            //Update graphs
            if (plotting)
            {
                if (chart_interval_cnt_sec >= chart_interval_max_sec)
                {
                    update_graphs = true;
                    chart_interval_cnt_sec = 0;
                    chart_x_sec += chart_interval_max_sec;
                }
                chart_interval_cnt_sec++;
            }

            //Logging
            if (logging)
            {
                if (log_interval_cnt_sec >= log_interval_max_sec)
                {
                    update_log = true;
                    log_interval_cnt_sec = 0;
                }
                log_interval_cnt_sec++;
            }

            if (update_log || update_graphs)
            {
                GuiUpdateReadDataValues(update_log, update_graphs);
            }
            // Alarms are read on every tick, regardless of plotting and logging.
            userControl_Bottom1.ReadAlarms();
        }

        /// <summary>
        /// Does nothing while disconnected. If logging is on, the user must agree to stop it; on
        /// No, the box is flipped back with the handler detached so the flip does not re-enter this
        /// method. Otherwise manual control is switched, register 70 is written from the combo when
        /// turning on, and the controls and values are refreshed.
        /// </summary>
        private void checkBox_ManualControl_CheckedChanged(object sender, EventArgs e)
        {
            if (connectionHandler.Connected())
            {
                bool ok_to_continue = true;
                if (logging)
                {
                    DialogResult result;
                    if (checkBox_ManualControl.Checked)
                    {
                        result = MessageBox.Show("Enabling Manual control will stop the logging. Would you like to continue?", "Store settings", MessageBoxButtons.YesNo);
                    }
                    else
                    {
                        result = MessageBox.Show("Disabling Manual control will stop the logging. Would you like to continue?", "Store settings", MessageBoxButtons.YesNo);
                    }
                    ok_to_continue = (result == DialogResult.Yes);
                    if (result == DialogResult.Yes)
                    {
                        StopLogging();
                    }
                }
                if(ok_to_continue)
                {
                    ManualControl_Enable(checkBox_ManualControl.Checked);
                    if (checkBox_ManualControl.Checked)
                        ManualControl_ControlVariableChanged((int)comboBox_ControlledVariable_reg_70.SelectedValue);
                    Gui_ManualControl_EnableControls(checkBox_ManualControl.Checked);
                    GuiUpdateAllValues();
                    GuiControlledVariable_ShowHideControls();
                }
                else
                {
                    //Reset the variable
                    checkBox_ManualControl.CheckedChanged -= checkBox_ManualControl_CheckedChanged;
                    checkBox_ManualControl.Checked = !checkBox_ManualControl.Checked;
                    checkBox_ManualControl.CheckedChanged += checkBox_ManualControl_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// While connected with manual control on, a new choice writes register 70 at once and
        /// refreshes which setpoint row is shown.
        /// </summary>
        private void comboBox_ControlledVariable_reg_70_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (connectionHandler.Connected() && checkBox_ManualControl.Checked)
            {
                ManualControl_ControlVariableChanged((int)comboBox_ControlledVariable_reg_70.SelectedValue);
                Gui_ManualControl_EnableControls(checkBox_ManualControl.Checked);
                GuiUpdateAllValues();
                GuiControlledVariable_ShowHideControls();
            }
        }

        /// <summary>
        /// Manual control and the Configuration rows for registers 70 and 71 exclude each other.
        /// Enabling manual control locks those rows and unlocks the measurement setpoints and the
        /// combo; disabling it does the reverse.
        /// </summary>
        void Gui_ManualControl_EnableControls(bool enabled)
        {
            GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 70).EnableAllExceptInfoButton(!enabled);
            GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 71).EnableAllExceptInfoButton(!enabled);
            ucParm_Setpoint_302_angle.EnableValueUnitSet(enabled);
            ucParm_Setpoint_314_flow.EnableValueUnitSet(enabled);
            comboBox_ControlledVariable_reg_70.Enabled = enabled;
            label_controlledVariable.Enabled = enabled;
        }

        /// <summary>
        /// Shows the damper setpoint for combo value 1 and the flow setpoint for value 2, after
        /// ClearCheck resets both rows.
        /// </summary>
        void GuiControlledVariable_ShowHideControls()
        {
            ucParm_Setpoint_302_angle.ClearCheck();
            ucParm_Setpoint_314_flow.ClearCheck();
            ucParm_Setpoint_302_angle.Visible = ((int)comboBox_ControlledVariable_reg_70.SelectedValue == 1);
            ucParm_Setpoint_314_flow.Visible = ((int)comboBox_ControlledVariable_reg_70.SelectedValue == 2);
        }

        /// <summary>
        /// Sets the Configuration setpoint rows from registers 71 and 70. They become editable only
        /// when register 71 is not 1 and manual control is off, and then only the row matching
        /// register 70 (1 damper, 2 flow). Register 70 at 0 shows the damper row locked, and other
        /// values leave the rows unchanged.
        /// </summary>
        void GuiControlledVariable_Conf_ShowHideControls()
        {
            UserControl_Parameter ucParm_reg_70 = GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 70);
            UserControl_Parameter ucParm_reg_71 = GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 71);
            //Control by bus
            if ((int)ucParm_reg_71.GetValue() == 1)
            {
                switch ((int)ucParm_reg_70.GetValue())
                {
                    default:
                        break;
                    case 0:
                        ucParm_Conf_Setpoint_302_angle.EnableAllExceptInfoButton(false);
                        ucParm_Conf_Setpoint_302_angle.Visible = true;
                        ucParm_Conf_Setpoint_314_flow.EnableAllExceptInfoButton(false);
                        ucParm_Conf_Setpoint_314_flow.Visible = false;
                        break;
                    case 1://Controlled by damper position
                        ucParm_Conf_Setpoint_302_angle.EnableAllExceptInfoButton(false);
                        ucParm_Conf_Setpoint_302_angle.Visible = true;
                        ucParm_Conf_Setpoint_314_flow.EnableAllExceptInfoButton(false);
                        ucParm_Conf_Setpoint_314_flow.Visible = false;
                        break;
                    case 2://Controlled by flow
                        ucParm_Conf_Setpoint_302_angle.EnableAllExceptInfoButton(false);
                        ucParm_Conf_Setpoint_302_angle.Visible = false;
                        ucParm_Conf_Setpoint_314_flow.EnableAllExceptInfoButton(false);
                        ucParm_Conf_Setpoint_314_flow.Visible = true;
                        break;
                }
            }
            else//Control not by bus
            {
                if (checkBox_ManualControl.Checked)//Manual control checked
                {
                    switch ((int)ucParm_reg_70.GetValue())
                    {
                        default:
                            break;
                        case 0:
                            ucParm_Conf_Setpoint_302_angle.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_302_angle.Visible = true;
                            ucParm_Conf_Setpoint_314_flow.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_314_flow.Visible = false;
                            break;
                        case 1://Controlled by damper position
                            ucParm_Conf_Setpoint_302_angle.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_302_angle.Visible = true;
                            ucParm_Conf_Setpoint_314_flow.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_314_flow.Visible = false;
                            break;
                        case 2://Controlled by flow
                            ucParm_Conf_Setpoint_302_angle.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_302_angle.Visible = false;
                            ucParm_Conf_Setpoint_314_flow.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_314_flow.Visible = true;
                            break;
                    }
                }
                else//Manual control not checked
                {
                    switch ((int)ucParm_reg_70.GetValue())
                    {
                        default:
                            break;
                        case 0:
                            ucParm_Conf_Setpoint_302_angle.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_302_angle.Visible = true;
                            ucParm_Conf_Setpoint_314_flow.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_314_flow.Visible = false;
                            break;
                        case 1://Controlled by damper position
                            ucParm_Conf_Setpoint_302_angle.EnableAllExceptInfoButton(true);
                            ucParm_Conf_Setpoint_302_angle.Visible = true;
                            ucParm_Conf_Setpoint_314_flow.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_314_flow.Visible = false;
                            break;
                        case 2://Controlled by flow
                            ucParm_Conf_Setpoint_302_angle.EnableAllExceptInfoButton(false);
                            ucParm_Conf_Setpoint_302_angle.Visible = false;
                            ucParm_Conf_Setpoint_314_flow.EnableAllExceptInfoButton(true);
                            ucParm_Conf_Setpoint_314_flow.Visible = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// ManualControlEnabled guards the transitions, so repeated calls with the same value do
        /// nothing. Turning on reads registers 70 and 71 into backups, writes 0 to 71, and backs up
        /// setpoints 302 and 314; turning off writes all four back. The check box is cleared only
        /// while it is enabled.
        /// </summary>
        public void ManualControl_Enable(bool enabled)
        {
            UserControl_Parameter ucParm_reg_70;
            if (enabled && (!ManualControlEnabled))
            {
                UserControl_Bottom.Append("Manual control enabled. Backing up existing register settings. (4x70, 4x71, 4x302 and 4x314)");
                //Backup existing data
                ucParm_reg_70 = GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 70);
                ManualControl_Backup_reg_4x70 = connectionHandler.ReadParameterByModbus(ucParm_reg_70);
                var ucParm_reg_71 = GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 71);
                ManualControl_Backup_reg_4x71 = connectionHandler.ReadParameterByModbus(ucParm_reg_71);
                // Register 71 is written before the setpoints are backed up; register 70 is left
                // to ManualControl_ControlVariableChanged.
                connectionHandler.WriteParameterByModbus(ucParm_reg_71, 0);//Set manual control source
                ManualControl_Backup_reg_4x302 = connectionHandler.ReadParameterByModbus(ucParm_Setpoint_302_angle);
                ManualControl_Backup_reg_4x314 = connectionHandler.ReadParameterByModbus(ucParm_Setpoint_314_flow);
            }
            else if ((!enabled) && ManualControlEnabled)
            {
                UserControl_Bottom.Append("Manual control disabled. Restoring existing register settings. (4x70, 4x71, 4x302 and 4x314)");
                //Restore backup data
                ucParm_reg_70 = GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 70);
                connectionHandler.WriteParameterByModbus(ucParm_reg_70, ManualControl_Backup_reg_4x70);
                var ucParm_reg_71 = GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 71);
                connectionHandler.WriteParameterByModbus(ucParm_reg_71, ManualControl_Backup_reg_4x71);
                connectionHandler.WriteParameterByModbus(ucParm_Setpoint_302_angle, ManualControl_Backup_reg_4x302);
                connectionHandler.WriteParameterByModbus(ucParm_Setpoint_314_flow, ManualControl_Backup_reg_4x314);
                if (checkBox_ManualControl.Enabled)
                {
                    checkBox_ManualControl.Checked = false;
                }
            }
            ManualControlEnabled = enabled;
        }

        /// <summary>
        /// Writes 1 (damper position) or 2 (flow) to register 70; any other value only logs an
        /// error.
        /// </summary>
        void ManualControl_ControlVariableChanged(int ControlledVariable)
        {
            var ucParm_reg_70 = GuiGetParameter(panel_Conf_Ctrl, RegisterType.HoldingRegister, 70);
            switch (ControlledVariable)
            {
                case 1:
                    connectionHandler.WriteParameterByModbus(ucParm_reg_70, 1);//1 = Control by damper position
                    break;
                case 2:
                    connectionHandler.WriteParameterByModbus(ucParm_reg_70, 2);//2 = Control by flow
                    break;
                default:
                    UserControl_Bottom.Append("ERROR: invalid value '" + (int)comboBox_ControlledVariable_reg_70.SelectedValue + "' at 'switch ((int)comboBox_ControlledVariable_reg_70.SelectedValue)'");
                    break;
            }
        }

        /// <summary>
        /// Restores the pre-manual-control registers while the link is still up, then stops
        /// ConnectionHandler.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (connectionHandler.Connected())
            {
                ManualControl_Enable(false);
            }
            connectionHandler.Stop();
        }

        private void myButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Swaps panel_Main for the full-size connecting panel, or back. Refresh repaints
        /// immediately instead of waiting for the message loop, so the screen has changed before
        /// Connect is called.
        /// </summary>
        void ShowConnecting(bool connecting)
        {
            //Do the hack with panels so that it won't blink in upper left corner
            if (connecting)
            {
                panel_Main.Visible = false;
                panel_Connecting.Visible = true;
                Refresh();
            }
            else
            {
                panel_Main.Visible = true;
                panel_Connecting.Visible = false;
                Refresh();
            }
        }

        /// <summary>
        /// Applies the general log folder and the address display choice before connecting. Connect
        /// takes the port, baud, parity, stop bits and slave ID from the Modbus control. A
        /// FormatException or OverflowException restores the normal screen and shows the address
        /// range message.
        /// </summary>
        private void button_Connect_Click(object sender, EventArgs e)
        {
            LoggerParameter.GeneralLogFilePath = tb_logfile_general.Text;

            GuiShowRegAddr(checkBox_ShowRegAddr.Checked);
            ShowConnecting(true);
            try
            {
                ConnectionHandler.GetInstance().Connect(userControl_Modbus1.GetCOM_port(), userControl_Modbus1.GetBaud(), userControl_Modbus1.GetParity(), userControl_Modbus1.GetStopbit(), userControl_Modbus1.GetSlaveID());
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                ShowConnecting(false);
                MessageBox.Show("Error: Modbus address is not within the range 0-255.");
            }
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            UserControl_Bottom.Append("DEBUG: Form size: " + Size.Width + " x " + Size.Height);
        }

        private void comboBox_FlowRate_Unit_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick the parameter log file, starting from the current path; on cancel the
        /// text box keeps its old value.
        /// </summary>
        private void myButton_SelectLogFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.FileName = tb_logFileParameters.Text;
            dlg.Filter = "Log Files | *.txt";
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;
            dlg.DefaultExt = "txt";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tb_logFileParameters.Text = dlg.FileName;
                tb_logFileParameters.Select(tb_logFileParameters.Text.Length, 0);
            }
        }

        /// <summary>
        /// A click on the unit picture forces a full re-read only when Debug_ReadOnPictureClick is
        /// set.
        /// </summary>
        private void pictureBox_Unit_Configuration_Click(object sender, EventArgs e)
        {
            if (Debug_ReadOnPictureClick)
            {
                GuiUpdateAllValues();
            }
        }

        private void pictureBox_Measure_Info_Click(object sender, EventArgs e)
        {
            MessageBox.Show("For testing the UltraLink Controller FTCU with changing the setpoints, the FTCU has to be controlled by bus – therefore it is required to enable Manual control." + 
                "\n\nThe device might be configured to be controlled by analog input. By disabling the Manual control, Disconnecting or closing the UltraLink Configuration Tool, the control settings will be restored to the control settings in the page Configuration." , "Info");
        }

        /// <summary>
        /// Picks the general log folder and applies it at once, just as the Connect button does.
        /// </summary>
        private void myButton_SelectLogFileGeneral_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            dlg.SelectedPath = tb_logfile_general.Text;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tb_logfile_general.Text = dlg.SelectedPath;
                LoggerParameter.GeneralLogFilePath = tb_logfile_general.Text;
            }
        }

        /// <summary>
        /// Exposes the manual control box state to code outside the form.
        /// </summary>
        public bool GetCheckBox_ManualControl_Checked()
        {
            return checkBox_ManualControl.Checked;
        }

        /// <summary>
        /// Turns general logging on or off for LoggerParameter as a whole.
        /// </summary>
        private void checkBox_FileGeneralLog_CheckedChanged(object sender, EventArgs e)
        {
            LoggerParameter.DoLog = checkBox_FileGeneralLog.Checked;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            GuiShowRegAddr(checkBox_ShowRegAddr.Checked);
        }

        private void pictureBox_Control_Info_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Text, "Info");
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs a message loop for the splash form and returns when it closes; the constructor
        /// calls it before building its own controls.
        /// </summary>
        public static void StartSplash()
        {
            Application.Run(new Form_Splash());

        }
    }
}
