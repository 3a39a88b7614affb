namespace solteTra
{
    partial class UniverseInput
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxUniverse = new System.Windows.Forms.TextBox();
            this.textBoxSubnet = new System.Windows.Forms.TextBox();
            this.textBoxNet = new System.Windows.Forms.TextBox();
            this.maskedTextBoxUniverse = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // textBoxUniverse
            // 
            this.textBoxUniverse.Location = new System.Drawing.Point(118, 2);
            this.textBoxUniverse.Name = "textBoxUniverse";
            this.textBoxUniverse.ReadOnly = true;
            this.textBoxUniverse.Size = new System.Drawing.Size(19, 20);
            this.textBoxUniverse.TabIndex = 9;
            this.textBoxUniverse.TabStop = false;
            this.textBoxUniverse.Text = "0";
            // 
            // textBoxSubnet
            // 
            this.textBoxSubnet.Location = new System.Drawing.Point(93, 2);
            this.textBoxSubnet.Name = "textBoxSubnet";
            this.textBoxSubnet.ReadOnly = true;
            this.textBoxSubnet.Size = new System.Drawing.Size(19, 20);
            this.textBoxSubnet.TabIndex = 8;
            this.textBoxSubnet.TabStop = false;
            this.textBoxSubnet.Text = "0";
            // 
            // textBoxNet
            // 
            this.textBoxNet.Location = new System.Drawing.Point(62, 2);
            this.textBoxNet.Name = "textBoxNet";
            this.textBoxNet.ReadOnly = true;
            this.textBoxNet.Size = new System.Drawing.Size(25, 20);
            this.textBoxNet.TabIndex = 7;
            this.textBoxNet.TabStop = false;
            this.textBoxNet.Text = "00";
            // 
            // maskedTextBoxUniverse
            // 
            this.maskedTextBoxUniverse.Location = new System.Drawing.Point(3, 2);
            this.maskedTextBoxUniverse.Mask = "00000";
            this.maskedTextBoxUniverse.PromptChar = ' ';
            this.maskedTextBoxUniverse.Name = "maskedTextBoxUniverse";
            this.maskedTextBoxUniverse.Size = new System.Drawing.Size(52, 20);
            this.maskedTextBoxUniverse.TabIndex = 6;
            this.maskedTextBoxUniverse.Text = "1";
            this.maskedTextBoxUniverse.ValidatingType = typeof(int);
            this.maskedTextBoxUniverse.TextChanged += new System.EventHandler(this.maskedTextBoxUniverse_TextChanged);
            // 
            // UniverseInput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBoxUniverse);
            this.Controls.Add(this.textBoxSubnet);
            this.Controls.Add(this.textBoxNet);
            this.Controls.Add(this.maskedTextBoxUniverse);
            this.Name = "UniverseInput";
            this.Size = new System.Drawing.Size(141, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxUniverse;
        private System.Windows.Forms.TextBox textBoxSubnet;
        private System.Windows.Forms.TextBox textBoxNet;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxUniverse;
    }
}
