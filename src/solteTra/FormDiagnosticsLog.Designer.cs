namespace solteTra
{
    partial class FormDiagnosticsLog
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiagnosticsLog));
      this.listViewLog = new System.Windows.Forms.ListView();
      this.columnHeaderIndex = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderSourceIP = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderPriority = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderReceiveTime = new System.Windows.Forms.ColumnHeader();
      this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
      this.checkBoxMuteDiagnosticMessages = new System.Windows.Forms.CheckBox();
      this.buttonClearLog = new System.Windows.Forms.Button();
      this.comboBoxPriority = new System.Windows.Forms.ComboBox();
      this.buttonEnableDiagnostics = new System.Windows.Forms.Button();
      this.buttonDisableDiagnostics = new System.Windows.Forms.Button();
      this.labelPriority = new System.Windows.Forms.Label();
      this.checkBoxSelectedNodeOnly = new System.Windows.Forms.CheckBox();
      this.labelSelectedNode = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // listViewLog
      // 
      this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIndex,
            this.columnHeaderSourceIP,
            this.columnHeaderPriority,
            this.columnHeaderReceiveTime,
            this.columnHeaderMessage});
      this.listViewLog.FullRowSelect = true;
      this.listViewLog.GridLines = true;
      this.listViewLog.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listViewLog.Location = new System.Drawing.Point(12, 41);
      this.listViewLog.Name = "listViewLog";
      this.listViewLog.Size = new System.Drawing.Size(984, 471);
      this.listViewLog.TabIndex = 2;
      this.listViewLog.UseCompatibleStateImageBehavior = false;
      this.listViewLog.View = System.Windows.Forms.View.Details;
      this.listViewLog.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewLog_KeyUp);
      // 
      // columnHeaderIndex
      // 
      this.columnHeaderIndex.Text = "Index";
      this.columnHeaderIndex.Width = 52;
      // 
      // columnHeaderSourceIP
      // 
      this.columnHeaderSourceIP.Text = "Source IP";
      this.columnHeaderSourceIP.Width = 104;
      // 
      // columnHeaderPriority
      // 
      this.columnHeaderPriority.Text = "Priority";
      this.columnHeaderPriority.Width = 47;
      // 
      // columnHeaderReceiveTime
      // 
      this.columnHeaderReceiveTime.Text = "Receive Time";
      this.columnHeaderReceiveTime.Width = 147;
      // 
      // columnHeaderMessage
      // 
      this.columnHeaderMessage.Text = "Message";
      this.columnHeaderMessage.Width = 613;
      // 
      // checkBoxMuteDiagnosticMessages
      // 
      this.checkBoxMuteDiagnosticMessages.AutoSize = true;
      this.checkBoxMuteDiagnosticMessages.Location = new System.Drawing.Point(498, 16);
      this.checkBoxMuteDiagnosticMessages.Name = "checkBoxMuteDiagnosticMessages";
      this.checkBoxMuteDiagnosticMessages.Size = new System.Drawing.Size(154, 17);
      this.checkBoxMuteDiagnosticMessages.TabIndex = 3;
      this.checkBoxMuteDiagnosticMessages.Text = "Mute Diagnostic Messages";
      this.checkBoxMuteDiagnosticMessages.UseVisualStyleBackColor = true;
      // 
      // buttonClearLog
      // 
      this.buttonClearLog.Location = new System.Drawing.Point(401, 12);
      this.buttonClearLog.Name = "buttonClearLog";
      this.buttonClearLog.Size = new System.Drawing.Size(75, 23);
      this.buttonClearLog.TabIndex = 4;
      this.buttonClearLog.Text = "Clear Log";
      this.buttonClearLog.UseVisualStyleBackColor = true;
      this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
      // 
      // comboBoxPriority
      // 
      this.comboBoxPriority.FormattingEnabled = true;
      this.comboBoxPriority.Items.AddRange(new object[] {
            "All",
            "Low",
            "Med",
            "High",
            "Critical",
            "Volatile"});
      this.comboBoxPriority.Location = new System.Drawing.Point(875, 14);
      this.comboBoxPriority.Name = "comboBoxPriority";
      this.comboBoxPriority.Size = new System.Drawing.Size(121, 21);
      this.comboBoxPriority.TabIndex = 5;
      // 
      // buttonEnableDiagnostics
      // 
      this.buttonEnableDiagnostics.Location = new System.Drawing.Point(12, 12);
      this.buttonEnableDiagnostics.Name = "buttonEnableDiagnostics";
      this.buttonEnableDiagnostics.Size = new System.Drawing.Size(116, 23);
      this.buttonEnableDiagnostics.TabIndex = 13;
      this.buttonEnableDiagnostics.Text = "Enable Diagnostics";
      this.buttonEnableDiagnostics.UseVisualStyleBackColor = true;
      this.buttonEnableDiagnostics.Click += new System.EventHandler(this.buttonEnableDiagnostics_Click);
      // 
      // buttonDisableDiagnostics
      // 
      this.buttonDisableDiagnostics.Location = new System.Drawing.Point(134, 12);
      this.buttonDisableDiagnostics.Name = "buttonDisableDiagnostics";
      this.buttonDisableDiagnostics.Size = new System.Drawing.Size(116, 23);
      this.buttonDisableDiagnostics.TabIndex = 14;
      this.buttonDisableDiagnostics.Text = "Disable Diagnostics";
      this.buttonDisableDiagnostics.UseVisualStyleBackColor = true;
      this.buttonDisableDiagnostics.Click += new System.EventHandler(this.buttonDisableDiagnostics_Click);
      // 
      // labelPriority
      // 
      this.labelPriority.AutoSize = true;
      this.labelPriority.Location = new System.Drawing.Point(829, 17);
      this.labelPriority.Name = "labelPriority";
      this.labelPriority.Size = new System.Drawing.Size(38, 13);
      this.labelPriority.TabIndex = 16;
      this.labelPriority.Text = "Priority";
      // 
      // checkBoxSelectedNodeOnly
      // 
      this.checkBoxSelectedNodeOnly.AutoSize = true;
      this.checkBoxSelectedNodeOnly.Checked = true;
      this.checkBoxSelectedNodeOnly.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxSelectedNodeOnly.Location = new System.Drawing.Point(669, 16);
      this.checkBoxSelectedNodeOnly.Name = "checkBoxSelectedNodeOnly";
      this.checkBoxSelectedNodeOnly.Size = new System.Drawing.Size(121, 17);
      this.checkBoxSelectedNodeOnly.TabIndex = 17;
      this.checkBoxSelectedNodeOnly.Text = "Selected Node Only";
      this.checkBoxSelectedNodeOnly.UseVisualStyleBackColor = true;
      // 
      // labelSelectedNode
      // 
      this.labelSelectedNode.AutoSize = true;
      this.labelSelectedNode.Location = new System.Drawing.Point(256, 17);
      this.labelSelectedNode.Name = "labelSelectedNode";
      this.labelSelectedNode.Size = new System.Drawing.Size(84, 13);
      this.labelSelectedNode.TabIndex = 18;
      this.labelSelectedNode.Text = "(Selected Node)";
      // 
      // FormDiagnosticsLog
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(1008, 523);
      this.Controls.Add(this.labelSelectedNode);
      this.Controls.Add(this.buttonDisableDiagnostics);
      this.Controls.Add(this.buttonEnableDiagnostics);
      this.Controls.Add(this.checkBoxSelectedNodeOnly);
      this.Controls.Add(this.labelPriority);
      this.Controls.Add(this.comboBoxPriority);
      this.Controls.Add(this.buttonClearLog);
      this.Controls.Add(this.checkBoxMuteDiagnosticMessages);
      this.Controls.Add(this.listViewLog);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "FormDiagnosticsLog";
      this.Text = "Diagnostics Log";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDiagnosticsLog_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ListView listViewLog;
        private System.Windows.Forms.ColumnHeader columnHeaderIndex;
        private System.Windows.Forms.ColumnHeader columnHeaderSourceIP;
        private System.Windows.Forms.ColumnHeader columnHeaderPriority;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.ColumnHeader columnHeaderReceiveTime;
        private System.Windows.Forms.CheckBox checkBoxMuteDiagnosticMessages;
        private System.Windows.Forms.Button buttonClearLog;
        private System.Windows.Forms.ComboBox comboBoxPriority;
        private System.Windows.Forms.Button buttonEnableDiagnostics;
        private System.Windows.Forms.Button buttonDisableDiagnostics;
        private System.Windows.Forms.Label labelPriority;
        private System.Windows.Forms.CheckBox checkBoxSelectedNodeOnly;
        private System.Windows.Forms.Label labelSelectedNode;



    }
}
