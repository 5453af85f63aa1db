namespace IxteFen
{
    partial class UserControl_Modbus
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_SlaveID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_Baud = new IxteFen.MyComboBox();
            this.comboBox_Parity = new IxteFen.MyComboBox();
            this.comboBox_Stopbit = new IxteFen.MyComboBox();
            this.comboBox_COM_Port = new IxteFen.MyComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "COM port";
            // 
            // textBox_SlaveID
            // 
            this.textBox_SlaveID.Location = new System.Drawing.Point(119, 29);
            this.textBox_SlaveID.Name = "textBox_SlaveID";
            this.textBox_SlaveID.Size = new System.Drawing.Size(104, 20);
            this.textBox_SlaveID.TabIndex = 4;
            this.textBox_SlaveID.Text = "1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(116, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "Modbus address";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(235, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 14);
            this.label6.TabIndex = 14;
            this.label6.Text = "Baud rate";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(354, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 14);
            this.label7.TabIndex = 15;
            this.label7.Text = "Parity";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(473, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 14);
            this.label8.TabIndex = 16;
            this.label8.Text = "Stop bit";
            // 
            // comboBox_Baud
            // 
            this.comboBox_Baud.FormattingEnabled = true;
            this.comboBox_Baud.Location = new System.Drawing.Point(238, 27);
            this.comboBox_Baud.Name = "comboBox_Baud";
            this.comboBox_Baud.Size = new System.Drawing.Size(104, 22);
            this.comboBox_Baud.TabIndex = 17;
            // 
            // comboBox_Parity
            // 
            this.comboBox_Parity.FormattingEnabled = true;
            this.comboBox_Parity.Location = new System.Drawing.Point(357, 27);
            this.comboBox_Parity.Name = "comboBox_Parity";
            this.comboBox_Parity.Size = new System.Drawing.Size(104, 22);
            this.comboBox_Parity.TabIndex = 18;
            // 
            // comboBox_Stopbit
            // 
            this.comboBox_Stopbit.FormattingEnabled = true;
            this.comboBox_Stopbit.Location = new System.Drawing.Point(476, 27);
            this.comboBox_Stopbit.Name = "comboBox_Stopbit";
            this.comboBox_Stopbit.Size = new System.Drawing.Size(104, 22);
            this.comboBox_Stopbit.TabIndex = 19;
            // 
            // comboBox_COM_Port
            // 
            this.comboBox_COM_Port.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_COM_Port.FormattingEnabled = true;
            this.comboBox_COM_Port.Location = new System.Drawing.Point(0, 27);
            this.comboBox_COM_Port.Name = "comboBox_COM_Port";
            this.comboBox_COM_Port.Size = new System.Drawing.Size(104, 22);
            this.comboBox_COM_Port.TabIndex = 20;
            // 
            // UserControl_Modbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox_COM_Port);
            this.Controls.Add(this.comboBox_Stopbit);
            this.Controls.Add(this.comboBox_Parity);
            this.Controls.Add(this.comboBox_Baud);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_SlaveID);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "UserControl_Modbus";
            this.Size = new System.Drawing.Size(654, 57);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_SlaveID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private MyComboBox comboBox_Baud;
        private MyComboBox comboBox_Parity;
        private MyComboBox comboBox_Stopbit;
        private MyComboBox comboBox_COM_Port;
    }
}
