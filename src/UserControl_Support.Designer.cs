namespace IxteFen
{
    partial class UserControl_Support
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
            this.myLabel_Support = new IxteFen.MyLabel();
            this.label_SupportText = new System.Windows.Forms.Label();
            this.myButton_License = new IxteFen.MyButton();
            this.SuspendLayout();
            // 
            // myLabel_Support
            // 
            this.myLabel_Support.AutoSize = true;
            this.myLabel_Support.Font = new System.Drawing.Font("Arial", 12F);
            this.myLabel_Support.Location = new System.Drawing.Point(0, 0);
            this.myLabel_Support.Name = "myLabel_Support";
            this.myLabel_Support.Size = new System.Drawing.Size(66, 18);
            this.myLabel_Support.TabIndex = 0;
            this.myLabel_Support.Text = "Support";
            // 
            // label_SupportText
            // 
            this.label_SupportText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_SupportText.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label_SupportText.Location = new System.Drawing.Point(0, 33);
            this.label_SupportText.Name = "label_SupportText";
            this.label_SupportText.Size = new System.Drawing.Size(300, 150);
            this.label_SupportText.TabIndex = 1;
            this.label_SupportText.Text = "For questions about the UltraLink devices or this configuration tool, please fill in " +
    "the support form or contact Privoza Ventilation AB.\n\nWhen you contact support, please state the " +
    "serial number and the software version shown on the Device page.";
            // 
            // myButton_License
            // 
            this.myButton_License.Font = new System.Drawing.Font("Arial", 8.25F);
            this.myButton_License.Location = new System.Drawing.Point(0, 190);
            this.myButton_License.Name = "myButton_License";
            this.myButton_License.Size = new System.Drawing.Size(160, 29);
            this.myButton_License.TabIndex = 2;
            this.myButton_License.Text = "License agreement";
            this.myButton_License.Click += new System.EventHandler(this.myButton_License_Click);
            // 
            // UserControl_Support
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.myLabel_Support);
            this.Controls.Add(this.label_SupportText);
            this.Controls.Add(this.myButton_License);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserControl_Support";
            this.Size = new System.Drawing.Size(309, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MyLabel myLabel_Support;
        private System.Windows.Forms.Label label_SupportText;
        private MyButton myButton_License;
    }
}
