using System;

namespace IxteFen
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_Support = new System.Windows.Forms.Panel();
            this.pictureBox_UnitSupport = new System.Windows.Forms.PictureBox();
            this.userControl_Support1 = new IxteFen.UserControl_Support();
            this.panel13 = new System.Windows.Forms.Panel();
            this.myLabel8 = new MyLabel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel_MeasurementAndSimulation = new System.Windows.Forms.Panel();
            this.panel_chart2_title = new System.Windows.Forms.Panel();
            this.label_chart2_Title = new System.Windows.Forms.Label();
            this.panel_chart1_title = new System.Windows.Forms.Panel();
            this.label_chart1_Title = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.myButton_SelectLogFileParameters = new MyButton();
            this.myLabel5 = new MyLabel();
            this.myLabel4 = new MyLabel();
            this.b_StartStopPlotting = new MyButton();
            this.tb_IntervalLog = new System.Windows.Forms.TextBox();
            this.b_ResetGraph = new MyButton();
            this.label4 = new System.Windows.Forms.Label();
            this.b_StartStopLogging = new MyButton();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_logFileParameters = new System.Windows.Forms.TextBox();
            this.tb_IntervalGraph = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.myLabel_Log = new MyLabel();
            this.ucParm_Setpoint_314_flow = new IxteFen.UserControl_Parameter();
            this.myLabel_B = new MyLabel();
            this.ucParm_Setpoint_302_angle = new IxteFen.UserControl_Parameter();
            this.myLabel_A = new MyLabel();
            this.myLabel7 = new MyLabel();
            this.panel_ReadData = new System.Windows.Forms.Panel();
            this.panel_SetPoint = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox_Measure_Info = new System.Windows.Forms.PictureBox();
            this.myLabel6 = new MyLabel();
            this.checkBox_ManualControl = new System.Windows.Forms.CheckBox();
            this.comboBox_ControlledVariable_reg_70 = new System.Windows.Forms.ComboBox();
            this.label_controlledVariable = new System.Windows.Forms.Label();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel_Conf_Set_AnOut2 = new System.Windows.Forms.Panel();
            this.panel_Conf_Set_AnOut1 = new System.Windows.Forms.Panel();
            this.panel_Conf_Set_AnIn = new System.Windows.Forms.Panel();
            this.panel_Conf_Set_Bus = new System.Windows.Forms.Panel();
            this.panel_Conf_Ctrl = new System.Windows.Forms.Panel();
            this.panel_Connection = new System.Windows.Forms.Panel();
            this.checkBox_FTD = new System.Windows.Forms.CheckBox();
            this.checkBox_FTMU = new System.Windows.Forms.CheckBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.myLabel3 = new MyLabel();
            this.checkBox_ShowRegAddr = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.myButton_SelectLogFileGeneral = new MyButton();
            this.comboBox_UnitFlow = new System.Windows.Forms.ComboBox();
            this.tb_logfile_general = new System.Windows.Forms.TextBox();
            this.myLabel19 = new MyLabel();
            this.checkBox_FileGeneralLog = new System.Windows.Forms.CheckBox();
            this.button_Connect = new MyButton();
            this.userControl_Modbus1 = new IxteFen.UserControl_Modbus();
            this.myLabel2 = new MyLabel();
            this.myLabel1 = new MyLabel();
            this.label_Connecting = new System.Windows.Forms.Label();
            this.panel_Device = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.myLabel20 = new MyLabel();
            this.panel_DevDesignation = new System.Windows.Forms.Panel();
            this.panel_DeviceCommSettings = new System.Windows.Forms.Panel();
            this.userControl_StoreButton_DevCommSettings = new IxteFen.UserControl_StoreButton();
            this.myLabel16 = new MyLabel();
            this.panel_AngleReCalibration = new System.Windows.Forms.Panel();
            this.b_ExecuteAncleCalib = new MyButton();
            this.myLabel17 = new MyLabel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.b_RebootDevice = new MyButton();
            this.b_ResetDeviceToDefault = new MyButton();
            this.myLabel18 = new MyLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel_DeviceInfo = new System.Windows.Forms.Panel();
            this.myLabel14 = new MyLabel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel_OnSiteFlowTempCalib = new System.Windows.Forms.Panel();
            this.myLabel15 = new MyLabel();
            this.panel_Configuration = new System.Windows.Forms.Panel();
            this.pictureBox_Unit_Configuration = new System.Windows.Forms.PictureBox();
            this.panel_SetAO2 = new System.Windows.Forms.Panel();
            this.myLabel13 = new MyLabel();
            this.panel_SetAO1 = new System.Windows.Forms.Panel();
            this.myLabel12 = new MyLabel();
            this.panel_SetCtrlAnIn = new System.Windows.Forms.Panel();
            this.myLabel11 = new MyLabel();
            this.panel_SetCtrlBus = new System.Windows.Forms.Panel();
            this.label_ExecuteOverrideFunction = new System.Windows.Forms.Label();
            this.button_ExecuteOverrideFunction = new MyButton();
            this.myLabel10 = new MyLabel();
            this.panel_Ctrl = new System.Windows.Forms.Panel();
            this.ucParm_Conf_Setpoint_302_angle = new IxteFen.UserControl_Parameter();
            this.ucParm_Conf_Setpoint_314_flow = new IxteFen.UserControl_Parameter();
            this.myLabel9 = new MyLabel();
            this.userControl_StoreButton_Configuration = new IxteFen.UserControl_StoreButton();
            this.panel_Content = new System.Windows.Forms.Panel();
            this.panel_Main = new System.Windows.Forms.Panel();
            this.userControl_Bottom1 = new IxteFen.UserControl_Bottom();
            this.userControl_Top1 = new IxteFen.UserControl_Top();
            this.panel_Connecting = new System.Windows.Forms.Panel();
            this.panel_Support.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_UnitSupport)).BeginInit();
            this.panel13.SuspendLayout();
            this.panel_MeasurementAndSimulation.SuspendLayout();
            this.panel_chart2_title.SuspendLayout();
            this.panel_chart1_title.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_SetPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Measure_Info)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.panel_Connection.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel_Device.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel_AngleReCalibration.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel_Configuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Unit_Configuration)).BeginInit();
            this.panel_SetAO2.SuspendLayout();
            this.panel_SetAO1.SuspendLayout();
            this.panel_SetCtrlAnIn.SuspendLayout();
            this.panel_SetCtrlBus.SuspendLayout();
            this.panel_Ctrl.SuspendLayout();
            this.panel_Content.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.panel_Connecting.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel_Support
            // 
            this.panel_Support.Controls.Add(this.pictureBox_UnitSupport);
            this.panel_Support.Controls.Add(this.userControl_Support1);
            this.panel_Support.Controls.Add(this.panel13);
            this.panel_Support.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Support.Location = new System.Drawing.Point(0, 0);
            this.panel_Support.Name = "panel_Support";
            this.panel_Support.Size = new System.Drawing.Size(1350, 643);
            this.panel_Support.TabIndex = 0;
            // 
            // pictureBox_UnitSupport
            // 
            this.pictureBox_UnitSupport.Image = global::IxteFen.Properties.Resources._FTD_FTCU;
            this.pictureBox_UnitSupport.Location = new System.Drawing.Point(923, 124);
            this.pictureBox_UnitSupport.Name = "pictureBox_UnitSupport";
            this.pictureBox_UnitSupport.Size = new System.Drawing.Size(420, 296);
            this.pictureBox_UnitSupport.TabIndex = 24;
            this.pictureBox_UnitSupport.TabStop = false;
            // 
            // userControl_Support1
            // 
            this.userControl_Support1.Location = new System.Drawing.Point(50, 40);
            this.userControl_Support1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userControl_Support1.Name = "userControl_Support1";
            this.userControl_Support1.Size = new System.Drawing.Size(309, 400);
            this.userControl_Support1.TabIndex = 23;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.myLabel8);
            this.panel13.Controls.Add(this.webBrowser1);
            this.panel13.Location = new System.Drawing.Point(414, 40);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(500, 488);
            this.panel13.TabIndex = 22;
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel8.Location = new System.Drawing.Point(-3, 0);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.Size = new System.Drawing.Size(215, 18);
            this.myLabel8.TabIndex = 20;
            this.myLabel8.Text = "Contact Privoza Ventilation AB";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webBrowser1.Location = new System.Drawing.Point(0, 33);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(500, 455);
            this.webBrowser1.TabIndex = 21;
            // 
            // panel_MeasurementAndSimulation
            // 
            this.panel_MeasurementAndSimulation.Controls.Add(this.panel_chart2_title);
            this.panel_MeasurementAndSimulation.Controls.Add(this.panel_chart1_title);
            this.panel_MeasurementAndSimulation.Controls.Add(this.panel14);
            this.panel_MeasurementAndSimulation.Controls.Add(this.panel2);
            this.panel_MeasurementAndSimulation.Controls.Add(this.panel_SetPoint);
            this.panel_MeasurementAndSimulation.Controls.Add(this.chart2);
            this.panel_MeasurementAndSimulation.Controls.Add(this.chart1);
            this.panel_MeasurementAndSimulation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MeasurementAndSimulation.Location = new System.Drawing.Point(0, 0);
            this.panel_MeasurementAndSimulation.Name = "panel_MeasurementAndSimulation";
            this.panel_MeasurementAndSimulation.Size = new System.Drawing.Size(1350, 643);
            this.panel_MeasurementAndSimulation.TabIndex = 17;
            // 
            // panel_chart2_title
            // 
            this.panel_chart2_title.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panel_chart2_title.Controls.Add(this.label_chart2_Title);
            this.panel_chart2_title.Location = new System.Drawing.Point(474, 280);
            this.panel_chart2_title.Name = "panel_chart2_title";
            this.panel_chart2_title.Size = new System.Drawing.Size(45, 259);
            this.panel_chart2_title.TabIndex = 23;
            // 
            // label_chart2_Title
            // 
            this.label_chart2_Title.AutoSize = true;
            this.label_chart2_Title.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_chart2_Title.ForeColor = System.Drawing.Color.White;
            this.label_chart2_Title.Location = new System.Drawing.Point(7, 116);
            this.label_chart2_Title.Name = "label_chart2_Title";
            this.label_chart2_Title.Size = new System.Drawing.Size(33, 32);
            this.label_chart2_Title.TabIndex = 0;
            this.label_chart2_Title.Text = "B";
            // 
            // panel_chart1_title
            // 
            this.panel_chart1_title.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel_chart1_title.Controls.Add(this.label_chart1_Title);
            this.panel_chart1_title.Location = new System.Drawing.Point(474, 10);
            this.panel_chart1_title.Name = "panel_chart1_title";
            this.panel_chart1_title.Size = new System.Drawing.Size(45, 259);
            this.panel_chart1_title.TabIndex = 22;
            // 
            // label_chart1_Title
            // 
            this.label_chart1_Title.AutoSize = true;
            this.label_chart1_Title.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_chart1_Title.ForeColor = System.Drawing.Color.White;
            this.label_chart1_Title.Location = new System.Drawing.Point(7, 116);
            this.label_chart1_Title.Name = "label_chart1_Title";
            this.label_chart1_Title.Size = new System.Drawing.Size(33, 32);
            this.label_chart1_Title.TabIndex = 0;
            this.label_chart1_Title.Text = "A";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label3);
            this.panel14.Controls.Add(this.label1);
            this.panel14.Controls.Add(this.myButton_SelectLogFileParameters);
            this.panel14.Controls.Add(this.myLabel5);
            this.panel14.Controls.Add(this.myLabel4);
            this.panel14.Controls.Add(this.b_StartStopPlotting);
            this.panel14.Controls.Add(this.tb_IntervalLog);
            this.panel14.Controls.Add(this.b_ResetGraph);
            this.panel14.Controls.Add(this.label4);
            this.panel14.Controls.Add(this.b_StartStopLogging);
            this.panel14.Controls.Add(this.label5);
            this.panel14.Controls.Add(this.tb_logFileParameters);
            this.panel14.Controls.Add(this.tb_IntervalGraph);
            this.panel14.Location = new System.Drawing.Point(50, 370);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(400, 118);
            this.panel14.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(317, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 14);
            this.label3.TabIndex = 25;
            this.label3.Text = "s";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(131, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 14);
            this.label1.TabIndex = 24;
            this.label1.Text = "s";
            // 
            // myButton_SelectLogFileParameters
            // 
            this.myButton_SelectLogFileParameters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myButton_SelectLogFileParameters.BackgroundImage = global::IxteFen.Properties.Resources.i_folder;
            this.myButton_SelectLogFileParameters.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.myButton_SelectLogFileParameters.FlatAppearance.BorderSize = 0;
            this.myButton_SelectLogFileParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myButton_SelectLogFileParameters.Font = new System.Drawing.Font("Arial", 8.25F);
            this.myButton_SelectLogFileParameters.ForeColor = System.Drawing.Color.White;
            this.myButton_SelectLogFileParameters.Location = new System.Drawing.Point(280, 53);
            this.myButton_SelectLogFileParameters.Name = "myButton_SelectLogFileParameters";
            this.myButton_SelectLogFileParameters.Size = new System.Drawing.Size(50, 25);
            this.myButton_SelectLogFileParameters.TabIndex = 23;
            this.myButton_SelectLogFileParameters.UseVisualStyleBackColor = false;
            this.myButton_SelectLogFileParameters.Click += new System.EventHandler(this.myButton_SelectLogFile_Click);
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel5.Location = new System.Drawing.Point(186, 0);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(59, 18);
            this.myLabel5.TabIndex = 22;
            this.myLabel5.Text = "Log file";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel4.Location = new System.Drawing.Point(0, 0);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(59, 18);
            this.myLabel4.TabIndex = 21;
            this.myLabel4.Text = "Graphs";
            // 
            // b_StartStopPlotting
            // 
            this.b_StartStopPlotting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.b_StartStopPlotting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_StartStopPlotting.Font = new System.Drawing.Font("Arial", 8.25F);
            this.b_StartStopPlotting.ForeColor = System.Drawing.Color.White;
            this.b_StartStopPlotting.Location = new System.Drawing.Point(3, 53);
            this.b_StartStopPlotting.Name = "b_StartStopPlotting";
            this.b_StartStopPlotting.Size = new System.Drawing.Size(140, 25);
            this.b_StartStopPlotting.TabIndex = 10;
            this.b_StartStopPlotting.Text = "Start plotting";
            this.b_StartStopPlotting.UseVisualStyleBackColor = true;
            this.b_StartStopPlotting.Click += new System.EventHandler(this.b_StartStopPlotting_Click);
            // 
            // tb_IntervalLog
            // 
            this.tb_IntervalLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_IntervalLog.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_IntervalLog.Location = new System.Drawing.Point(280, 30);
            this.tb_IntervalLog.Name = "tb_IntervalLog";
            this.tb_IntervalLog.Size = new System.Drawing.Size(31, 20);
            this.tb_IntervalLog.TabIndex = 20;
            this.tb_IntervalLog.Text = "1";
            // 
            // b_ResetGraph
            // 
            this.b_ResetGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.b_ResetGraph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_ResetGraph.Font = new System.Drawing.Font("Arial", 8.25F);
            this.b_ResetGraph.ForeColor = System.Drawing.Color.White;
            this.b_ResetGraph.Location = new System.Drawing.Point(3, 81);
            this.b_ResetGraph.Name = "b_ResetGraph";
            this.b_ResetGraph.Size = new System.Drawing.Size(140, 25);
            this.b_ResetGraph.TabIndex = 15;
            this.b_ResetGraph.Text = "Reset graphs";
            this.b_ResetGraph.UseVisualStyleBackColor = true;
            this.b_ResetGraph.Click += new System.EventHandler(this.button_ResetGraph_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(187, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 19;
            this.label4.Text = "Log interval";
            // 
            // b_StartStopLogging
            // 
            this.b_StartStopLogging.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.b_StartStopLogging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_StartStopLogging.Font = new System.Drawing.Font("Arial", 8.25F);
            this.b_StartStopLogging.ForeColor = System.Drawing.Color.White;
            this.b_StartStopLogging.Location = new System.Drawing.Point(190, 81);
            this.b_StartStopLogging.Name = "b_StartStopLogging";
            this.b_StartStopLogging.Size = new System.Drawing.Size(140, 25);
            this.b_StartStopLogging.TabIndex = 11;
            this.b_StartStopLogging.Text = "Start logging";
            this.b_StartStopLogging.UseVisualStyleBackColor = true;
            this.b_StartStopLogging.Click += new System.EventHandler(this.b_StartStopLoging_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(1, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 14);
            this.label5.TabIndex = 13;
            this.label5.Text = "Graph interval";
            // 
            // tb_logFileParameters
            // 
            this.tb_logFileParameters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_logFileParameters.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_logFileParameters.Location = new System.Drawing.Point(190, 55);
            this.tb_logFileParameters.Name = "tb_logFileParameters";
            this.tb_logFileParameters.Size = new System.Drawing.Size(83, 20);
            this.tb_logFileParameters.TabIndex = 17;
            this.tb_logFileParameters.Text = "log.txt";
            // 
            // tb_IntervalGraph
            // 
            this.tb_IntervalGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_IntervalGraph.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_IntervalGraph.Location = new System.Drawing.Point(94, 30);
            this.tb_IntervalGraph.Name = "tb_IntervalGraph";
            this.tb_IntervalGraph.Size = new System.Drawing.Size(31, 20);
            this.tb_IntervalGraph.TabIndex = 14;
            this.tb_IntervalGraph.Text = "1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.myLabel_Log);
            this.panel2.Controls.Add(this.ucParm_Setpoint_314_flow);
            this.panel2.Controls.Add(this.myLabel_B);
            this.panel2.Controls.Add(this.ucParm_Setpoint_302_angle);
            this.panel2.Controls.Add(this.myLabel_A);
            this.panel2.Controls.Add(this.myLabel7);
            this.panel2.Controls.Add(this.panel_ReadData);
            this.panel2.Location = new System.Drawing.Point(50, 137);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 220);
            this.panel2.TabIndex = 16;
            // 
            // myLabel_Log
            // 
            this.myLabel_Log.AutoSize = true;
            this.myLabel_Log.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel_Log.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel_Log.Location = new System.Drawing.Point(365, 0);
            this.myLabel_Log.Name = "myLabel_Log";
            this.myLabel_Log.Size = new System.Drawing.Size(35, 18);
            this.myLabel_Log.TabIndex = 22;
            this.myLabel_Log.Text = "Log";
            this.myLabel_Log.DoubleClick += new System.EventHandler(this.myLabel_Log_DoubleClick);
            // 
            // ucParm_Setpoint_314_flow
            // 
            this.ucParm_Setpoint_314_flow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucParm_Setpoint_314_flow.Location = new System.Drawing.Point(0, 30);
            this.ucParm_Setpoint_314_flow.Name = "ucParm_Setpoint_314_flow";
            this.ucParm_Setpoint_314_flow.Size = new System.Drawing.Size(407, 23);
            this.ucParm_Setpoint_314_flow.TabIndex = 6;
            // 
            // myLabel_B
            // 
            this.myLabel_B.AutoSize = true;
            this.myLabel_B.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel_B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel_B.Location = new System.Drawing.Point(342, 0);
            this.myLabel_B.Name = "myLabel_B";
            this.myLabel_B.Size = new System.Drawing.Size(19, 18);
            this.myLabel_B.TabIndex = 21;
            this.myLabel_B.Text = "B";
            this.myLabel_B.DoubleClick += new System.EventHandler(this.myLabel_B_DoubleClick);
            // 
            // ucParm_Setpoint_302_angle
            // 
            this.ucParm_Setpoint_302_angle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucParm_Setpoint_302_angle.Location = new System.Drawing.Point(0, 30);
            this.ucParm_Setpoint_302_angle.Name = "ucParm_Setpoint_302_angle";
            this.ucParm_Setpoint_302_angle.Size = new System.Drawing.Size(407, 23);
            this.ucParm_Setpoint_302_angle.TabIndex = 5;
            // 
            // myLabel_A
            // 
            this.myLabel_A.AutoSize = true;
            this.myLabel_A.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel_A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel_A.Location = new System.Drawing.Point(313, 0);
            this.myLabel_A.Name = "myLabel_A";
            this.myLabel_A.Size = new System.Drawing.Size(19, 18);
            this.myLabel_A.TabIndex = 20;
            this.myLabel_A.Text = "A";
            this.myLabel_A.DoubleClick += new System.EventHandler(this.myLabel_A_DoubleClick);
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel7.Location = new System.Drawing.Point(0, 0);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.Size = new System.Drawing.Size(203, 18);
            this.myLabel7.TabIndex = 19;
            this.myLabel7.Text = "Setpoint && measured values";
            // 
            // panel_ReadData
            // 
            this.panel_ReadData.AutoScroll = true;
            this.panel_ReadData.Location = new System.Drawing.Point(0, 53);
            this.panel_ReadData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_ReadData.Name = "panel_ReadData";
            this.panel_ReadData.Size = new System.Drawing.Size(400, 165);
            this.panel_ReadData.TabIndex = 0;
            this.panel_ReadData.Tag = "";
            // 
            // panel_SetPoint
            // 
            this.panel_SetPoint.Controls.Add(this.label6);
            this.panel_SetPoint.Controls.Add(this.pictureBox_Measure_Info);
            this.panel_SetPoint.Controls.Add(this.myLabel6);
            this.panel_SetPoint.Controls.Add(this.checkBox_ManualControl);
            this.panel_SetPoint.Controls.Add(this.comboBox_ControlledVariable_reg_70);
            this.panel_SetPoint.Controls.Add(this.label_controlledVariable);
            this.panel_SetPoint.Location = new System.Drawing.Point(50, 40);
            this.panel_SetPoint.Name = "panel_SetPoint";
            this.panel_SetPoint.Size = new System.Drawing.Size(400, 90);
            this.panel_SetPoint.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 20;
            this.label6.Text = "Manual control";
            // 
            // pictureBox_Measure_Info
            // 
            this.pictureBox_Measure_Info.Image = global::IxteFen.Properties.Resources.i_info;
            this.pictureBox_Measure_Info.Location = new System.Drawing.Point(160, 2);
            this.pictureBox_Measure_Info.Name = "pictureBox_Measure_Info";
            this.pictureBox_Measure_Info.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Measure_Info.TabIndex = 19;
            this.pictureBox_Measure_Info.TabStop = false;
            this.pictureBox_Measure_Info.Click += new System.EventHandler(this.pictureBox_Measure_Info_Click);
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel6.Location = new System.Drawing.Point(0, 0);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Size = new System.Drawing.Size(154, 18);
            this.myLabel6.TabIndex = 18;
            this.myLabel6.Text = "Control for simulation";
            // 
            // checkBox_ManualControl
            // 
            this.checkBox_ManualControl.AutoSize = true;
            this.checkBox_ManualControl.Location = new System.Drawing.Point(190, 33);
            this.checkBox_ManualControl.Name = "checkBox_ManualControl";
            this.checkBox_ManualControl.Size = new System.Drawing.Size(15, 14);
            this.checkBox_ManualControl.TabIndex = 1;
            this.checkBox_ManualControl.UseVisualStyleBackColor = true;
            this.checkBox_ManualControl.CheckedChanged += new System.EventHandler(this.checkBox_ManualControl_CheckedChanged);
            // 
            // comboBox_ControlledVariable_reg_70
            // 
            this.comboBox_ControlledVariable_reg_70.Font = new System.Drawing.Font("Arial", 8.25F);
            this.comboBox_ControlledVariable_reg_70.FormattingEnabled = true;
            this.comboBox_ControlledVariable_reg_70.Location = new System.Drawing.Point(190, 53);
            this.comboBox_ControlledVariable_reg_70.Name = "comboBox_ControlledVariable_reg_70";
            this.comboBox_ControlledVariable_reg_70.Size = new System.Drawing.Size(140, 22);
            this.comboBox_ControlledVariable_reg_70.TabIndex = 2;
            this.comboBox_ControlledVariable_reg_70.SelectedIndexChanged += new System.EventHandler(this.comboBox_ControlledVariable_reg_70_SelectedIndexChanged);
            // 
            // label_controlledVariable
            // 
            this.label_controlledVariable.AutoSize = true;
            this.label_controlledVariable.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label_controlledVariable.Location = new System.Drawing.Point(0, 56);
            this.label_controlledVariable.Name = "label_controlledVariable";
            this.label_controlledVariable.Size = new System.Drawing.Size(123, 14);
            this.label_controlledVariable.TabIndex = 4;
            this.label_controlledVariable.Text = "4x70 Controlled variable";
            // 
            // chart2
            // 
            this.chart2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            chartArea1.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea1);
            this.chart2.Location = new System.Drawing.Point(519, 280);
            this.chart2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chart2.Name = "chart2";
            this.chart2.Size = new System.Drawing.Size(820, 259);
            this.chart2.TabIndex = 3;
            this.chart2.Text = "chart2";
            // 
            // chart1
            // 
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            chartArea2.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea2);
            this.chart1.Location = new System.Drawing.Point(519, 10);
            this.chart1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(820, 260);
            this.chart1.TabIndex = 2;
            this.chart1.Text = "chart1";
            // 
            // panel_Conf_Set_AnOut2
            // 
            this.panel_Conf_Set_AnOut2.Location = new System.Drawing.Point(0, 30);
            this.panel_Conf_Set_AnOut2.Name = "panel_Conf_Set_AnOut2";
            this.panel_Conf_Set_AnOut2.Size = new System.Drawing.Size(400, 106);
            this.panel_Conf_Set_AnOut2.TabIndex = 0;
            // 
            // panel_Conf_Set_AnOut1
            // 
            this.panel_Conf_Set_AnOut1.Location = new System.Drawing.Point(0, 30);
            this.panel_Conf_Set_AnOut1.Name = "panel_Conf_Set_AnOut1";
            this.panel_Conf_Set_AnOut1.Size = new System.Drawing.Size(400, 110);
            this.panel_Conf_Set_AnOut1.TabIndex = 0;
            // 
            // panel_Conf_Set_AnIn
            // 
            this.panel_Conf_Set_AnIn.Location = new System.Drawing.Point(0, 30);
            this.panel_Conf_Set_AnIn.Name = "panel_Conf_Set_AnIn";
            this.panel_Conf_Set_AnIn.Size = new System.Drawing.Size(400, 203);
            this.panel_Conf_Set_AnIn.TabIndex = 0;
            // 
            // panel_Conf_Set_Bus
            // 
            this.panel_Conf_Set_Bus.Location = new System.Drawing.Point(0, 30);
            this.panel_Conf_Set_Bus.Name = "panel_Conf_Set_Bus";
            this.panel_Conf_Set_Bus.Size = new System.Drawing.Size(400, 148);
            this.panel_Conf_Set_Bus.TabIndex = 0;
            // 
            // panel_Conf_Ctrl
            // 
            this.panel_Conf_Ctrl.Location = new System.Drawing.Point(0, 30);
            this.panel_Conf_Ctrl.Name = "panel_Conf_Ctrl";
            this.panel_Conf_Ctrl.Size = new System.Drawing.Size(400, 54);
            this.panel_Conf_Ctrl.TabIndex = 2;
            // 
            // panel_Connection
            // 
            this.panel_Connection.Controls.Add(this.checkBox_FTD);
            this.panel_Connection.Controls.Add(this.checkBox_FTMU);
            this.panel_Connection.Controls.Add(this.panel15);
            this.panel_Connection.Controls.Add(this.button_Connect);
            this.panel_Connection.Controls.Add(this.userControl_Modbus1);
            this.panel_Connection.Controls.Add(this.myLabel2);
            this.panel_Connection.Controls.Add(this.myLabel1);
            this.panel_Connection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Connection.Location = new System.Drawing.Point(0, 0);
            this.panel_Connection.Name = "panel_Connection";
            this.panel_Connection.Size = new System.Drawing.Size(1350, 643);
            this.panel_Connection.TabIndex = 16;
            // 
            // checkBox_FTD
            // 
            this.checkBox_FTD.AutoSize = true;
            this.checkBox_FTD.Location = new System.Drawing.Point(634, 314);
            this.checkBox_FTD.Name = "checkBox_FTD";
            this.checkBox_FTD.Size = new System.Drawing.Size(51, 20);
            this.checkBox_FTD.TabIndex = 29;
            this.checkBox_FTD.Text = "FTD";
            this.checkBox_FTD.UseVisualStyleBackColor = true;
            // 
            // checkBox_FTMU
            // 
            this.checkBox_FTMU.AutoSize = true;
            this.checkBox_FTMU.Location = new System.Drawing.Point(634, 280);
            this.checkBox_FTMU.Name = "checkBox_FTMU";
            this.checkBox_FTMU.Size = new System.Drawing.Size(62, 20);
            this.checkBox_FTMU.TabIndex = 28;
            this.checkBox_FTMU.Text = "FTMU";
            this.checkBox_FTMU.UseVisualStyleBackColor = true;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.label8);
            this.panel15.Controls.Add(this.label7);
            this.panel15.Controls.Add(this.myLabel3);
            this.panel15.Controls.Add(this.checkBox_ShowRegAddr);
            this.panel15.Controls.Add(this.label2);
            this.panel15.Controls.Add(this.myButton_SelectLogFileGeneral);
            this.panel15.Controls.Add(this.comboBox_UnitFlow);
            this.panel15.Controls.Add(this.tb_logfile_general);
            this.panel15.Controls.Add(this.myLabel19);
            this.panel15.Controls.Add(this.checkBox_FileGeneralLog);
            this.panel15.Location = new System.Drawing.Point(100, 245);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(422, 264);
            this.panel15.TabIndex = 27;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(0, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(132, 14);
            this.label8.TabIndex = 28;
            this.label8.Text = "Log settings of the device";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 14);
            this.label7.TabIndex = 27;
            this.label7.Text = "Display Modbus addresses";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel3.Location = new System.Drawing.Point(-2, 0);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(43, 18);
            this.myLabel3.TabIndex = 18;
            this.myLabel3.Text = "Units";
            // 
            // checkBox_ShowRegAddr
            // 
            this.checkBox_ShowRegAddr.AutoSize = true;
            this.checkBox_ShowRegAddr.Location = new System.Drawing.Point(238, 122);
            this.checkBox_ShowRegAddr.Name = "checkBox_ShowRegAddr";
            this.checkBox_ShowRegAddr.Size = new System.Drawing.Size(15, 14);
            this.checkBox_ShowRegAddr.TabIndex = 26;
            this.checkBox_ShowRegAddr.UseVisualStyleBackColor = true;
            this.checkBox_ShowRegAddr.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "Flow rate unit";
            // 
            // myButton_SelectLogFileGeneral
            // 
            this.myButton_SelectLogFileGeneral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myButton_SelectLogFileGeneral.BackgroundImage = global::IxteFen.Properties.Resources.i_folder;
            this.myButton_SelectLogFileGeneral.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.myButton_SelectLogFileGeneral.FlatAppearance.BorderSize = 0;
            this.myButton_SelectLogFileGeneral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myButton_SelectLogFileGeneral.Font = new System.Drawing.Font("Arial", 8.25F);
            this.myButton_SelectLogFileGeneral.ForeColor = System.Drawing.Color.White;
            this.myButton_SelectLogFileGeneral.Location = new System.Drawing.Point(238, 169);
            this.myButton_SelectLogFileGeneral.Name = "myButton_SelectLogFileGeneral";
            this.myButton_SelectLogFileGeneral.Size = new System.Drawing.Size(50, 23);
            this.myButton_SelectLogFileGeneral.TabIndex = 25;
            this.myButton_SelectLogFileGeneral.UseVisualStyleBackColor = false;
            this.myButton_SelectLogFileGeneral.Click += new System.EventHandler(this.myButton_SelectLogFileGeneral_Click);
            // 
            // comboBox_UnitFlow
            // 
            this.comboBox_UnitFlow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_UnitFlow.FormattingEnabled = true;
            this.comboBox_UnitFlow.Items.AddRange(new object[] {
            "l/s",
            "m3/h"});
            this.comboBox_UnitFlow.Location = new System.Drawing.Point(0, 49);
            this.comboBox_UnitFlow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBox_UnitFlow.Name = "comboBox_UnitFlow";
            this.comboBox_UnitFlow.Size = new System.Drawing.Size(104, 22);
            this.comboBox_UnitFlow.TabIndex = 2;
            this.comboBox_UnitFlow.SelectedIndexChanged += new System.EventHandler(this.comboBox_UnitFlow_SelectedIndexChanged);
            // 
            // tb_logfile_general
            // 
            this.tb_logfile_general.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_logfile_general.Location = new System.Drawing.Point(0, 170);
            this.tb_logfile_general.Name = "tb_logfile_general";
            this.tb_logfile_general.Size = new System.Drawing.Size(223, 20);
            this.tb_logfile_general.TabIndex = 24;
            this.tb_logfile_general.Text = "log.txt";
            // 
            // myLabel19
            // 
            this.myLabel19.AutoSize = true;
            this.myLabel19.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel19.Location = new System.Drawing.Point(-2, 92);
            this.myLabel19.Name = "myLabel19";
            this.myLabel19.Size = new System.Drawing.Size(125, 18);
            this.myLabel19.TabIndex = 22;
            this.myLabel19.Text = "General settings ";
            // 
            // checkBox_FileGeneralLog
            // 
            this.checkBox_FileGeneralLog.AutoSize = true;
            this.checkBox_FileGeneralLog.Checked = true;
            this.checkBox_FileGeneralLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_FileGeneralLog.Location = new System.Drawing.Point(238, 146);
            this.checkBox_FileGeneralLog.Name = "checkBox_FileGeneralLog";
            this.checkBox_FileGeneralLog.Size = new System.Drawing.Size(15, 14);
            this.checkBox_FileGeneralLog.TabIndex = 23;
            this.checkBox_FileGeneralLog.UseVisualStyleBackColor = true;
            this.checkBox_FileGeneralLog.CheckedChanged += new System.EventHandler(this.checkBox_FileGeneralLog_CheckedChanged);
            // 
            // button_Connect
            // 
            this.button_Connect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.button_Connect.FlatAppearance.BorderSize = 0;
            this.button_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Connect.Font = new System.Drawing.Font("Arial", 8.25F);
            this.button_Connect.ForeColor = System.Drawing.Color.White;
            this.button_Connect.Location = new System.Drawing.Point(1149, 565);
            this.button_Connect.Name = "button_Connect";
            this.button_Connect.Size = new System.Drawing.Size(100, 25);
            this.button_Connect.TabIndex = 20;
            this.button_Connect.Text = "Connect";
            this.button_Connect.UseVisualStyleBackColor = false;
            this.button_Connect.Click += new System.EventHandler(this.button_Connect_Click);
            // 
            // userControl_Modbus1
            // 
            this.userControl_Modbus1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userControl_Modbus1.Location = new System.Drawing.Point(100, 175);
            this.userControl_Modbus1.Name = "userControl_Modbus1";
            this.userControl_Modbus1.Size = new System.Drawing.Size(679, 62);
            this.userControl_Modbus1.TabIndex = 19;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel2.Location = new System.Drawing.Point(97, 147);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(145, 18);
            this.myLabel2.TabIndex = 17;
            this.myLabel2.Text = "Connection settings";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("Arial", 24F);
            this.myLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel1.Location = new System.Drawing.Point(93, 80);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(266, 36);
            this.myLabel1.TabIndex = 16;
            this.myLabel1.Text = "Connect to device";
            // 
            // label_Connecting
            // 
            this.label_Connecting.AutoSize = true;
            this.label_Connecting.Font = new System.Drawing.Font("Arial", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Connecting.ForeColor = System.Drawing.Color.White;
            this.label_Connecting.Location = new System.Drawing.Point(70, 109);
            this.label_Connecting.Name = "label_Connecting";
            this.label_Connecting.Size = new System.Drawing.Size(268, 110);
            this.label_Connecting.TabIndex = 21;
            this.label_Connecting.Text = "Connecting\r\n.....";
            this.label_Connecting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_Device
            // 
            this.panel_Device.Controls.Add(this.panel10);
            this.panel_Device.Controls.Add(this.panel_AngleReCalibration);
            this.panel_Device.Controls.Add(this.panel12);
            this.panel_Device.Controls.Add(this.panel8);
            this.panel_Device.Controls.Add(this.panel9);
            this.panel_Device.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Device.Location = new System.Drawing.Point(0, 0);
            this.panel_Device.Name = "panel_Device";
            this.panel_Device.Size = new System.Drawing.Size(1350, 643);
            this.panel_Device.TabIndex = 11;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.myLabel20);
            this.panel10.Controls.Add(this.panel_DevDesignation);
            this.panel10.Controls.Add(this.panel_DeviceCommSettings);
            this.panel10.Controls.Add(this.userControl_StoreButton_DevCommSettings);
            this.panel10.Controls.Add(this.myLabel16);
            this.panel10.Location = new System.Drawing.Point(876, 40);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(400, 468);
            this.panel10.TabIndex = 19;
            // 
            // myLabel20
            // 
            this.myLabel20.AutoSize = true;
            this.myLabel20.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel20.Location = new System.Drawing.Point(0, 209);
            this.myLabel20.Name = "myLabel20";
            this.myLabel20.Size = new System.Drawing.Size(142, 18);
            this.myLabel20.TabIndex = 9;
            this.myLabel20.Text = "Device designation";
            // 
            // panel_DevDesignation
            // 
            this.panel_DevDesignation.Location = new System.Drawing.Point(0, 239);
            this.panel_DevDesignation.Name = "panel_DevDesignation";
            this.panel_DevDesignation.Size = new System.Drawing.Size(400, 41);
            this.panel_DevDesignation.TabIndex = 8;
            // 
            // panel_DeviceCommSettings
            // 
            this.panel_DeviceCommSettings.AutoScroll = true;
            this.panel_DeviceCommSettings.Location = new System.Drawing.Point(0, 30);
            this.panel_DeviceCommSettings.Name = "panel_DeviceCommSettings";
            this.panel_DeviceCommSettings.Size = new System.Drawing.Size(400, 166);
            this.panel_DeviceCommSettings.TabIndex = 0;
            // 
            // userControl_StoreButton_DevCommSettings
            // 
            this.userControl_StoreButton_DevCommSettings.Location = new System.Drawing.Point(0, 283);
            this.userControl_StoreButton_DevCommSettings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userControl_StoreButton_DevCommSettings.Name = "userControl_StoreButton_DevCommSettings";
            this.userControl_StoreButton_DevCommSettings.Size = new System.Drawing.Size(330, 65);
            this.userControl_StoreButton_DevCommSettings.TabIndex = 7;
            // 
            // myLabel16
            // 
            this.myLabel16.AutoSize = true;
            this.myLabel16.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel16.Location = new System.Drawing.Point(0, 0);
            this.myLabel16.Name = "myLabel16";
            this.myLabel16.Size = new System.Drawing.Size(224, 18);
            this.myLabel16.TabIndex = 0;
            this.myLabel16.Text = "Device communication settings";
            // 
            // panel_AngleReCalibration
            // 
            this.panel_AngleReCalibration.Controls.Add(this.b_ExecuteAncleCalib);
            this.panel_AngleReCalibration.Controls.Add(this.myLabel17);
            this.panel_AngleReCalibration.Location = new System.Drawing.Point(463, 139);
            this.panel_AngleReCalibration.Name = "panel_AngleReCalibration";
            this.panel_AngleReCalibration.Size = new System.Drawing.Size(400, 56);
            this.panel_AngleReCalibration.TabIndex = 19;
            // 
            // b_ExecuteAncleCalib
            // 
            this.b_ExecuteAncleCalib.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.b_ExecuteAncleCalib.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_ExecuteAncleCalib.Font = new System.Drawing.Font("Arial", 8.25F);
            this.b_ExecuteAncleCalib.ForeColor = System.Drawing.Color.White;
            this.b_ExecuteAncleCalib.Location = new System.Drawing.Point(0, 30);
            this.b_ExecuteAncleCalib.Name = "b_ExecuteAncleCalib";
            this.b_ExecuteAncleCalib.Size = new System.Drawing.Size(100, 25);
            this.b_ExecuteAncleCalib.TabIndex = 2;
            this.b_ExecuteAncleCalib.Text = "Execute";
            this.b_ExecuteAncleCalib.UseVisualStyleBackColor = true;
            this.b_ExecuteAncleCalib.Click += new System.EventHandler(this.b_ExecuteAncleCalib_Click);
            // 
            // myLabel17
            // 
            this.myLabel17.AutoSize = true;
            this.myLabel17.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel17.Location = new System.Drawing.Point(0, 0);
            this.myLabel17.Name = "myLabel17";
            this.myLabel17.Size = new System.Drawing.Size(138, 18);
            this.myLabel17.TabIndex = 0;
            this.myLabel17.Text = "Angle recalibration";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.b_RebootDevice);
            this.panel12.Controls.Add(this.b_ResetDeviceToDefault);
            this.panel12.Controls.Add(this.myLabel18);
            this.panel12.Location = new System.Drawing.Point(463, 216);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(400, 103);
            this.panel12.TabIndex = 19;
            // 
            // b_RebootDevice
            // 
            this.b_RebootDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.b_RebootDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_RebootDevice.Font = new System.Drawing.Font("Arial", 8.25F);
            this.b_RebootDevice.ForeColor = System.Drawing.Color.White;
            this.b_RebootDevice.Location = new System.Drawing.Point(0, 30);
            this.b_RebootDevice.Name = "b_RebootDevice";
            this.b_RebootDevice.Size = new System.Drawing.Size(100, 25);
            this.b_RebootDevice.TabIndex = 0;
            this.b_RebootDevice.Text = "Reboot";
            this.b_RebootDevice.UseVisualStyleBackColor = true;
            this.b_RebootDevice.Click += new System.EventHandler(this.b_RebootDevice_Click);
            // 
            // b_ResetDeviceToDefault
            // 
            this.b_ResetDeviceToDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.b_ResetDeviceToDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_ResetDeviceToDefault.Font = new System.Drawing.Font("Arial", 8.25F);
            this.b_ResetDeviceToDefault.ForeColor = System.Drawing.Color.White;
            this.b_ResetDeviceToDefault.Location = new System.Drawing.Point(0, 61);
            this.b_ResetDeviceToDefault.Name = "b_ResetDeviceToDefault";
            this.b_ResetDeviceToDefault.Size = new System.Drawing.Size(100, 25);
            this.b_ResetDeviceToDefault.TabIndex = 1;
            this.b_ResetDeviceToDefault.Text = "Reset device";
            this.b_ResetDeviceToDefault.UseVisualStyleBackColor = true;
            this.b_ResetDeviceToDefault.Click += new System.EventHandler(this.b_ResetDeviceToDefault_Click);
            // 
            // myLabel18
            // 
            this.myLabel18.AutoSize = true;
            this.myLabel18.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel18.Location = new System.Drawing.Point(0, 0);
            this.myLabel18.Name = "myLabel18";
            this.myLabel18.Size = new System.Drawing.Size(160, 18);
            this.myLabel18.TabIndex = 0;
            this.myLabel18.Text = "Device reboot && reset";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel_DeviceInfo);
            this.panel8.Controls.Add(this.myLabel14);
            this.panel8.Location = new System.Drawing.Point(50, 40);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(400, 305);
            this.panel8.TabIndex = 18;
            // 
            // panel_DeviceInfo
            // 
            this.panel_DeviceInfo.Location = new System.Drawing.Point(0, 30);
            this.panel_DeviceInfo.Name = "panel_DeviceInfo";
            this.panel_DeviceInfo.Size = new System.Drawing.Size(400, 271);
            this.panel_DeviceInfo.TabIndex = 0;
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel14.Location = new System.Drawing.Point(0, 0);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.Size = new System.Drawing.Size(138, 18);
            this.myLabel14.TabIndex = 0;
            this.myLabel14.Text = "Device information";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel_OnSiteFlowTempCalib);
            this.panel9.Controls.Add(this.myLabel15);
            this.panel9.Location = new System.Drawing.Point(463, 40);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(400, 90);
            this.panel9.TabIndex = 19;
            // 
            // panel_OnSiteFlowTempCalib
            // 
            this.panel_OnSiteFlowTempCalib.Location = new System.Drawing.Point(0, 30);
            this.panel_OnSiteFlowTempCalib.Name = "panel_OnSiteFlowTempCalib";
            this.panel_OnSiteFlowTempCalib.Size = new System.Drawing.Size(400, 60);
            this.panel_OnSiteFlowTempCalib.TabIndex = 3;
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel15.Location = new System.Drawing.Point(0, 0);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.Size = new System.Drawing.Size(268, 18);
            this.myLabel15.TabIndex = 0;
            this.myLabel15.Text = "On-site flow && temperature calibration";
            // 
            // panel_Configuration
            // 
            this.panel_Configuration.Controls.Add(this.pictureBox_Unit_Configuration);
            this.panel_Configuration.Controls.Add(this.panel_SetAO2);
            this.panel_Configuration.Controls.Add(this.panel_SetAO1);
            this.panel_Configuration.Controls.Add(this.panel_SetCtrlAnIn);
            this.panel_Configuration.Controls.Add(this.panel_SetCtrlBus);
            this.panel_Configuration.Controls.Add(this.panel_Ctrl);
            this.panel_Configuration.Controls.Add(this.userControl_StoreButton_Configuration);
            this.panel_Configuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Configuration.Location = new System.Drawing.Point(0, 0);
            this.panel_Configuration.Name = "panel_Configuration";
            this.panel_Configuration.Size = new System.Drawing.Size(1350, 643);
            this.panel_Configuration.TabIndex = 5;
            // 
            // pictureBox_Unit_Configuration
            // 
            this.pictureBox_Unit_Configuration.Image = global::IxteFen.Properties.Resources._FTD_FTCU;
            this.pictureBox_Unit_Configuration.Location = new System.Drawing.Point(24, 195);
            this.pictureBox_Unit_Configuration.Name = "pictureBox_Unit_Configuration";
            this.pictureBox_Unit_Configuration.Size = new System.Drawing.Size(420, 296);
            this.pictureBox_Unit_Configuration.TabIndex = 8;
            this.pictureBox_Unit_Configuration.TabStop = false;
            this.pictureBox_Unit_Configuration.Click += new System.EventHandler(this.pictureBox_Unit_Configuration_Click);
            // 
            // panel_SetAO2
            // 
            this.panel_SetAO2.Controls.Add(this.panel_Conf_Set_AnOut2);
            this.panel_SetAO2.Controls.Add(this.myLabel13);
            this.panel_SetAO2.Location = new System.Drawing.Point(876, 184);
            this.panel_SetAO2.Name = "panel_SetAO2";
            this.panel_SetAO2.Size = new System.Drawing.Size(400, 136);
            this.panel_SetAO2.TabIndex = 7;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel13.Location = new System.Drawing.Point(0, 0);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.Size = new System.Drawing.Size(238, 18);
            this.myLabel13.TabIndex = 0;
            this.myLabel13.Text = "Settings of analog output 2 (AO2)";
            // 
            // panel_SetAO1
            // 
            this.panel_SetAO1.Controls.Add(this.panel_Conf_Set_AnOut1);
            this.panel_SetAO1.Controls.Add(this.myLabel12);
            this.panel_SetAO1.Location = new System.Drawing.Point(876, 40);
            this.panel_SetAO1.Name = "panel_SetAO1";
            this.panel_SetAO1.Size = new System.Drawing.Size(400, 130);
            this.panel_SetAO1.TabIndex = 7;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel12.Location = new System.Drawing.Point(0, 0);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Size = new System.Drawing.Size(238, 18);
            this.myLabel12.TabIndex = 0;
            this.myLabel12.Text = "Settings of analog output 1 (AO1)";
            // 
            // panel_SetCtrlAnIn
            // 
            this.panel_SetCtrlAnIn.Controls.Add(this.panel_Conf_Set_AnIn);
            this.panel_SetCtrlAnIn.Controls.Add(this.myLabel11);
            this.panel_SetCtrlAnIn.Location = new System.Drawing.Point(463, 260);
            this.panel_SetCtrlAnIn.Name = "panel_SetCtrlAnIn";
            this.panel_SetCtrlAnIn.Size = new System.Drawing.Size(400, 255);
            this.panel_SetCtrlAnIn.TabIndex = 7;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel11.Location = new System.Drawing.Point(0, 0);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Size = new System.Drawing.Size(276, 18);
            this.myLabel11.TabIndex = 0;
            this.myLabel11.Text = "Settings of control by analog input (AIn)";
            // 
            // panel_SetCtrlBus
            // 
            this.panel_SetCtrlBus.Controls.Add(this.label_ExecuteOverrideFunction);
            this.panel_SetCtrlBus.Controls.Add(this.button_ExecuteOverrideFunction);
            this.panel_SetCtrlBus.Controls.Add(this.myLabel10);
            this.panel_SetCtrlBus.Controls.Add(this.panel_Conf_Set_Bus);
            this.panel_SetCtrlBus.Location = new System.Drawing.Point(463, 40);
            this.panel_SetCtrlBus.Name = "panel_SetCtrlBus";
            this.panel_SetCtrlBus.Size = new System.Drawing.Size(400, 214);
            this.panel_SetCtrlBus.TabIndex = 6;
            // 
            // label_ExecuteOverrideFunction
            // 
            this.label_ExecuteOverrideFunction.AutoSize = true;
            this.label_ExecuteOverrideFunction.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label_ExecuteOverrideFunction.Location = new System.Drawing.Point(-3, 184);
            this.label_ExecuteOverrideFunction.Name = "label_ExecuteOverrideFunction";
            this.label_ExecuteOverrideFunction.Size = new System.Drawing.Size(73, 14);
            this.label_ExecuteOverrideFunction.TabIndex = 1;
            this.label_ExecuteOverrideFunction.Text = "Start override";
            // 
            // button_ExecuteOverrideFunction
            // 
            this.button_ExecuteOverrideFunction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.button_ExecuteOverrideFunction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ExecuteOverrideFunction.Font = new System.Drawing.Font("Arial", 8.25F);
            this.button_ExecuteOverrideFunction.ForeColor = System.Drawing.Color.White;
            this.button_ExecuteOverrideFunction.Location = new System.Drawing.Point(211, 183);
            this.button_ExecuteOverrideFunction.Name = "button_ExecuteOverrideFunction";
            this.button_ExecuteOverrideFunction.Size = new System.Drawing.Size(140, 25);
            this.button_ExecuteOverrideFunction.TabIndex = 0;
            this.button_ExecuteOverrideFunction.Text = "Execute";
            this.button_ExecuteOverrideFunction.UseVisualStyleBackColor = true;
            this.button_ExecuteOverrideFunction.Click += new System.EventHandler(this.button_ExecuteOverrideFunction_Click);
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel10.Location = new System.Drawing.Point(0, 0);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Size = new System.Drawing.Size(181, 18);
            this.myLabel10.TabIndex = 0;
            this.myLabel10.Text = "Settings of control by bus";
            // 
            // panel_Ctrl
            // 
            this.panel_Ctrl.Controls.Add(this.ucParm_Conf_Setpoint_302_angle);
            this.panel_Ctrl.Controls.Add(this.ucParm_Conf_Setpoint_314_flow);
            this.panel_Ctrl.Controls.Add(this.panel_Conf_Ctrl);
            this.panel_Ctrl.Controls.Add(this.myLabel9);
            this.panel_Ctrl.Location = new System.Drawing.Point(50, 40);
            this.panel_Ctrl.Name = "panel_Ctrl";
            this.panel_Ctrl.Size = new System.Drawing.Size(400, 109);
            this.panel_Ctrl.TabIndex = 5;
            // 
            // ucParm_Conf_Setpoint_302_angle
            // 
            this.ucParm_Conf_Setpoint_302_angle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucParm_Conf_Setpoint_302_angle.Location = new System.Drawing.Point(0, 77);
            this.ucParm_Conf_Setpoint_302_angle.Name = "ucParm_Conf_Setpoint_302_angle";
            this.ucParm_Conf_Setpoint_302_angle.Size = new System.Drawing.Size(407, 23);
            this.ucParm_Conf_Setpoint_302_angle.TabIndex = 8;
            // 
            // ucParm_Conf_Setpoint_314_flow
            // 
            this.ucParm_Conf_Setpoint_314_flow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucParm_Conf_Setpoint_314_flow.Location = new System.Drawing.Point(0, 77);
            this.ucParm_Conf_Setpoint_314_flow.Name = "ucParm_Conf_Setpoint_314_flow";
            this.ucParm_Conf_Setpoint_314_flow.Size = new System.Drawing.Size(407, 23);
            this.ucParm_Conf_Setpoint_314_flow.TabIndex = 7;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.myLabel9.Location = new System.Drawing.Point(0, 0);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Size = new System.Drawing.Size(58, 18);
            this.myLabel9.TabIndex = 0;
            this.myLabel9.Text = "Control";
            // 
            // userControl_StoreButton_Configuration
            // 
            this.userControl_StoreButton_Configuration.Location = new System.Drawing.Point(876, 328);
            this.userControl_StoreButton_Configuration.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userControl_StoreButton_Configuration.Name = "userControl_StoreButton_Configuration";
            this.userControl_StoreButton_Configuration.Size = new System.Drawing.Size(330, 65);
            this.userControl_StoreButton_Configuration.TabIndex = 1;
            // 
            // panel_Content
            // 
            this.panel_Content.AutoScroll = true;
            this.panel_Content.Controls.Add(this.panel_MeasurementAndSimulation);
            this.panel_Content.Controls.Add(this.panel_Configuration);
            this.panel_Content.Controls.Add(this.panel_Support);
            this.panel_Content.Controls.Add(this.panel_Device);
            this.panel_Content.Controls.Add(this.panel_Connection);
            this.panel_Content.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Content.Location = new System.Drawing.Point(0, 70);
            this.panel_Content.Name = "panel_Content";
            this.panel_Content.Size = new System.Drawing.Size(1350, 643);
            this.panel_Content.TabIndex = 8;
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.userControl_Bottom1);
            this.panel_Main.Controls.Add(this.panel_Content);
            this.panel_Main.Controls.Add(this.userControl_Top1);
            this.panel_Main.Location = new System.Drawing.Point(0, 0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(1350, 689);
            this.panel_Main.TabIndex = 9;
            // 
            // userControl_Bottom1
            // 
            this.userControl_Bottom1.AutoSize = true;
            this.userControl_Bottom1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.userControl_Bottom1.Location = new System.Drawing.Point(0, 615);
            this.userControl_Bottom1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.userControl_Bottom1.Name = "userControl_Bottom1";
            this.userControl_Bottom1.Size = new System.Drawing.Size(1350, 74);
            this.userControl_Bottom1.TabIndex = 7;
            // 
            // userControl_Top1
            // 
            this.userControl_Top1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.userControl_Top1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.userControl_Top1.Dock = System.Windows.Forms.DockStyle.Top;
            this.userControl_Top1.Location = new System.Drawing.Point(0, 0);
            this.userControl_Top1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.userControl_Top1.Name = "userControl_Top1";
            this.userControl_Top1.Size = new System.Drawing.Size(1350, 70);
            this.userControl_Top1.TabIndex = 6;
            // 
            // panel_Connecting
            // 
            this.panel_Connecting.Controls.Add(this.label_Connecting);
            this.panel_Connecting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Connecting.Location = new System.Drawing.Point(0, 0);
            this.panel_Connecting.Name = "panel_Connecting";
            this.panel_Connecting.Size = new System.Drawing.Size(1350, 689);
            this.panel_Connecting.TabIndex = 28;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1350, 689);
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.panel_Connecting);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(1366, 728);
            this.Name = "Form1";
            this.Text = "Privoza UltraLink Configuration Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.panel_Support.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_UnitSupport)).EndInit();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel_MeasurementAndSimulation.ResumeLayout(false);
            this.panel_chart2_title.ResumeLayout(false);
            this.panel_chart2_title.PerformLayout();
            this.panel_chart1_title.ResumeLayout(false);
            this.panel_chart1_title.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_SetPoint.ResumeLayout(false);
            this.panel_SetPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Measure_Info)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel_Connection.ResumeLayout(false);
            this.panel_Connection.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel_Device.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel_AngleReCalibration.ResumeLayout(false);
            this.panel_AngleReCalibration.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel_Configuration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Unit_Configuration)).EndInit();
            this.panel_SetAO2.ResumeLayout(false);
            this.panel_SetAO2.PerformLayout();
            this.panel_SetAO1.ResumeLayout(false);
            this.panel_SetAO1.PerformLayout();
            this.panel_SetCtrlAnIn.ResumeLayout(false);
            this.panel_SetCtrlAnIn.PerformLayout();
            this.panel_SetCtrlBus.ResumeLayout(false);
            this.panel_SetCtrlBus.PerformLayout();
            this.panel_Ctrl.ResumeLayout(false);
            this.panel_Ctrl.PerformLayout();
            this.panel_Content.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.panel_Connecting.ResumeLayout(false);
            this.panel_Connecting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private string password = "Privoza";

        System.Windows.Forms.Panel panel_Overview = new System.Windows.Forms.Panel();
        LoggerParameter pl;

        string Title;

        public static Form1 instance = null;

        bool logging;
        bool plotting;

        int chart_interval_cnt_sec;
        int chart_interval_max_sec = 1;

        int log_interval_cnt_sec;
        int log_interval_max_sec = 1;

        int chart_x_sec = 0;

        //Manual control related
        float ManualControl_Backup_reg_4x70;
        float ManualControl_Backup_reg_4x71;
        float ManualControl_Backup_reg_4x302;
        float ManualControl_Backup_reg_4x314;
        ConnectionHandler connectionHandler;

        int OverrideSecToUpdate_sec;

        //Needed for disabling some of the setpoint controls
        bool ManualControlEnabled = false;

        //Colors
        public static System.Drawing.Color colorPrivozaDarkBlue = System.Drawing.Color.FromArgb(32, 61, 99);
        public static System.Drawing.Color colorPrivozaBlue = System.Drawing.Color.FromArgb(0, 102, 204);
        public static System.Drawing.Color colorPrivozaLightBlue = System.Drawing.Color.FromArgb(145, 193, 233);
        public static System.Drawing.Color colorPrivozaLightGrey = System.Drawing.Color.FromArgb(204, 204, 204);
        public static System.Drawing.Color colorChart1 = System.Drawing.Color.FromArgb(217,232,247);
        public static System.Drawing.Color colorChart2 = System.Drawing.Color.FromArgb(232, 232, 255);

        //Debug settings
        public static bool Debug_PresetPassword = false;
        public static bool Debug_PrintDebugMessages = false;
        public static bool Debug_NoConnect = false;
        public static bool Debug_IgnoreLic = false;
        public static bool Debug_QuickSplash = false;
        public static bool Debug_Override_FTD_FTMU = false;
        public static bool Debug_ReadOnPictureClick = false;

        //Variables
        UserControl_Parameter ucParm_MCU_UNIQUE_ID_3 = new UserControl_Parameter();
        UserControl_Parameter ucParm_DeviceReboot = new UserControl_Parameter();
        UserControl_Parameter ucParm_ANGLE_RECAL_START = new UserControl_Parameter();
        UserControl_Parameter ucParm_DeviceResetToDefaultSettings = new UserControl_Parameter();
        UserControl_Parameter ucParm_OverrideFunctions = new UserControl_Parameter();
        UserControl_Parameter ucParm_SOFTWARE_VERSION = new UserControl_Parameter();
        UserControl_Parameter ucParm_SOFTWARE_REVISION = new UserControl_Parameter();

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel_Support;
        private System.Windows.Forms.CheckBox checkBox_ManualControl;
        private UserControl_Parameter ucParm_Setpoint_314_flow;
        private UserControl_Parameter ucParm_Setpoint_302_angle;
        private System.Windows.Forms.Panel panel_SetPoint;
        private System.Windows.Forms.ComboBox comboBox_ControlledVariable_reg_70;
        private System.Windows.Forms.Label label_controlledVariable;
        private System.Windows.Forms.TextBox tb_IntervalGraph;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel_ReadData;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private MyButton b_ResetGraph;
        private MyButton b_StartStopLogging;
        private MyButton b_StartStopPlotting;
        private System.Windows.Forms.Panel panel_Conf_Set_AnOut2;
        private System.Windows.Forms.Panel panel_Conf_Set_AnOut1;
        private System.Windows.Forms.Panel panel_Conf_Set_AnIn;
        private MyButton button_ExecuteOverrideFunction;
        private System.Windows.Forms.Panel panel_Conf_Set_Bus;
        private System.Windows.Forms.Panel panel_Conf_Ctrl;
        private UserControl_StoreButton userControl_StoreButton_Configuration;
        private System.Windows.Forms.Panel panel_Connection;
        private MyButton button_Connect;
        private UserControl_Modbus userControl_Modbus1;
        private System.Windows.Forms.ComboBox comboBox_UnitFlow;
        private MyLabel myLabel3;
        private System.Windows.Forms.Label label2;
        private MyLabel myLabel2;
        private MyLabel myLabel1;
        private System.Windows.Forms.Panel panel_MeasurementAndSimulation;
        private System.Windows.Forms.Panel panel2;
        private MyLabel myLabel7;
        private MyLabel myLabel6;
        private System.Windows.Forms.Panel panel_Device;
        private System.Windows.Forms.Panel panel_DeviceInfo;
        private System.Windows.Forms.Panel panel_DeviceCommSettings;
        private System.Windows.Forms.Panel panel_OnSiteFlowTempCalib;
        private MyButton b_ExecuteAncleCalib;
        private MyButton b_RebootDevice;
        private MyButton b_ResetDeviceToDefault;
        private System.Windows.Forms.Panel panel_Configuration;
        private System.Windows.Forms.Panel panel_Content;
        private System.Windows.Forms.TextBox tb_logFileParameters;
        private System.Windows.Forms.TextBox tb_IntervalLog;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel_Main;
        private MyLabel myLabel8;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel_SetAO2;
        private MyLabel myLabel13;
        private System.Windows.Forms.Panel panel_SetAO1;
        private MyLabel myLabel12;
        private System.Windows.Forms.Panel panel_SetCtrlAnIn;
        private MyLabel myLabel11;
        private System.Windows.Forms.Panel panel_SetCtrlBus;
        private MyLabel myLabel10;
        private System.Windows.Forms.Panel panel_Ctrl;
        private MyLabel myLabel9;
        private System.Windows.Forms.Label label_ExecuteOverrideFunction;
        private System.Windows.Forms.PictureBox pictureBox_Unit_Configuration;
        private System.Windows.Forms.Panel panel12;
        private MyLabel myLabel18;
        private System.Windows.Forms.Panel panel8;
        private MyLabel myLabel14;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel_AngleReCalibration;
        private MyLabel myLabel17;
        private MyLabel myLabel16;
        private MyLabel myLabel15;
        private UserControl_StoreButton userControl_StoreButton_DevCommSettings;
        private MyLabel myLabel_Log;
        private MyLabel myLabel_B;
        private MyLabel myLabel_A;
        private System.Windows.Forms.Panel panel13;
        private UserControl_Support userControl_Support1;
        private System.Windows.Forms.PictureBox pictureBox_UnitSupport;
        private System.Windows.Forms.Panel panel14;
        private MyLabel myLabel5;
        private MyLabel myLabel4;
        private MyButton myButton_SelectLogFileParameters;
        private System.Windows.Forms.Panel panel_chart2_title;
        private System.Windows.Forms.Label label_chart2_Title;
        private System.Windows.Forms.Panel panel_chart1_title;
        private System.Windows.Forms.Label label_chart1_Title;
        private System.Windows.Forms.PictureBox pictureBox_Measure_Info;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Connecting;
        private MyButton myButton_SelectLogFileGeneral;
        private System.Windows.Forms.TextBox tb_logfile_general;
        private System.Windows.Forms.CheckBox checkBox_FileGeneralLog;
        private MyLabel myLabel19;
        private System.Windows.Forms.CheckBox checkBox_ShowRegAddr;
        private UserControl_Parameter ucParm_Conf_Setpoint_302_angle;
        private UserControl_Parameter ucParm_Conf_Setpoint_314_flow;
        private System.Windows.Forms.Panel panel15;
        private MyLabel myLabel20;
        private System.Windows.Forms.Panel panel_DevDesignation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel_Connecting;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox_FTMU;
        private System.Windows.Forms.CheckBox checkBox_FTD;
        private UserControl_Top userControl_Top1;
        private UserControl_Bottom userControl_Bottom1;
    }
}
