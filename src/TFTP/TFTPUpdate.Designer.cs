namespace TFTP
{
    partial class TFTPUpdate
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TFTPUpdate));
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.progressBarTFTP = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(12, 12);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(260, 20);
            this.textBoxStatus.TabIndex = 0;
            this.textBoxStatus.TabStop = false;
            // 
            // progressBarTFTP
            // 
            this.progressBarTFTP.Location = new System.Drawing.Point(12, 40);
            this.progressBarTFTP.Name = "progressBarTFTP";
            this.progressBarTFTP.Size = new System.Drawing.Size(259, 22);
            this.progressBarTFTP.TabIndex = 1;
            // 
            // TFTPUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 74);
            this.ControlBox = false;
            this.Controls.Add(this.progressBarTFTP);
            this.Controls.Add(this.textBoxStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TFTPUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Update Progress";
            this.Load += new System.EventHandler(this.TFTPUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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

        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.ProgressBar progressBarTFTP;
    }
}
