namespace IxteFen
{
    partial class UserControl_Bottom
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
            this.textBox_Messages = new System.Windows.Forms.TextBox();
            this.label_Connection = new IxteFen.MyLabel();
            this.label_Alarms = new IxteFen.MyLabel();
            this.myButton_Disconnect = new IxteFen.MyButton();
            this.SuspendLayout();
            // 
            // textBox_Messages
            // 
            this.textBox_Messages.BackColor = System.Drawing.Color.White;
            this.textBox_Messages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Messages.Font = new System.Drawing.Font("Arial", 8.25F);
            this.textBox_Messages.Location = new System.Drawing.Point(50, 4);
            this.textBox_Messages.Multiline = true;
            this.textBox_Messages.Name = "textBox_Messages";
            this.textBox_Messages.ReadOnly = true;
            this.textBox_Messages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Messages.Size = new System.Drawing.Size(760, 64);
            this.textBox_Messages.TabIndex = 0;
            // 
            // label_Connection
            // 
            this.label_Connection.AutoSize = true;
            this.label_Connection.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label_Connection.Location = new System.Drawing.Point(830, 10);
            this.label_Connection.Name = "label_Connection";
            this.label_Connection.Size = new System.Drawing.Size(0, 14);
            this.label_Connection.TabIndex = 1;
            // 
            // label_Alarms
            // 
            this.label_Alarms.AutoSize = true;
            this.label_Alarms.Font = new System.Drawing.Font("Arial", 8.25F);
            this.label_Alarms.Location = new System.Drawing.Point(830, 40);
            this.label_Alarms.Name = "label_Alarms";
            this.label_Alarms.Size = new System.Drawing.Size(0, 14);
            this.label_Alarms.TabIndex = 2;
            // 
            // myButton_Disconnect
            // 
            this.myButton_Disconnect.Font = new System.Drawing.Font("Arial", 8.25F);
            this.myButton_Disconnect.Location = new System.Drawing.Point(1210, 33);
            this.myButton_Disconnect.Name = "myButton_Disconnect";
            this.myButton_Disconnect.Size = new System.Drawing.Size(120, 29);
            this.myButton_Disconnect.TabIndex = 3;
            this.myButton_Disconnect.Text = "Disconnect";
            this.myButton_Disconnect.Click += new System.EventHandler(this.myButton_Disconnect_Click);
            // 
            // UserControl_Bottom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.textBox_Messages);
            this.Controls.Add(this.label_Connection);
            this.Controls.Add(this.label_Alarms);
            this.Controls.Add(this.myButton_Disconnect);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserControl_Bottom";
            this.Size = new System.Drawing.Size(1350, 74);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Messages;
        private MyLabel label_Connection;
        private MyLabel label_Alarms;
        private MyButton myButton_Disconnect;
    }
}
