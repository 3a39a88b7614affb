namespace solteTra
{
    partial class UniverseSelector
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
            this.comboBoxSubNet = new System.Windows.Forms.ComboBox();
            this.comboBoxUniverse = new System.Windows.Forms.ComboBox();
            this.comboBoxNet = new System.Windows.Forms.ComboBox();
            this.labelUniverse = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBoxSubNet
            // 
            this.comboBoxSubNet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubNet.FormattingEnabled = true;
            this.comboBoxSubNet.Location = new System.Drawing.Point(55, 3);
            this.comboBoxSubNet.Name = "comboBoxSubNet";
            this.comboBoxSubNet.Size = new System.Drawing.Size(40, 21);
            this.comboBoxSubNet.TabIndex = 0;
            // 
            // comboBoxUniverse
            // 
            this.comboBoxUniverse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUniverse.FormattingEnabled = true;
            this.comboBoxUniverse.Location = new System.Drawing.Point(101, 3);
            this.comboBoxUniverse.Name = "comboBoxUniverse";
            this.comboBoxUniverse.Size = new System.Drawing.Size(40, 21);
            this.comboBoxUniverse.TabIndex = 1;
            // 
            // comboBoxNet
            // 
            this.comboBoxNet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNet.FormattingEnabled = true;
            this.comboBoxNet.Location = new System.Drawing.Point(3, 3);
            this.comboBoxNet.Name = "comboBoxNet";
            this.comboBoxNet.Size = new System.Drawing.Size(46, 21);
            this.comboBoxNet.TabIndex = 2;
            // 
            // labelUniverse
            // 
            this.labelUniverse.AutoSize = true;
            this.labelUniverse.Location = new System.Drawing.Point(144, 7);
            this.labelUniverse.Name = "labelUniverse";
            this.labelUniverse.Size = new System.Drawing.Size(37, 13);
            this.labelUniverse.TabIndex = 3;
            this.labelUniverse.Text = "38888";
            // 
            // UniverseSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelUniverse);
            this.Controls.Add(this.comboBoxNet);
            this.Controls.Add(this.comboBoxUniverse);
            this.Controls.Add(this.comboBoxSubNet);
            this.Name = "UniverseSelector";
            this.Size = new System.Drawing.Size(184, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxSubNet;
        private System.Windows.Forms.ComboBox comboBoxUniverse;
        private System.Windows.Forms.ComboBox comboBoxNet;
        private System.Windows.Forms.Label labelUniverse;
    }
}
