namespace IxteFen
{
    partial class UserControl_Parameter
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
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Unit = new System.Windows.Forms.Label();
            this.textBox_Value = new System.Windows.Forms.TextBox();
            this.checkBox_Graph1 = new System.Windows.Forms.CheckBox();
            this.checkBox_Graph2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Log = new System.Windows.Forms.CheckBox();
            this.label_Value = new System.Windows.Forms.Label();
            this.b_set = new MyButton();
            this.comboBox_Value = new MyComboBox();
            this.comboBox_unit = new System.Windows.Forms.ComboBox();
            this.pictureBox_Info = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Info)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(0, 3);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(35, 14);
            this.label_Name.TabIndex = 0;
            this.label_Name.Text = "label1";
            // 
            // label_Unit
            // 
            this.label_Unit.AutoSize = true;
            this.label_Unit.Location = new System.Drawing.Point(245, 6);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(35, 14);
            this.label_Unit.TabIndex = 1;
            this.label_Unit.Text = "label2";
            // 
            // textBox_Value
            // 
            this.textBox_Value.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Value.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Value.Location = new System.Drawing.Point(190, 1);
            this.textBox_Value.Name = "textBox_Value";
            this.textBox_Value.Size = new System.Drawing.Size(50, 13);
            this.textBox_Value.TabIndex = 2;
            this.textBox_Value.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_Value_KeyUp);
            // 
            // checkBox_Graph1
            // 
            this.checkBox_Graph1.AutoSize = true;
            this.checkBox_Graph1.Location = new System.Drawing.Point(314, 6);
            this.checkBox_Graph1.Name = "checkBox_Graph1";
            this.checkBox_Graph1.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Graph1.TabIndex = 3;
            this.checkBox_Graph1.UseVisualStyleBackColor = true;
            this.checkBox_Graph1.CheckStateChanged += new System.EventHandler(this.checkBox_Graph1_CheckStateChanged);
            // 
            // checkBox_Graph2
            // 
            this.checkBox_Graph2.AutoSize = true;
            this.checkBox_Graph2.Location = new System.Drawing.Point(344, 6);
            this.checkBox_Graph2.Name = "checkBox_Graph2";
            this.checkBox_Graph2.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Graph2.TabIndex = 4;
            this.checkBox_Graph2.UseVisualStyleBackColor = true;
            this.checkBox_Graph2.CheckStateChanged += new System.EventHandler(this.checkBox_Graph2_CheckStateChanged);
            // 
            // checkBox_Log
            // 
            this.checkBox_Log.AutoSize = true;
            this.checkBox_Log.Location = new System.Drawing.Point(374, 6);
            this.checkBox_Log.Name = "checkBox_Log";
            this.checkBox_Log.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Log.TabIndex = 5;
            this.checkBox_Log.UseVisualStyleBackColor = true;
            // 
            // label_Value
            // 
            this.label_Value.AutoSize = true;
            this.label_Value.Location = new System.Drawing.Point(187, 3);
            this.label_Value.Name = "label_Value";
            this.label_Value.Size = new System.Drawing.Size(0, 14);
            this.label_Value.TabIndex = 8;
            // 
            // b_set
            // 
            this.b_set.BackColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.b_set.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_set.Font = new System.Drawing.Font("Arial", 8.25F);
            this.b_set.ForeColor = System.Drawing.Color.White;
            this.b_set.Location = new System.Drawing.Point(260, 0);
            this.b_set.Name = "b_set";
            this.b_set.Size = new System.Drawing.Size(35, 21);
            this.b_set.TabIndex = 6;
            this.b_set.Text = "Set";
            this.b_set.UseVisualStyleBackColor = true;
            this.b_set.Click += new System.EventHandler(this.b_set_Click);
            // 
            // comboBox_Value
            // 
            this.comboBox_Value.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Value.FormattingEnabled = true;
            this.comboBox_Value.ItemHeight = 14;
            this.comboBox_Value.Location = new System.Drawing.Point(190, 0);
            this.comboBox_Value.Name = "comboBox_Value";
            this.comboBox_Value.Size = new System.Drawing.Size(140, 22);
            this.comboBox_Value.TabIndex = 7;
            this.comboBox_Value.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Value_SelectionChangeCommitted);
            // 
            // comboBox_unit
            // 
            this.comboBox_unit.FormattingEnabled = true;
            this.comboBox_unit.Location = new System.Drawing.Point(245, 1);
            this.comboBox_unit.Name = "comboBox_unit";
            this.comboBox_unit.Size = new System.Drawing.Size(50, 22);
            this.comboBox_unit.TabIndex = 9;
            this.comboBox_unit.Visible = false;
            this.comboBox_unit.SelectionChangeCommitted += new System.EventHandler(this.comboBox_unit_SelectionChangeCommitted);
            // 
            // pictureBox_Info
            // 
            this.pictureBox_Info.Image = global::IxteFen.Properties.Resources.i_info;
            this.pictureBox_Info.Location = new System.Drawing.Point(161, 1);
            this.pictureBox_Info.Name = "pictureBox_Info";
            this.pictureBox_Info.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Info.TabIndex = 20;
            this.pictureBox_Info.TabStop = false;
            this.pictureBox_Info.Click += new System.EventHandler(this.pictureBox_Info_Click);
            // 
            // UserControl_Parameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_Info);
            this.Controls.Add(this.comboBox_unit);
            this.Controls.Add(this.label_Value);
            this.Controls.Add(this.b_set);
            this.Controls.Add(this.checkBox_Log);
            this.Controls.Add(this.checkBox_Graph2);
            this.Controls.Add(this.checkBox_Graph1);
            this.Controls.Add(this.textBox_Value);
            this.Controls.Add(this.label_Unit);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.comboBox_Value);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserControl_Parameter";
            this.Size = new System.Drawing.Size(400, 23);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Info)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Unit;
        private System.Windows.Forms.TextBox textBox_Value;
        private System.Windows.Forms.CheckBox checkBox_Graph1;
        private System.Windows.Forms.CheckBox checkBox_Graph2;
        private System.Windows.Forms.CheckBox checkBox_Log;
        private MyButton b_set;
        private MyComboBox comboBox_Value;
        private System.Windows.Forms.Label label_Value;
        private System.Windows.Forms.ComboBox comboBox_unit;
        private System.Windows.Forms.PictureBox pictureBox_Info;
    }
}
