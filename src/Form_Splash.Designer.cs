namespace IxteFen
{
    partial class Form_Splash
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
            this.components = new System.ComponentModel.Container();
            this.richTextBox_licence = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_license = new System.Windows.Forms.Panel();
            this.myButton_Accept = new IxteFen.MyButton();
            this.button_Continue = new IxteFen.MyButton();
            this.button_Cancel = new IxteFen.MyButton();
            this.button1 = new IxteFen.MyButton();
            this.panel_license.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox_licence
            // 
            this.richTextBox_licence.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_licence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_licence.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.richTextBox_licence.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_licence.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBox_licence.Name = "richTextBox_licence";
            this.richTextBox_licence.Size = new System.Drawing.Size(703, 405);
            this.richTextBox_licence.TabIndex = 7;
            this.richTextBox_licence.Text = "";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel_license
            // 
            this.panel_license.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_license.Controls.Add(this.richTextBox_licence);
            this.panel_license.Location = new System.Drawing.Point(46, 38);
            this.panel_license.Name = "panel_license";
            this.panel_license.Size = new System.Drawing.Size(705, 407);
            this.panel_license.TabIndex = 9;
            // 
            // myButton_Accept
            // 
            this.myButton_Accept.BackColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.myButton_Accept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myButton_Accept.Font = new System.Drawing.Font("Arial", 8.25F);
            this.myButton_Accept.ForeColor = System.Drawing.Color.White;
            this.myButton_Accept.Location = new System.Drawing.Point(46, 520);
            this.myButton_Accept.Name = "myButton_Accept";
            this.myButton_Accept.Size = new System.Drawing.Size(120, 29);
            this.myButton_Accept.TabIndex = 8;
            this.myButton_Accept.Text = "I accept";
            this.myButton_Accept.UseVisualStyleBackColor = true;
            this.myButton_Accept.Click += new System.EventHandler(this.myButton_Accept_Click);
            // 
            // button_Continue
            // 
            this.button_Continue.BackColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.button_Continue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Continue.Font = new System.Drawing.Font("Arial", 8.25F);
            this.button_Continue.ForeColor = System.Drawing.Color.White;
            this.button_Continue.Location = new System.Drawing.Point(46, 520);
            this.button_Continue.Name = "button_Continue";
            this.button_Continue.Size = new System.Drawing.Size(120, 29);
            this.button_Continue.TabIndex = 6;
            this.button_Continue.Text = "Continue";
            this.button_Continue.UseVisualStyleBackColor = true;
            this.button_Continue.Click += new System.EventHandler(this.button_Continue_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Cancel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.button_Cancel.ForeColor = System.Drawing.Color.White;
            this.button_Cancel.Location = new System.Drawing.Point(180, 520);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(120, 29);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(1535, 1049);
            this.button1.Margin = new System.Windows.Forms.Padding(6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(138, 42);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // Form_Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::IxteFen.Properties.Resources.img_splash_screen_v2;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel_license);
            this.Controls.Add(this.myButton_Accept);
            this.Controls.Add(this.button_Continue);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "Form_Splash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_Splash";
            this.DoubleClick += new System.EventHandler(this.Form_Splash_DoubleClick);
            this.panel_license.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MyButton button1;
        private MyButton button_Cancel;
        private MyButton button_Continue;
        private System.Windows.Forms.RichTextBox richTextBox_licence;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel_license;
        private MyButton myButton_Accept;
    }
}
