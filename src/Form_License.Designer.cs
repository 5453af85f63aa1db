namespace IxteFen
{
    partial class Form_License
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_License));
            this.richTextBox_licence = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox_licence
            // 
            this.richTextBox_licence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_licence.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_licence.Name = "richTextBox_licence";
            this.richTextBox_licence.Size = new System.Drawing.Size(703, 670);
            this.richTextBox_licence.TabIndex = 0;
            this.richTextBox_licence.Text = "";
            // 
            // Form_License
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 670);
            this.Controls.Add(this.richTextBox_licence);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_License";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License agreement";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox_licence;
    }
}
