using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace solteTra
{
    public partial class UniverseConfiguration : UserControl
    {

    private System.ComponentModel.IContainer components = null;
#region Windows Form Designer generated code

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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxOperationMode = new System.Windows.Forms.GroupBox();
            this.checkBoxTimeoutAll = new System.Windows.Forms.CheckBox();
            this.labelChannelOffset = new System.Windows.Forms.Label();
            this.maskedTextBoxChannelOffset = new System.Windows.Forms.MaskedTextBox();
            this.radioButtonReceivesACN = new System.Windows.Forms.RadioButton();
            this.radioButtonTransmit = new System.Windows.Forms.RadioButton();
            this.radioButtonReceive = new System.Windows.Forms.RadioButton();
            this.checkBoxFullFrame = new System.Windows.Forms.CheckBox();
            this.labelSingleIP = new System.Windows.Forms.Label();
            this.textBoxSingleIP = new System.Windows.Forms.TextBox();
            this.groupBoxMergeMode = new System.Windows.Forms.GroupBox();
            this.radioButtonLTP = new System.Windows.Forms.RadioButton();
            this.radioButtonHTP = new System.Windows.Forms.RadioButton();
            this.groupBoxDMXUniverse = new System.Windows.Forms.GroupBox();
            this.textBoxUniverse = new System.Windows.Forms.TextBox();
            this.textBoxSubnet = new System.Windows.Forms.TextBox();
            this.textBoxNet = new System.Windows.Forms.TextBox();
            this.maskedTextBoxUniverse = new System.Windows.Forms.MaskedTextBox();
            this.labelArtNetLabel = new System.Windows.Forms.Label();
            this.groupBoxRDM = new System.Windows.Forms.GroupBox();
            this.customSilderPacketSpacing = new solteTra.CustomSilder();
            this.customSilderDiscoveryPeriod = new solteTra.CustomSilder();
            this.groupBoxArtNetSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxFullFrameTx = new System.Windows.Forms.CheckBox();
            this.customSilderUpdateRate = new solteTra.CustomSilder();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.checkBoxSnapshotStartup = new System.Windows.Forms.CheckBox();
            this.buttonSnapshot = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxFailSafeMode = new System.Windows.Forms.GroupBox();
            this.radioButtonFailSafeSnapshot = new System.Windows.Forms.RadioButton();
            this.radioButtonFailSafeFull = new System.Windows.Forms.RadioButton();
            this.radioButtonFailSafeZero = new System.Windows.Forms.RadioButton();
            this.radioButtonFailSafeHold = new System.Windows.Forms.RadioButton();
            this.groupBoxDMXINOptions = new System.Windows.Forms.GroupBox();
            this.customSilderBroadcastThreshold = new solteTra.CustomSilder();
            this.groupBoxOperationMode.SuspendLayout();
            this.groupBoxMergeMode.SuspendLayout();
            this.groupBoxDMXUniverse.SuspendLayout();
            this.groupBoxRDM.SuspendLayout();
            this.groupBoxArtNetSettings.SuspendLayout();
            this.groupBoxFailSafeMode.SuspendLayout();
            this.groupBoxDMXINOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOperationMode
            // 
            this.groupBoxOperationMode.Controls.Add(this.checkBoxTimeoutAll);
            this.groupBoxOperationMode.Controls.Add(this.labelChannelOffset);
            this.groupBoxOperationMode.Controls.Add(this.maskedTextBoxChannelOffset);
            this.groupBoxOperationMode.Controls.Add(this.radioButtonReceivesACN);
            this.groupBoxOperationMode.Controls.Add(this.radioButtonTransmit);
            this.groupBoxOperationMode.Controls.Add(this.radioButtonReceive);
            this.groupBoxOperationMode.Location = new System.Drawing.Point(317, 3);
            this.groupBoxOperationMode.Name = "groupBoxOperationMode";
            this.groupBoxOperationMode.Size = new System.Drawing.Size(252, 92);
            this.groupBoxOperationMode.TabIndex = 0;
            this.groupBoxOperationMode.TabStop = false;
            this.groupBoxOperationMode.Text = "Port Operation Mode";
            // 
            // checkBoxTimeoutAll
            // 
            this.checkBoxTimeoutAll.AutoSize = true;
            this.checkBoxTimeoutAll.Location = new System.Drawing.Point(10, 71);
            this.checkBoxTimeoutAll.Name = "checkBoxTimeoutAll";
            this.checkBoxTimeoutAll.Size = new System.Drawing.Size(117, 17);
            this.checkBoxTimeoutAll.TabIndex = 2;
            this.checkBoxTimeoutAll.Text = "Timeout all sources";
            this.checkBoxTimeoutAll.UseVisualStyleBackColor = true;
            // 
            // labelChannelOffset
            // 
            this.labelChannelOffset.AutoSize = true;
            this.labelChannelOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChannelOffset.Location = new System.Drawing.Point(170, 52);
            this.labelChannelOffset.Name = "labelChannelOffset";
            this.labelChannelOffset.Size = new System.Drawing.Size(77, 13);
            this.labelChannelOffset.TabIndex = 9;
            this.labelChannelOffset.Text = "Channel Offset";
            this.toolTip2.SetToolTip(this.labelChannelOffset, "Default 0.0.0.0 for normal operation");
            // 
            // maskedTextBoxChannelOffset
            // 
            this.maskedTextBoxChannelOffset.Location = new System.Drawing.Point(188, 68);
            this.maskedTextBoxChannelOffset.Mask = "000";
            this.maskedTextBoxChannelOffset.PromptChar = ' ';
            this.maskedTextBoxChannelOffset.Name = "maskedTextBoxChannelOffset";
            this.maskedTextBoxChannelOffset.Size = new System.Drawing.Size(41, 20);
            this.maskedTextBoxChannelOffset.TabIndex = 8;
            this.maskedTextBoxChannelOffset.Text = "0";
            this.maskedTextBoxChannelOffset.TextChanged += new System.EventHandler(this.maskedTextBoxChannelOffset_TextChanged);
            // 
            // radioButtonReceivesACN
            // 
            this.radioButtonReceivesACN.AutoSize = true;
            this.radioButtonReceivesACN.Location = new System.Drawing.Point(10, 31);
            this.radioButtonReceivesACN.Name = "radioButtonReceivesACN";
            this.radioButtonReceivesACN.Size = new System.Drawing.Size(93, 17);
            this.radioButtonReceivesACN.TabIndex = 4;
            this.radioButtonReceivesACN.Text = "DMX-IN sACN";
            this.radioButtonReceivesACN.UseVisualStyleBackColor = true;
            this.radioButtonReceivesACN.CheckedChanged += new System.EventHandler(this.radioButtonReceivesACN_CheckedChanged);
            // 
            // radioButtonTransmit
            // 
            this.radioButtonTransmit.AutoSize = true;
            this.radioButtonTransmit.Checked = true;
            this.radioButtonTransmit.Location = new System.Drawing.Point(10, 48);
            this.radioButtonTransmit.Name = "radioButtonTransmit";
            this.radioButtonTransmit.Size = new System.Drawing.Size(75, 17);
            this.radioButtonTransmit.TabIndex = 3;
            this.radioButtonTransmit.TabStop = true;
            this.radioButtonTransmit.Text = "DMX-OUT";
            this.radioButtonTransmit.UseVisualStyleBackColor = true;
            this.radioButtonTransmit.CheckedChanged += new System.EventHandler(this.radioButtonTransmit_CheckedChanged);
            // 
            // radioButtonReceive
            // 
            this.radioButtonReceive.AutoSize = true;
            this.radioButtonReceive.Location = new System.Drawing.Point(10, 14);
            this.radioButtonReceive.Name = "radioButtonReceive";
            this.radioButtonReceive.Size = new System.Drawing.Size(99, 17);
            this.radioButtonReceive.TabIndex = 1;
            this.radioButtonReceive.Text = "DMX-IN Art-Net";
            this.radioButtonReceive.UseVisualStyleBackColor = true;
            this.radioButtonReceive.CheckedChanged += new System.EventHandler(this.radioButtonReceive_CheckedChanged);
            // 
            // checkBoxFullFrame
            // 
            this.checkBoxFullFrame.AutoSize = true;
            this.checkBoxFullFrame.Location = new System.Drawing.Point(200, 68);
            this.checkBoxFullFrame.Name = "checkBoxFullFrame";
            this.checkBoxFullFrame.Size = new System.Drawing.Size(101, 17);
            this.checkBoxFullFrame.TabIndex = 7;
            this.checkBoxFullFrame.Text = "Full DMX Frame";
            this.checkBoxFullFrame.UseVisualStyleBackColor = true;
            this.checkBoxFullFrame.CheckedChanged += new System.EventHandler(this.checkBoxFullFrame_CheckedChanged);
            // 
            // labelSingleIP
            // 
            this.labelSingleIP.AutoSize = true;
            this.labelSingleIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSingleIP.Location = new System.Drawing.Point(20, 70);
            this.labelSingleIP.Name = "labelSingleIP";
            this.labelSingleIP.Size = new System.Drawing.Size(56, 13);
            this.labelSingleIP.TabIndex = 6;
            this.labelSingleIP.Text = "Unicast IP";
            this.toolTip2.SetToolTip(this.labelSingleIP, "Default 0.0.0.0 for normal operation");
            // 
            // textBoxSingleIP
            // 
            this.textBoxSingleIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSingleIP.Location = new System.Drawing.Point(86, 67);
            this.textBoxSingleIP.Name = "textBoxSingleIP";
            this.textBoxSingleIP.Size = new System.Drawing.Size(97, 20);
            this.textBoxSingleIP.TabIndex = 5;
            this.toolTip1.SetToolTip(this.textBoxSingleIP, "Default 0.0.0.0 for normal operation");
            // 
            // groupBoxMergeMode
            // 
            this.groupBoxMergeMode.Controls.Add(this.radioButtonLTP);
            this.groupBoxMergeMode.Controls.Add(this.radioButtonHTP);
            this.groupBoxMergeMode.Location = new System.Drawing.Point(8, 47);
            this.groupBoxMergeMode.Name = "groupBoxMergeMode";
            this.groupBoxMergeMode.Size = new System.Drawing.Size(175, 65);
            this.groupBoxMergeMode.TabIndex = 1;
            this.groupBoxMergeMode.TabStop = false;
            this.groupBoxMergeMode.Text = "Merge Mode";
            // 
            // radioButtonLTP
            // 
            this.radioButtonLTP.AutoSize = true;
            this.radioButtonLTP.Location = new System.Drawing.Point(11, 31);
            this.radioButtonLTP.Name = "radioButtonLTP";
            this.radioButtonLTP.Size = new System.Drawing.Size(150, 17);
            this.radioButtonLTP.TabIndex = 1;
            this.radioButtonLTP.Text = "Latest Takes Priority (LTP)";
            this.radioButtonLTP.UseVisualStyleBackColor = true;
            // 
            // radioButtonHTP
            // 
            this.radioButtonHTP.AutoSize = true;
            this.radioButtonHTP.Checked = true;
            this.radioButtonHTP.Location = new System.Drawing.Point(11, 14);
            this.radioButtonHTP.Name = "radioButtonHTP";
            this.radioButtonHTP.Size = new System.Drawing.Size(159, 17);
            this.radioButtonHTP.TabIndex = 0;
            this.radioButtonHTP.TabStop = true;
            this.radioButtonHTP.Text = "Highest Takes Priority (HTP)";
            this.radioButtonHTP.UseVisualStyleBackColor = true;
            // 
            // groupBoxDMXUniverse
            // 
            this.groupBoxDMXUniverse.Controls.Add(this.textBoxUniverse);
            this.groupBoxDMXUniverse.Controls.Add(this.textBoxSubnet);
            this.groupBoxDMXUniverse.Controls.Add(this.textBoxNet);
            this.groupBoxDMXUniverse.Controls.Add(this.maskedTextBoxUniverse);
            this.groupBoxDMXUniverse.Controls.Add(this.labelArtNetLabel);
            this.groupBoxDMXUniverse.Location = new System.Drawing.Point(317, 239);
            this.groupBoxDMXUniverse.Name = "groupBoxDMXUniverse";
            this.groupBoxDMXUniverse.Size = new System.Drawing.Size(252, 52);
            this.groupBoxDMXUniverse.TabIndex = 4;
            this.groupBoxDMXUniverse.TabStop = false;
            this.groupBoxDMXUniverse.Text = "DMX512 Universe";
            // 
            // textBoxUniverse
            // 
            this.textBoxUniverse.Location = new System.Drawing.Point(188, 23);
            this.textBoxUniverse.Name = "textBoxUniverse";
            this.textBoxUniverse.ReadOnly = true;
            this.textBoxUniverse.Size = new System.Drawing.Size(19, 20);
            this.textBoxUniverse.TabIndex = 4;
            this.textBoxUniverse.TabStop = false;
            this.textBoxUniverse.Text = "0";
            // 
            // textBoxSubnet
            // 
            this.textBoxSubnet.Location = new System.Drawing.Point(163, 23);
            this.textBoxSubnet.Name = "textBoxSubnet";
            this.textBoxSubnet.ReadOnly = true;
            this.textBoxSubnet.Size = new System.Drawing.Size(19, 20);
            this.textBoxSubnet.TabIndex = 3;
            this.textBoxSubnet.TabStop = false;
            this.textBoxSubnet.Text = "0";
            // 
            // textBoxNet
            // 
            this.textBoxNet.Location = new System.Drawing.Point(132, 23);
            this.textBoxNet.Name = "textBoxNet";
            this.textBoxNet.ReadOnly = true;
            this.textBoxNet.Size = new System.Drawing.Size(25, 20);
            this.textBoxNet.TabIndex = 2;
            this.textBoxNet.TabStop = false;
            this.textBoxNet.Text = "00";
            // 
            // maskedTextBoxUniverse
            // 
            this.maskedTextBoxUniverse.Location = new System.Drawing.Point(49, 23);
            this.maskedTextBoxUniverse.Mask = "00000";
            this.maskedTextBoxUniverse.PromptChar = ' ';
            this.maskedTextBoxUniverse.Name = "maskedTextBoxUniverse";
            this.maskedTextBoxUniverse.Size = new System.Drawing.Size(52, 20);
            this.maskedTextBoxUniverse.TabIndex = 1;
            this.maskedTextBoxUniverse.Text = "1";
            this.maskedTextBoxUniverse.ValidatingType = typeof(int);
            this.maskedTextBoxUniverse.TextChanged += new System.EventHandler(this.maskedTextBoxUniverse_TextChanged);
            // 
            // labelArtNetLabel
            // 
            this.labelArtNetLabel.AutoSize = true;
            this.labelArtNetLabel.Location = new System.Drawing.Point(117, 9);
            this.labelArtNetLabel.Name = "labelArtNetLabel";
            this.labelArtNetLabel.Size = new System.Drawing.Size(103, 13);
            this.labelArtNetLabel.TabIndex = 5;
            this.labelArtNetLabel.Text = "Art-Net Port-Address";
            // 
            // groupBoxRDM
            // 
            this.groupBoxRDM.Controls.Add(this.customSilderPacketSpacing);
            this.groupBoxRDM.Controls.Add(this.customSilderDiscoveryPeriod);
            this.groupBoxRDM.Location = new System.Drawing.Point(3, 234);
            this.groupBoxRDM.Name = "groupBoxRDM";
            this.groupBoxRDM.Size = new System.Drawing.Size(308, 71);
            this.groupBoxRDM.TabIndex = 5;
            this.groupBoxRDM.TabStop = false;
            this.groupBoxRDM.Text = "DMX-OUT RDM Settings";
            this.groupBoxRDM.Enter += new System.EventHandler(this.groupBoxRDM_Enter);
            // 
            // customSilderPacketSpacing
            // 
            this.customSilderPacketSpacing.DisplayFormat = "F0";
            this.customSilderPacketSpacing.DisplayMaximum = 40D;
            this.customSilderPacketSpacing.DisplayMinimum = 0D;
            this.customSilderPacketSpacing.DisplayName = "Packet Spacing";
            this.customSilderPacketSpacing.DisplayValue = 20D;
            this.customSilderPacketSpacing.Location = new System.Drawing.Point(7, 39);
            this.customSilderPacketSpacing.Maximum = 40;
            this.customSilderPacketSpacing.Minimum = 0;
            this.customSilderPacketSpacing.Name = "customSilderPacketSpacing";
            this.customSilderPacketSpacing.Size = new System.Drawing.Size(294, 28);
            this.customSilderPacketSpacing.TabIndex = 1;
            this.customSilderPacketSpacing.Unit = " 1/20s";
            // 
            // customSilderDiscoveryPeriod
            // 
            this.customSilderDiscoveryPeriod.DisplayFormat = "F0";
            this.customSilderDiscoveryPeriod.DisplayMaximum = 600D;
            this.customSilderDiscoveryPeriod.DisplayMinimum = 0D;
            this.customSilderDiscoveryPeriod.DisplayName = "Discovery Period";
            this.customSilderDiscoveryPeriod.DisplayValue = 1D;
            this.customSilderDiscoveryPeriod.Location = new System.Drawing.Point(7, 11);
            this.customSilderDiscoveryPeriod.Maximum = 600;
            this.customSilderDiscoveryPeriod.Minimum = 0;
            this.customSilderDiscoveryPeriod.Name = "customSilderDiscoveryPeriod";
            this.customSilderDiscoveryPeriod.Size = new System.Drawing.Size(294, 28);
            this.customSilderDiscoveryPeriod.TabIndex = 0;
            this.customSilderDiscoveryPeriod.Unit = "s";
            // 
            // groupBoxArtNetSettings
            // 
            this.groupBoxArtNetSettings.Controls.Add(this.checkBoxFullFrameTx);
            this.groupBoxArtNetSettings.Controls.Add(this.customSilderUpdateRate);
            this.groupBoxArtNetSettings.Controls.Add(this.groupBoxMergeMode);
            this.groupBoxArtNetSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxArtNetSettings.Name = "groupBoxArtNetSettings";
            this.groupBoxArtNetSettings.Size = new System.Drawing.Size(308, 119);
            this.groupBoxArtNetSettings.TabIndex = 8;
            this.groupBoxArtNetSettings.TabStop = false;
            this.groupBoxArtNetSettings.Text = "DMX-OUT Options";
            // 
            // checkBoxFullFrameTx
            // 
            this.checkBoxFullFrameTx.AutoSize = true;
            this.checkBoxFullFrameTx.Location = new System.Drawing.Point(200, 78);
            this.checkBoxFullFrameTx.Name = "checkBoxFullFrameTx";
            this.checkBoxFullFrameTx.Size = new System.Drawing.Size(101, 17);
            this.checkBoxFullFrameTx.TabIndex = 7;
            this.checkBoxFullFrameTx.Text = "Full DMX Frame";
            this.checkBoxFullFrameTx.UseVisualStyleBackColor = true;
            this.checkBoxFullFrameTx.CheckedChanged += new System.EventHandler(this.checkBoxFullFrameTx_CheckedChanged);
            // 
            // customSilderUpdateRate
            // 
            this.customSilderUpdateRate.DisplayFormat = "F0";
            this.customSilderUpdateRate.DisplayMaximum = 40D;
            this.customSilderUpdateRate.DisplayMinimum = 1D;
            this.customSilderUpdateRate.DisplayName = "Async Update Rate";
            this.customSilderUpdateRate.DisplayValue = 40D;
            this.customSilderUpdateRate.Location = new System.Drawing.Point(7, 13);
            this.customSilderUpdateRate.Maximum = 40;
            this.customSilderUpdateRate.Minimum = 1;
            this.customSilderUpdateRate.Name = "customSilderUpdateRate";
            this.customSilderUpdateRate.Size = new System.Drawing.Size(294, 28);
            this.customSilderUpdateRate.TabIndex = 6;
            this.customSilderUpdateRate.Unit = "hz";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(493, 297);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(76, 26);
            this.buttonUpdate.TabIndex = 9;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // checkBoxSnapshotStartup
            // 
            this.checkBoxSnapshotStartup.AutoSize = true;
            this.checkBoxSnapshotStartup.Location = new System.Drawing.Point(6, 75);
            this.checkBoxSnapshotStartup.Name = "checkBoxSnapshotStartup";
            this.checkBoxSnapshotStartup.Size = new System.Drawing.Size(176, 17);
            this.checkBoxSnapshotStartup.TabIndex = 10;
            this.checkBoxSnapshotStartup.Text = "Recall DMX snapshot at startup";
            this.checkBoxSnapshotStartup.UseVisualStyleBackColor = true;
            // 
            // buttonSnapshot
            // 
            this.buttonSnapshot.Location = new System.Drawing.Point(6, 103);
            this.buttonSnapshot.Name = "buttonSnapshot";
            this.buttonSnapshot.Size = new System.Drawing.Size(95, 23);
            this.buttonSnapshot.TabIndex = 11;
            this.buttonSnapshot.Text = "Snapshot DMX";
            this.buttonSnapshot.UseVisualStyleBackColor = true;
            this.buttonSnapshot.Click += new System.EventHandler(this.buttonSnapshot_Click);
            // 
            // groupBoxFailSafeMode
            // 
            this.groupBoxFailSafeMode.Controls.Add(this.radioButtonFailSafeSnapshot);
            this.groupBoxFailSafeMode.Controls.Add(this.radioButtonFailSafeFull);
            this.groupBoxFailSafeMode.Controls.Add(this.buttonSnapshot);
            this.groupBoxFailSafeMode.Controls.Add(this.radioButtonFailSafeZero);
            this.groupBoxFailSafeMode.Controls.Add(this.checkBoxSnapshotStartup);
            this.groupBoxFailSafeMode.Controls.Add(this.radioButtonFailSafeHold);
            this.groupBoxFailSafeMode.Location = new System.Drawing.Point(317, 101);
            this.groupBoxFailSafeMode.Name = "groupBoxFailSafeMode";
            this.groupBoxFailSafeMode.Size = new System.Drawing.Size(252, 132);
            this.groupBoxFailSafeMode.TabIndex = 12;
            this.groupBoxFailSafeMode.TabStop = false;
            this.groupBoxFailSafeMode.Text = "DMX-OUT Failsafe Mode";
            // 
            // radioButtonFailSafeSnapshot
            // 
            this.radioButtonFailSafeSnapshot.AutoSize = true;
            this.radioButtonFailSafeSnapshot.Location = new System.Drawing.Point(116, 19);
            this.radioButtonFailSafeSnapshot.Name = "radioButtonFailSafeSnapshot";
            this.radioButtonFailSafeSnapshot.Size = new System.Drawing.Size(104, 17);
            this.radioButtonFailSafeSnapshot.TabIndex = 3;
            this.radioButtonFailSafeSnapshot.TabStop = true;
            this.radioButtonFailSafeSnapshot.Text = "Snapshot Scene";
            this.radioButtonFailSafeSnapshot.UseVisualStyleBackColor = true;
            // 
            // radioButtonFailSafeFull
            // 
            this.radioButtonFailSafeFull.AutoSize = true;
            this.radioButtonFailSafeFull.Location = new System.Drawing.Point(116, 42);
            this.radioButtonFailSafeFull.Name = "radioButtonFailSafeFull";
            this.radioButtonFailSafeFull.Size = new System.Drawing.Size(81, 17);
            this.radioButtonFailSafeFull.TabIndex = 2;
            this.radioButtonFailSafeFull.TabStop = true;
            this.radioButtonFailSafeFull.Text = "Outputs Full";
            this.radioButtonFailSafeFull.UseVisualStyleBackColor = true;
            // 
            // radioButtonFailSafeZero
            // 
            this.radioButtonFailSafeZero.AutoSize = true;
            this.radioButtonFailSafeZero.Location = new System.Drawing.Point(6, 42);
            this.radioButtonFailSafeZero.Name = "radioButtonFailSafeZero";
            this.radioButtonFailSafeZero.Size = new System.Drawing.Size(87, 17);
            this.radioButtonFailSafeZero.TabIndex = 1;
            this.radioButtonFailSafeZero.TabStop = true;
            this.radioButtonFailSafeZero.Text = "Outputs Zero";
            this.radioButtonFailSafeZero.UseVisualStyleBackColor = true;
            // 
            // radioButtonFailSafeHold
            // 
            this.radioButtonFailSafeHold.AutoSize = true;
            this.radioButtonFailSafeHold.Checked = true;
            this.radioButtonFailSafeHold.Location = new System.Drawing.Point(6, 19);
            this.radioButtonFailSafeHold.Name = "radioButtonFailSafeHold";
            this.radioButtonFailSafeHold.Size = new System.Drawing.Size(70, 17);
            this.radioButtonFailSafeHold.TabIndex = 0;
            this.radioButtonFailSafeHold.TabStop = true;
            this.radioButtonFailSafeHold.Text = "Hold Last";
            this.radioButtonFailSafeHold.UseVisualStyleBackColor = true;
            // 
            // groupBoxDMXINOptions
            // 
            this.groupBoxDMXINOptions.Controls.Add(this.textBoxSingleIP);
            this.groupBoxDMXINOptions.Controls.Add(this.customSilderBroadcastThreshold);
            this.groupBoxDMXINOptions.Controls.Add(this.labelSingleIP);
            this.groupBoxDMXINOptions.Controls.Add(this.checkBoxFullFrame);
            this.groupBoxDMXINOptions.Location = new System.Drawing.Point(3, 128);
            this.groupBoxDMXINOptions.Name = "groupBoxDMXINOptions";
            this.groupBoxDMXINOptions.Size = new System.Drawing.Size(308, 100);
            this.groupBoxDMXINOptions.TabIndex = 13;
            this.groupBoxDMXINOptions.TabStop = false;
            this.groupBoxDMXINOptions.Text = "DMX-IN Options";
            // 
            // customSilderBroadcastThreshold
            // 
            this.customSilderBroadcastThreshold.DisplayFormat = "F0";
            this.customSilderBroadcastThreshold.DisplayMaximum = 20D;
            this.customSilderBroadcastThreshold.DisplayMinimum = 0D;
            this.customSilderBroadcastThreshold.DisplayName = "Broadcast Threshold";
            this.customSilderBroadcastThreshold.DisplayValue = 20D;
            this.customSilderBroadcastThreshold.Location = new System.Drawing.Point(8, 19);
            this.customSilderBroadcastThreshold.Maximum = 20;
            this.customSilderBroadcastThreshold.Minimum = 0;
            this.customSilderBroadcastThreshold.Name = "customSilderBroadcastThreshold";
            this.customSilderBroadcastThreshold.Size = new System.Drawing.Size(294, 30);
            this.customSilderBroadcastThreshold.TabIndex = 7;
            this.customSilderBroadcastThreshold.Unit = "";
            // 
            // UniverseConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxDMXINOptions);
            this.Controls.Add(this.groupBoxFailSafeMode);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.groupBoxArtNetSettings);
            this.Controls.Add(this.groupBoxRDM);
            this.Controls.Add(this.groupBoxDMXUniverse);
            this.Controls.Add(this.groupBoxOperationMode);
            this.Name = "UniverseConfiguration";
            this.Size = new System.Drawing.Size(572, 329);
            this.Load += new System.EventHandler(this.UniverseConfiguration_Load);
            this.groupBoxOperationMode.ResumeLayout(false);
            this.groupBoxOperationMode.PerformLayout();
            this.groupBoxMergeMode.ResumeLayout(false);
            this.groupBoxMergeMode.PerformLayout();
            this.groupBoxDMXUniverse.ResumeLayout(false);
            this.groupBoxDMXUniverse.PerformLayout();
            this.groupBoxRDM.ResumeLayout(false);
            this.groupBoxArtNetSettings.ResumeLayout(false);
            this.groupBoxArtNetSettings.PerformLayout();
            this.groupBoxFailSafeMode.ResumeLayout(false);
            this.groupBoxFailSafeMode.PerformLayout();
            this.groupBoxDMXINOptions.ResumeLayout(false);
            this.groupBoxDMXINOptions.PerformLayout();
            this.ResumeLayout(false);

        }

#endregion

        private GroupBox groupBoxOperationMode;
        private GroupBox groupBoxMergeMode;
        private RadioButton radioButtonTransmit;
        private RadioButton radioButtonReceive;
        private RadioButton radioButtonLTP;
        private RadioButton radioButtonHTP;
        private GroupBox groupBoxDMXUniverse;
        private GroupBox groupBoxRDM;
        private CustomSilder customSilderPacketSpacing;
        private CustomSilder customSilderDiscoveryPeriod;
        private CustomSilder customSilderUpdateRate;
        private CustomSilder customSilderBroadcastThreshold;
        private GroupBox groupBoxArtNetSettings;
        private Button buttonUpdate;
        private MaskedTextBox maskedTextBoxUniverse;
        private Label labelArtNetLabel;
        private TextBox textBoxUniverse;
        private TextBox textBoxSubnet;
        private TextBox textBoxNet;
        private RadioButton radioButtonReceivesACN;
        private CheckBox checkBoxTimeoutAll;
        private CheckBox checkBoxSnapshotStartup;
        private Button buttonSnapshot;
        private TextBox textBoxSingleIP;
        private Label labelSingleIP;
        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private CheckBox checkBoxFullFrame;
        private Label labelChannelOffset;
        private MaskedTextBox maskedTextBoxChannelOffset;
        private GroupBox groupBoxFailSafeMode;
        private RadioButton radioButtonFailSafeSnapshot;
        private RadioButton radioButtonFailSafeFull;
        private RadioButton radioButtonFailSafeZero;
        private RadioButton radioButtonFailSafeHold;
        private GroupBox groupBoxDMXINOptions;
        private CheckBox checkBoxFullFrameTx;
    }
}
