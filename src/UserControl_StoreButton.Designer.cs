namespace IxteFen
{
    partial class UserControl_StoreButton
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
            this.myButton_Store = new IxteFen.MyButton();
            this.myButton_Cancel = new IxteFen.MyButton();
            this.SuspendLayout();
            // 
            // myButton_Store
            // 
            this.myButton_Store.Font = new System.Drawing.Font("Arial", 8.25F);
            this.myButton_Store.Location = new System.Drawing.Point(0, 18);
            this.myButton_Store.Name = "myButton_Store";
            this.myButton_Store.Size = new System.Drawing.Size(120, 29);
            this.myButton_Store.TabIndex = 0;
            this.myButton_Store.Text = "Store";
            this.myButton_Store.Click += new System.EventHandler(this.myButton_Store_Click);
            // 
            // myButton_Cancel
            // 
            this.myButton_Cancel.Font = new System.Drawing.Font("Arial", 8.25F);
            this.myButton_Cancel.Location = new System.Drawing.Point(134, 18);
            this.myButton_Cancel.Name = "myButton_Cancel";
            this.myButton_Cancel.Size = new System.Drawing.Size(120, 29);
            this.myButton_Cancel.TabIndex = 1;
            this.myButton_Cancel.Text = "Cancel";
            this.myButton_Cancel.Click += new System.EventHandler(this.myButton_Cancel_Click);
            // 
            // UserControl_StoreButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myButton_Store);
            this.Controls.Add(this.myButton_Cancel);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserControl_StoreButton";
            this.Size = new System.Drawing.Size(330, 65);
            this.ResumeLayout(false);
        }

        #endregion

        private MyButton myButton_Store;
        private MyButton myButton_Cancel;
    }
}
