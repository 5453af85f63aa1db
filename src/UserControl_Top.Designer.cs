namespace IxteFen
{
    partial class UserControl_Top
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label_Title = new System.Windows.Forms.Label();
            this.myButton_Device = new IxteFen.MyButton();
            this.myButton_Configuration = new IxteFen.MyButton();
            this.myButton_MeasurementAndSimulation = new IxteFen.MyButton();
            this.myButton_Support = new IxteFen.MyButton();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new System.Drawing.Font("Arial", 18F);
            this.label_Title.ForeColor = System.Drawing.Color.White;
            this.label_Title.Location = new System.Drawing.Point(46, 22);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(340, 27);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "UltraLink Configuration Tool";
            // 
            // myButton_Device
            // 
            this.myButton_Device.Font = new System.Drawing.Font("Arial", 11.25F);
            this.myButton_Device.Location = new System.Drawing.Point(620, 20);
            this.myButton_Device.Name = "myButton_Device";
            this.myButton_Device.Size = new System.Drawing.Size(110, 40);
            this.myButton_Device.TabIndex = 1;
            this.myButton_Device.Text = "Device";
            this.myButton_Device.Click += new System.EventHandler(this.myButton_Device_Click);
            // 
            // myButton_Configuration
            // 
            this.myButton_Configuration.Font = new System.Drawing.Font("Arial", 11.25F);
            this.myButton_Configuration.Location = new System.Drawing.Point(740, 20);
            this.myButton_Configuration.Name = "myButton_Configuration";
            this.myButton_Configuration.Size = new System.Drawing.Size(130, 40);
            this.myButton_Configuration.TabIndex = 2;
            this.myButton_Configuration.Text = "Configuration";
            this.myButton_Configuration.Click += new System.EventHandler(this.myButton_Configuration_Click);
            // 
            // myButton_MeasurementAndSimulation
            // 
            this.myButton_MeasurementAndSimulation.Font = new System.Drawing.Font("Arial", 11.25F);
            this.myButton_MeasurementAndSimulation.Location = new System.Drawing.Point(880, 20);
            this.myButton_MeasurementAndSimulation.Name = "myButton_MeasurementAndSimulation";
            this.myButton_MeasurementAndSimulation.Size = new System.Drawing.Size(200, 40);
            this.myButton_MeasurementAndSimulation.TabIndex = 3;
            this.myButton_MeasurementAndSimulation.Text = "Measurement & simulation";
            this.myButton_MeasurementAndSimulation.UseMnemonic = false;
            this.myButton_MeasurementAndSimulation.Click += new System.EventHandler(this.myButton_MeasurementAndSimulation_Click);
            // 
            // myButton_Support
            // 
            this.myButton_Support.Font = new System.Drawing.Font("Arial", 11.25F);
            this.myButton_Support.Location = new System.Drawing.Point(1090, 20);
            this.myButton_Support.Name = "myButton_Support";
            this.myButton_Support.Size = new System.Drawing.Size(110, 40);
            this.myButton_Support.TabIndex = 4;
            this.myButton_Support.Text = "Support";
            this.myButton_Support.Click += new System.EventHandler(this.myButton_Support_Click);
            // 
            // UserControl_Top
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.myButton_Device);
            this.Controls.Add(this.myButton_Configuration);
            this.Controls.Add(this.myButton_MeasurementAndSimulation);
            this.Controls.Add(this.myButton_Support);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserControl_Top";
            this.Size = new System.Drawing.Size(1350, 70);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Title;
        private MyButton myButton_Device;
        private MyButton myButton_Configuration;
        private MyButton myButton_MeasurementAndSimulation;
        private MyButton myButton_Support;
    }
}
