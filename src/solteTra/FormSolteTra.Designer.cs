namespace solteTra
{
    partial class FormSolteTra
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.groupBoxNetworkAdapter = new System.Windows.Forms.GroupBox();
            this.comboBoxNetworkAdapter = new System.Windows.Forms.ComboBox();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.labelAdapterDescription = new System.Windows.Forms.Label();
            this.groupBoxUDPPort = new System.Windows.Forms.GroupBox();
            this.labelUDPPort = new System.Windows.Forms.Label();
            this.labelFirmwareAltPort = new System.Windows.Forms.Label();
            this.groupBoxDevices = new System.Windows.Forms.GroupBox();
            this.listViewDevices = new System.Windows.Forms.ListView();
            this.buttonPoll = new System.Windows.Forms.Button();
            this.checkBoxMuteResponses = new System.Windows.Forms.CheckBox();
            this.textBoxUnicastPollIP = new System.Windows.Forms.TextBox();
            this.labelArtPollBroadcast = new System.Windows.Forms.Label();
            this.groupBoxMessages = new System.Windows.Forms.GroupBox();
            this.listViewMessages = new System.Windows.Forms.ListView();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageNetworkSettings = new System.Windows.Forms.TabPage();
            this.labelDeviceLabel = new System.Windows.Forms.Label();
            this.labelDevice = new System.Windows.Forms.Label();
            this.labelFirmwareVersion = new System.Windows.Forms.Label();
            this.labelFirmwareVersionValue = new System.Windows.Forms.Label();
            this.labelESTA = new System.Windows.Forms.Label();
            this.labelESTAValue = new System.Windows.Forms.Label();
            this.groupBoxTargetIP = new System.Windows.Forms.GroupBox();
            this.labelTargetIP = new System.Windows.Forms.Label();
            this.groupBoxMAC = new System.Windows.Forms.GroupBox();
            this.labelMAC = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxLongName = new System.Windows.Forms.TextBox();
            this.labelShortName = new System.Windows.Forms.Label();
            this.textBoxShortName = new System.Windows.Forms.TextBox();
            this.buttonUpdateName = new System.Windows.Forms.Button();
            this.groupBoxNetworkMode = new System.Windows.Forms.GroupBox();
            this.radioButtonCustomIP = new System.Windows.Forms.RadioButton();
            this.radioButton2IP = new System.Windows.Forms.RadioButton();
            this.radioButton10IP = new System.Windows.Forms.RadioButton();
            this.radioButtonDHCP = new System.Windows.Forms.RadioButton();
            this.groupBoxNetworkSettings = new System.Windows.Forms.GroupBox();
            this.ipConfigControl1 = new solteTra.IPConfigControl();
            this.buttonUpdateIP = new System.Windows.Forms.Button();
            this.groupBoxIGMP = new System.Windows.Forms.GroupBox();
            this.checkBoxIGMPUnsolicited = new System.Windows.Forms.CheckBox();
            this.labelIGMPUnsolicitedPeriod = new System.Windows.Forms.Label();
            this.maskedTextBoxIGMPUnsolicitedPeriod = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.labelNodeReport = new System.Windows.Forms.Label();
            this.groupBoxActions = new System.Windows.Forms.GroupBox();
            this.buttonEnterBootloader = new System.Windows.Forms.Button();
            this.buttonIN = new System.Windows.Forms.Button();
            this.buttonOUT = new System.Windows.Forms.Button();
            this.tabPagePort1 = new System.Windows.Forms.TabPage();
            this.universeConfiguration1 = new solteTra.UniverseConfiguration();
            this.tabPagePort2 = new System.Windows.Forms.TabPage();
            this.universeConfiguration2 = new solteTra.UniverseConfiguration();
            this.tabPagePort3 = new System.Windows.Forms.TabPage();
            this.universeConfiguration3 = new solteTra.UniverseConfiguration();
            this.tabPagePort4 = new System.Windows.Forms.TabPage();
            this.universeConfiguration4 = new solteTra.UniverseConfiguration();
            this.tabPageLeDMXSettings = new System.Windows.Forms.TabPage();
            this.labelSyncType = new System.Windows.Forms.Label();
            this.comboBoxSyncMode = new System.Windows.Forms.ComboBox();
            this.labelMappingMode = new System.Windows.Forms.Label();
            this.comboBoxMappingMode = new System.Windows.Forms.ComboBox();
            this.labelAltPriority = new System.Windows.Forms.Label();
            this.maskedTextBoxAltPriority = new System.Windows.Forms.MaskedTextBox();
            this.customSilderUpdateRate = new solteTra.CustomSilder();
            this.customSilderMasterLevel = new solteTra.CustomSilder();
            this.customSilderMasterLevelAlt = new solteTra.CustomSilder();
            this.groupBoxUniverse = new System.Windows.Forms.GroupBox();
            this.labelArtNet3 = new System.Windows.Forms.Label();
            this.labelSACN = new System.Windows.Forms.Label();
            this.labelArtNet32 = new System.Windows.Forms.Label();
            this.labelSACN2 = new System.Windows.Forms.Label();
            this.universeInput1 = new solteTra.UniverseInput();
            this.universeInput2 = new solteTra.UniverseInput();
            this.universeInput3 = new solteTra.UniverseInput();
            this.universeInput4 = new solteTra.UniverseInput();
            this.universeInput5 = new solteTra.UniverseInput();
            this.universeInput6 = new solteTra.UniverseInput();
            this.universeInput7 = new solteTra.UniverseInput();
            this.universeInput8 = new solteTra.UniverseInput();
            this.universeInput9 = new solteTra.UniverseInput();
            this.universeInput10 = new solteTra.UniverseInput();
            this.universeInput11 = new solteTra.UniverseInput();
            this.universeInput12 = new solteTra.UniverseInput();
            this.universeInput13 = new solteTra.UniverseInput();
            this.universeInput14 = new solteTra.UniverseInput();
            this.universeInput15 = new solteTra.UniverseInput();
            this.universeInput16 = new solteTra.UniverseInput();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.tabPageLeDMXPort1 = new System.Windows.Forms.TabPage();
            this.leDMXPortConfiguration1 = new solteTra.LeDMXPortConfiguration();
            this.tabPageLeDMXPort2 = new System.Windows.Forms.TabPage();
            this.leDMXPortConfiguration2 = new solteTra.LeDMXPortConfiguration();
            this.tabPageLeDMXPort3 = new System.Windows.Forms.TabPage();
            this.leDMXPortConfiguration3 = new solteTra.LeDMXPortConfiguration();
            this.tabPageLeDMXPort4 = new System.Windows.Forms.TabPage();
            this.leDMXPortConfiguration4 = new solteTra.LeDMXPortConfiguration();
            this.tabPageRecorder = new System.Windows.Forms.TabPage();
            this.groupBoxRecorderSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxRecorderEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxRecordMonitor = new System.Windows.Forms.CheckBox();
            this.checkBoxRecordTriggerUniverseChannel = new System.Windows.Forms.CheckBox();
            this.labelRecordTriggerUniverse = new System.Windows.Forms.Label();
            this.universeInputTriggerUniverse = new solteTra.UniverseInput();
            this.labelRecordTriggerChannel = new System.Windows.Forms.Label();
            this.maskedTextBoxTriggerChannel = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxMulticastOutput = new System.Windows.Forms.CheckBox();
            this.groupBoxShowSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxPlaybackEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxPlaybackMerge = new System.Windows.Forms.CheckBox();
            this.checkBoxHoldLastScene = new System.Windows.Forms.CheckBox();
            this.checkBoxLastShowRecall = new System.Windows.Forms.CheckBox();
            this.checkBoxBlackoutShowAfterStop = new System.Windows.Forms.CheckBox();
            this.checkBoxShowComplete = new System.Windows.Forms.CheckBox();
            this.checkBoxSkipScript = new System.Windows.Forms.CheckBox();
            this.checkBoxPlaybackUniverseMasterLevel = new System.Windows.Forms.CheckBox();
            this.labelMasterLevelChannel = new System.Windows.Forms.Label();
            this.maskedTextBoxMasterLevelChannel = new System.Windows.Forms.MaskedTextBox();
            this.labelPlaybackGroup = new System.Windows.Forms.Label();
            this.maskedTextBoxPlaybackGroup = new System.Windows.Forms.MaskedTextBox();
            this.groupBoxShowTriggering = new System.Windows.Forms.GroupBox();
            this.checkBoxPlaybackExternalTrigger = new System.Windows.Forms.CheckBox();
            this.checkBoxExternalTriggerBroadcast = new System.Windows.Forms.CheckBox();
            this.checkBoxSYVALORControlExternalTrigger = new System.Windows.Forms.CheckBox();
            this.checkBoxTriggerUpDown = new System.Windows.Forms.CheckBox();
            this.checkBoxPlaybackTriggerUniverse = new System.Windows.Forms.CheckBox();
            this.labelPlaybackTriggerUniverse = new System.Windows.Forms.Label();
            this.universeInputPlaybackTriggerUniverse = new solteTra.UniverseInput();
            this.groupBoxTFTP = new System.Windows.Forms.GroupBox();
            this.labelTFTPClientIP = new System.Windows.Forms.Label();
            this.textBoxTFTPClientAddress = new System.Windows.Forms.TextBox();
            this.checkBoxTFTPReadAccess = new System.Windows.Forms.CheckBox();
            this.checkBoxTFTPWriteAccess = new System.Windows.Forms.CheckBox();
            this.buttonUpdateRP = new System.Windows.Forms.Button();
            this.groupBoxTime = new System.Windows.Forms.GroupBox();
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
            this.labelNTPServerIP = new System.Windows.Forms.Label();
            this.textBoxNTPServerIP = new System.Windows.Forms.TextBox();
            this.labelNTPPollInterval = new System.Windows.Forms.Label();
            this.maskedTextBoxNTPPollInterval = new System.Windows.Forms.MaskedTextBox();
            this.labelNTPPollIntervalHours = new System.Windows.Forms.Label();
            this.checkBoxUSDate = new System.Windows.Forms.CheckBox();
            this.checkBoxCRONWait = new System.Windows.Forms.CheckBox();
            this.groupBoxDST = new System.Windows.Forms.GroupBox();
            this.checkBoxDSTEnabled = new System.Windows.Forms.CheckBox();
            this.radioButtonDayOfMonth = new System.Windows.Forms.RadioButton();
            this.radioButtonSpecifiedDate = new System.Windows.Forms.RadioButton();
            this.tabControlDST = new System.Windows.Forms.TabControl();
            this.tabPageDSTBegin = new System.Windows.Forms.TabPage();
            this.labelDSTBeginMonth = new System.Windows.Forms.Label();
            this.comboBoxDSTBeginMonth = new System.Windows.Forms.ComboBox();
            this.labelDSTBeginWeekNumber = new System.Windows.Forms.Label();
            this.comboBoxDSTBeginWeekDayNumber = new System.Windows.Forms.ComboBox();
            this.labelDSTBeginWeekDay = new System.Windows.Forms.Label();
            this.comboBoxDSTBeginWeekDay = new System.Windows.Forms.ComboBox();
            this.labelDSTBeginDay = new System.Windows.Forms.Label();
            this.maskedTextBoxDSTBeginDay = new System.Windows.Forms.MaskedTextBox();
            this.labelDSTBeginHour = new System.Windows.Forms.Label();
            this.maskedTextBoxDSTBeginHour = new System.Windows.Forms.MaskedTextBox();
            this.tabPageDSTEnd = new System.Windows.Forms.TabPage();
            this.labelDSTEndMonth = new System.Windows.Forms.Label();
            this.comboBoxDSTEndMonth = new System.Windows.Forms.ComboBox();
            this.labelDSTEndWeekNumber = new System.Windows.Forms.Label();
            this.comboBoxDSTEndWeekDayNumber = new System.Windows.Forms.ComboBox();
            this.labelDSTEndWeekDay = new System.Windows.Forms.Label();
            this.comboBoxDSTEndWeekDay = new System.Windows.Forms.ComboBox();
            this.labelDSTEndDay = new System.Windows.Forms.Label();
            this.maskedTextBoxDSTEndDay = new System.Windows.Forms.MaskedTextBox();
            this.labelDSTEndHour = new System.Windows.Forms.Label();
            this.maskedTextBoxDSTEndHour = new System.Windows.Forms.MaskedTextBox();
            this.columnHeaderIPAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSource = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderArtNetMessage = new System.Windows.Forms.ColumnHeader();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadConfigurationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dMXDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticsLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recorderControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsBroadcastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoDevicePollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unicastPollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllNetworkAdaptersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alternateUDPPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.artNetTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteConfymlFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syvaLor1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syvaLor2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syvaLor4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LeDMXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.groupBoxNetworkAdapter.SuspendLayout();
            this.groupBoxUDPPort.SuspendLayout();
            this.groupBoxDevices.SuspendLayout();
            this.groupBoxMessages.SuspendLayout();
            this.tabControlSettings.SuspendLayout();
            this.tabPageNetworkSettings.SuspendLayout();
            this.groupBoxTargetIP.SuspendLayout();
            this.groupBoxMAC.SuspendLayout();
            this.groupBoxNetworkMode.SuspendLayout();
            this.groupBoxNetworkSettings.SuspendLayout();
            this.groupBoxIGMP.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxActions.SuspendLayout();
            this.tabPagePort1.SuspendLayout();
            this.tabPagePort2.SuspendLayout();
            this.tabPagePort3.SuspendLayout();
            this.tabPagePort4.SuspendLayout();
            this.tabPageLeDMXSettings.SuspendLayout();
            this.groupBoxUniverse.SuspendLayout();
            this.tabPageLeDMXPort1.SuspendLayout();
            this.tabPageLeDMXPort2.SuspendLayout();
            this.tabPageLeDMXPort3.SuspendLayout();
            this.tabPageLeDMXPort4.SuspendLayout();
            this.tabPageRecorder.SuspendLayout();
            this.groupBoxRecorderSettings.SuspendLayout();
            this.groupBoxShowSettings.SuspendLayout();
            this.groupBoxShowTriggering.SuspendLayout();
            this.groupBoxTFTP.SuspendLayout();
            this.groupBoxTime.SuspendLayout();
            this.groupBoxDST.SuspendLayout();
            this.tabControlDST.SuspendLayout();
            this.tabPageDSTBegin.SuspendLayout();
            this.tabPageDSTEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.advancedToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            // 
            // groupBoxNetworkAdapter
            // 
            this.groupBoxNetworkAdapter.Controls.Add(this.comboBoxNetworkAdapter);
            this.groupBoxNetworkAdapter.Controls.Add(this.labelSubnetMask);
            this.groupBoxNetworkAdapter.Controls.Add(this.labelAdapterDescription);
            this.groupBoxNetworkAdapter.Location = new System.Drawing.Point(6, 27);
            this.groupBoxNetworkAdapter.Name = "groupBoxNetworkAdapter";
            this.groupBoxNetworkAdapter.Size = new System.Drawing.Size(258, 70);
            this.groupBoxNetworkAdapter.Text = "Network Adapter";
            // 
            // comboBoxNetworkAdapter
            // 
            this.comboBoxNetworkAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkAdapter.Location = new System.Drawing.Point(6, 16);
            this.comboBoxNetworkAdapter.Name = "comboBoxNetworkAdapter";
            this.comboBoxNetworkAdapter.Size = new System.Drawing.Size(120, 21);
            this.comboBoxNetworkAdapter.SelectedIndexChanged += new System.EventHandler(this.comboBoxNetworkAdapter_SelectedIndexChanged);
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoSize = true;
            this.labelSubnetMask.Location = new System.Drawing.Point(132, 19);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(120, 13);
            this.labelSubnetMask.Text = "";
            // 
            // labelAdapterDescription
            // 
            this.labelAdapterDescription.Location = new System.Drawing.Point(6, 44);
            this.labelAdapterDescription.Name = "labelAdapterDescription";
            this.labelAdapterDescription.Size = new System.Drawing.Size(246, 20);
            this.labelAdapterDescription.Text = "";
            // 
            // groupBoxUDPPort
            // 
            this.groupBoxUDPPort.Controls.Add(this.labelUDPPort);
            this.groupBoxUDPPort.Controls.Add(this.labelFirmwareAltPort);
            this.groupBoxUDPPort.Location = new System.Drawing.Point(6, 99);
            this.groupBoxUDPPort.Name = "groupBoxUDPPort";
            this.groupBoxUDPPort.Size = new System.Drawing.Size(258, 36);
            this.groupBoxUDPPort.Text = "UDP Port";
            // 
            // labelUDPPort
            // 
            this.labelUDPPort.AutoSize = true;
            this.labelUDPPort.Location = new System.Drawing.Point(6, 15);
            this.labelUDPPort.Name = "labelUDPPort";
            this.labelUDPPort.Size = new System.Drawing.Size(44, 13);
            this.labelUDPPort.Text = "6454";
            // 
            // labelFirmwareAltPort
            // 
            this.labelFirmwareAltPort.AutoSize = true;
            this.labelFirmwareAltPort.Location = new System.Drawing.Point(52, 15);
            this.labelFirmwareAltPort.Name = "labelFirmwareAltPort";
            this.labelFirmwareAltPort.Size = new System.Drawing.Size(200, 13);
            this.labelFirmwareAltPort.Text = "Needs firmware v3.12+";
            // 
            // groupBoxDevices
            // 
            this.groupBoxDevices.Controls.Add(this.listViewDevices);
            this.groupBoxDevices.Controls.Add(this.buttonPoll);
            this.groupBoxDevices.Controls.Add(this.checkBoxMuteResponses);
            this.groupBoxDevices.Controls.Add(this.textBoxUnicastPollIP);
            this.groupBoxDevices.Controls.Add(this.labelArtPollBroadcast);
            this.groupBoxDevices.Location = new System.Drawing.Point(6, 137);
            this.groupBoxDevices.Name = "groupBoxDevices";
            this.groupBoxDevices.Size = new System.Drawing.Size(258, 240);
            this.groupBoxDevices.Text = "Devices";
            // 
            // listViewDevices
            // 
            this.listViewDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIPAddress,
            this.columnHeaderName});
            this.listViewDevices.FullRowSelect = true;
            this.listViewDevices.HideSelection = false;
            this.listViewDevices.MultiSelect = false;
            this.listViewDevices.View = System.Windows.Forms.View.Details;
            this.listViewDevices.Location = new System.Drawing.Point(6, 16);
            this.listViewDevices.Name = "listViewDevices";
            this.listViewDevices.Size = new System.Drawing.Size(246, 160);
            this.listViewDevices.SelectedIndexChanged += new System.EventHandler(this.listViewDevices_SelectedIndexChanged);
            this.listViewDevices.ItemActivate += new System.EventHandler(this.listViewDevices_ItemActivate);
            this.listViewDevices.DoubleClick += new System.EventHandler(this.listViewDevices_DoubleClick);
            // 
            // buttonPoll
            // 
            this.buttonPoll.Location = new System.Drawing.Point(6, 182);
            this.buttonPoll.Name = "buttonPoll";
            this.buttonPoll.Size = new System.Drawing.Size(75, 23);
            this.buttonPoll.Text = "Search";
            this.buttonPoll.Click += new System.EventHandler(this.buttonPoll_Click);
            // 
            // checkBoxMuteResponses
            // 
            this.checkBoxMuteResponses.Location = new System.Drawing.Point(90, 186);
            this.checkBoxMuteResponses.Name = "checkBoxMuteResponses";
            this.checkBoxMuteResponses.Size = new System.Drawing.Size(160, 17);
            this.checkBoxMuteResponses.Text = "Mute Responses";
            this.checkBoxMuteResponses.CheckedChanged += new System.EventHandler(this.checkBoxMuteResponses_CheckedChanged);
            // 
            // textBoxUnicastPollIP
            // 
            this.textBoxUnicastPollIP.Location = new System.Drawing.Point(6, 212);
            this.textBoxUnicastPollIP.Name = "textBoxUnicastPollIP";
            this.textBoxUnicastPollIP.Size = new System.Drawing.Size(120, 20);
            this.textBoxUnicastPollIP.Text = "127.0.0.1";
            // 
            // labelArtPollBroadcast
            // 
            this.labelArtPollBroadcast.AutoSize = true;
            this.labelArtPollBroadcast.Visible = false;
            this.labelArtPollBroadcast.Location = new System.Drawing.Point(132, 215);
            this.labelArtPollBroadcast.Name = "labelArtPollBroadcast";
            this.labelArtPollBroadcast.Size = new System.Drawing.Size(120, 13);
            this.labelArtPollBroadcast.Text = "ArtPoll Broadcast";
            // 
            // groupBoxMessages
            // 
            this.groupBoxMessages.Controls.Add(this.listViewMessages);
            this.groupBoxMessages.Location = new System.Drawing.Point(6, 379);
            this.groupBoxMessages.Name = "groupBoxMessages";
            this.groupBoxMessages.Size = new System.Drawing.Size(258, 196);
            this.groupBoxMessages.Text = "Messages";
            // 
            // listViewMessages
            // 
            this.listViewMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTime,
            this.columnHeaderType,
            this.columnHeaderSource,
            this.columnHeaderArtNetMessage});
            this.listViewMessages.FullRowSelect = true;
            this.listViewMessages.View = System.Windows.Forms.View.Details;
            this.listViewMessages.Location = new System.Drawing.Point(6, 16);
            this.listViewMessages.Name = "listViewMessages";
            this.listViewMessages.Size = new System.Drawing.Size(246, 174);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageNetworkSettings);
            this.tabControlSettings.Controls.Add(this.tabPagePort1);
            this.tabControlSettings.Controls.Add(this.tabPagePort2);
            this.tabControlSettings.Controls.Add(this.tabPagePort3);
            this.tabControlSettings.Controls.Add(this.tabPagePort4);
            this.tabControlSettings.Controls.Add(this.tabPageLeDMXSettings);
            this.tabControlSettings.Controls.Add(this.tabPageLeDMXPort1);
            this.tabControlSettings.Controls.Add(this.tabPageLeDMXPort2);
            this.tabControlSettings.Controls.Add(this.tabPageLeDMXPort3);
            this.tabControlSettings.Controls.Add(this.tabPageLeDMXPort4);
            this.tabControlSettings.Controls.Add(this.tabPageRecorder);
            this.tabControlSettings.Location = new System.Drawing.Point(268, 27);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.Size = new System.Drawing.Size(584, 548);
            // 
            // tabPageNetworkSettings
            // 
            this.tabPageNetworkSettings.Controls.Add(this.labelDeviceLabel);
            this.tabPageNetworkSettings.Controls.Add(this.labelDevice);
            this.tabPageNetworkSettings.Controls.Add(this.labelFirmwareVersion);
            this.tabPageNetworkSettings.Controls.Add(this.labelFirmwareVersionValue);
            this.tabPageNetworkSettings.Controls.Add(this.labelESTA);
            this.tabPageNetworkSettings.Controls.Add(this.labelESTAValue);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxTargetIP);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxMAC);
            this.tabPageNetworkSettings.Controls.Add(this.labelName);
            this.tabPageNetworkSettings.Controls.Add(this.textBoxLongName);
            this.tabPageNetworkSettings.Controls.Add(this.labelShortName);
            this.tabPageNetworkSettings.Controls.Add(this.textBoxShortName);
            this.tabPageNetworkSettings.Controls.Add(this.buttonUpdateName);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxNetworkMode);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxNetworkSettings);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxIGMP);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxStatus);
            this.tabPageNetworkSettings.Controls.Add(this.groupBoxActions);
            this.tabPageNetworkSettings.Name = "tabPageNetworkSettings";
            this.tabPageNetworkSettings.UseVisualStyleBackColor = true;
            this.tabPageNetworkSettings.Text = "Network Settings";
            // 
            // labelDeviceLabel
            // 
            this.labelDeviceLabel.AutoSize = true;
            this.labelDeviceLabel.Location = new System.Drawing.Point(6, 8);
            this.labelDeviceLabel.Name = "labelDeviceLabel";
            this.labelDeviceLabel.Size = new System.Drawing.Size(60, 13);
            this.labelDeviceLabel.Text = "Device:";
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(70, 8);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(220, 13);
            this.labelDevice.Text = "";
            // 
            // labelFirmwareVersion
            // 
            this.labelFirmwareVersion.AutoSize = true;
            this.labelFirmwareVersion.Location = new System.Drawing.Point(6, 26);
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            this.labelFirmwareVersion.Size = new System.Drawing.Size(60, 13);
            this.labelFirmwareVersion.Text = "Firmware:";
            // 
            // labelFirmwareVersionValue
            // 
            this.labelFirmwareVersionValue.AutoSize = true;
            this.labelFirmwareVersionValue.Location = new System.Drawing.Point(70, 26);
            this.labelFirmwareVersionValue.Name = "labelFirmwareVersionValue";
            this.labelFirmwareVersionValue.Size = new System.Drawing.Size(100, 13);
            this.labelFirmwareVersionValue.Text = "";
            // 
            // labelESTA
            // 
            this.labelESTA.AutoSize = true;
            this.labelESTA.Location = new System.Drawing.Point(176, 26);
            this.labelESTA.Name = "labelESTA";
            this.labelESTA.Size = new System.Drawing.Size(40, 13);
            this.labelESTA.Text = "ESTA:";
            // 
            // labelESTAValue
            // 
            this.labelESTAValue.AutoSize = true;
            this.labelESTAValue.Location = new System.Drawing.Point(218, 26);
            this.labelESTAValue.Name = "labelESTAValue";
            this.labelESTAValue.Size = new System.Drawing.Size(76, 13);
            this.labelESTAValue.Text = "";
            // 
            // groupBoxTargetIP
            // 
            this.groupBoxTargetIP.Controls.Add(this.labelTargetIP);
            this.groupBoxTargetIP.Location = new System.Drawing.Point(300, 2);
            this.groupBoxTargetIP.Name = "groupBoxTargetIP";
            this.groupBoxTargetIP.Size = new System.Drawing.Size(130, 40);
            this.groupBoxTargetIP.Text = "IP Address";
            // 
            // labelTargetIP
            // 
            this.labelTargetIP.AutoSize = true;
            this.labelTargetIP.Location = new System.Drawing.Point(6, 18);
            this.labelTargetIP.Name = "labelTargetIP";
            this.labelTargetIP.Size = new System.Drawing.Size(118, 13);
            this.labelTargetIP.Text = "";
            // 
            // groupBoxMAC
            // 
            this.groupBoxMAC.Controls.Add(this.labelMAC);
            this.groupBoxMAC.Location = new System.Drawing.Point(436, 2);
            this.groupBoxMAC.Name = "groupBoxMAC";
            this.groupBoxMAC.Size = new System.Drawing.Size(134, 40);
            this.groupBoxMAC.Text = "MAC Address";
            // 
            // labelMAC
            // 
            this.labelMAC.AutoSize = true;
            this.labelMAC.Location = new System.Drawing.Point(6, 18);
            this.labelMAC.Name = "labelMAC";
            this.labelMAC.Size = new System.Drawing.Size(122, 13);
            this.labelMAC.Text = "";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(6, 52);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(70, 13);
            this.labelName.Text = "Long Name";
            // 
            // textBoxLongName
            // 
            this.textBoxLongName.MaxLength = 63;
            this.textBoxLongName.Location = new System.Drawing.Point(80, 49);
            this.textBoxLongName.Name = "textBoxLongName";
            this.textBoxLongName.Size = new System.Drawing.Size(300, 20);
            this.textBoxLongName.Text = "";
            // 
            // labelShortName
            // 
            this.labelShortName.AutoSize = true;
            this.labelShortName.Location = new System.Drawing.Point(6, 76);
            this.labelShortName.Name = "labelShortName";
            this.labelShortName.Size = new System.Drawing.Size(70, 13);
            this.labelShortName.Text = "Short Name";
            // 
            // textBoxShortName
            // 
            this.textBoxShortName.MaxLength = 17;
            this.textBoxShortName.Location = new System.Drawing.Point(80, 73);
            this.textBoxShortName.Name = "textBoxShortName";
            this.textBoxShortName.Size = new System.Drawing.Size(160, 20);
            this.textBoxShortName.Text = "";
            // 
            // buttonUpdateName
            // 
            this.buttonUpdateName.Location = new System.Drawing.Point(390, 71);
            this.buttonUpdateName.Name = "buttonUpdateName";
            this.buttonUpdateName.Size = new System.Drawing.Size(100, 23);
            this.buttonUpdateName.Text = "Update Name";
            this.buttonUpdateName.Click += new System.EventHandler(this.buttonUpdateName_Click);
            // 
            // groupBoxNetworkMode
            // 
            this.groupBoxNetworkMode.Controls.Add(this.radioButtonCustomIP);
            this.groupBoxNetworkMode.Controls.Add(this.radioButton2IP);
            this.groupBoxNetworkMode.Controls.Add(this.radioButton10IP);
            this.groupBoxNetworkMode.Controls.Add(this.radioButtonDHCP);
            this.groupBoxNetworkMode.Location = new System.Drawing.Point(6, 102);
            this.groupBoxNetworkMode.Name = "groupBoxNetworkMode";
            this.groupBoxNetworkMode.Size = new System.Drawing.Size(200, 118);
            this.groupBoxNetworkMode.Text = "Network Mode";
            // 
            // radioButtonCustomIP
            // 
            this.radioButtonCustomIP.Checked = true;
            this.radioButtonCustomIP.Location = new System.Drawing.Point(8, 18);
            this.radioButtonCustomIP.Name = "radioButtonCustomIP";
            this.radioButtonCustomIP.Size = new System.Drawing.Size(180, 20);
            this.radioButtonCustomIP.Text = "Custom IP";
            this.radioButtonCustomIP.CheckedChanged += new System.EventHandler(this.radioButtonCustomIP_CheckedChanged);
            // 
            // radioButton2IP
            // 
            this.radioButton2IP.Location = new System.Drawing.Point(8, 42);
            this.radioButton2IP.Name = "radioButton2IP";
            this.radioButton2IP.Size = new System.Drawing.Size(180, 20);
            this.radioButton2IP.Text = "2.X.Y.Z";
            // 
            // radioButton10IP
            // 
            this.radioButton10IP.Location = new System.Drawing.Point(8, 66);
            this.radioButton10IP.Name = "radioButton10IP";
            this.radioButton10IP.Size = new System.Drawing.Size(180, 20);
            this.radioButton10IP.Text = "10.X.Y.Z";
            // 
            // radioButtonDHCP
            // 
            this.radioButtonDHCP.Location = new System.Drawing.Point(8, 90);
            this.radioButtonDHCP.Name = "radioButtonDHCP";
            this.radioButtonDHCP.Size = new System.Drawing.Size(180, 20);
            this.radioButtonDHCP.Text = "DHCP";
            // 
            // groupBoxNetworkSettings
            // 
            this.groupBoxNetworkSettings.Controls.Add(this.ipConfigControl1);
            this.groupBoxNetworkSettings.Controls.Add(this.buttonUpdateIP);
            this.groupBoxNetworkSettings.Location = new System.Drawing.Point(212, 102);
            this.groupBoxNetworkSettings.Name = "groupBoxNetworkSettings";
            this.groupBoxNetworkSettings.Size = new System.Drawing.Size(260, 150);
            this.groupBoxNetworkSettings.Text = "Network Settings";
            // 
            // ipConfigControl1
            // 
            this.ipConfigControl1.Location = new System.Drawing.Point(8, 16);
            this.ipConfigControl1.Name = "ipConfigControl1";
            this.ipConfigControl1.Size = new System.Drawing.Size(241, 101);
            // 
            // buttonUpdateIP
            // 
            this.buttonUpdateIP.Location = new System.Drawing.Point(8, 120);
            this.buttonUpdateIP.Name = "buttonUpdateIP";
            this.buttonUpdateIP.Size = new System.Drawing.Size(90, 23);
            this.buttonUpdateIP.Text = "Update IP";
            this.buttonUpdateIP.Click += new System.EventHandler(this.buttonUpdateIP_Click);
            // 
            // groupBoxIGMP
            // 
            this.groupBoxIGMP.Controls.Add(this.checkBoxIGMPUnsolicited);
            this.groupBoxIGMP.Controls.Add(this.labelIGMPUnsolicitedPeriod);
            this.groupBoxIGMP.Controls.Add(this.maskedTextBoxIGMPUnsolicitedPeriod);
            this.groupBoxIGMP.Location = new System.Drawing.Point(6, 224);
            this.groupBoxIGMP.Name = "groupBoxIGMP";
            this.groupBoxIGMP.Size = new System.Drawing.Size(200, 70);
            this.groupBoxIGMP.Text = "IGMP";
            // 
            // checkBoxIGMPUnsolicited
            // 
            this.checkBoxIGMPUnsolicited.Location = new System.Drawing.Point(8, 18);
            this.checkBoxIGMPUnsolicited.Name = "checkBoxIGMPUnsolicited";
            this.checkBoxIGMPUnsolicited.Size = new System.Drawing.Size(186, 17);
            this.checkBoxIGMPUnsolicited.Text = "Unsolicited IGMP Reports";
            this.checkBoxIGMPUnsolicited.CheckedChanged += new System.EventHandler(this.checkBoxIGMPUnsolicited_CheckedChanged);
            // 
            // labelIGMPUnsolicitedPeriod
            // 
            this.labelIGMPUnsolicitedPeriod.AutoSize = true;
            this.labelIGMPUnsolicitedPeriod.Location = new System.Drawing.Point(8, 43);
            this.labelIGMPUnsolicitedPeriod.Name = "labelIGMPUnsolicitedPeriod";
            this.labelIGMPUnsolicitedPeriod.Size = new System.Drawing.Size(90, 13);
            this.labelIGMPUnsolicitedPeriod.Text = "Period (s)";
            // 
            // maskedTextBoxIGMPUnsolicitedPeriod
            // 
            this.maskedTextBoxIGMPUnsolicitedPeriod.Visible = false;
            this.maskedTextBoxIGMPUnsolicitedPeriod.Location = new System.Drawing.Point(104, 40);
            this.maskedTextBoxIGMPUnsolicitedPeriod.Name = "maskedTextBoxIGMPUnsolicitedPeriod";
            this.maskedTextBoxIGMPUnsolicitedPeriod.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBoxIGMPUnsolicitedPeriod.Text = "0";
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.labelNodeReport);
            this.groupBoxStatus.Location = new System.Drawing.Point(212, 256);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(358, 90);
            this.groupBoxStatus.Text = "Status";
            // 
            // labelNodeReport
            // 
            this.labelNodeReport.Location = new System.Drawing.Point(8, 16);
            this.labelNodeReport.Name = "labelNodeReport";
            this.labelNodeReport.Size = new System.Drawing.Size(342, 66);
            this.labelNodeReport.Text = "";
            // 
            // groupBoxActions
            // 
            this.groupBoxActions.Controls.Add(this.buttonEnterBootloader);
            this.groupBoxActions.Controls.Add(this.buttonIN);
            this.groupBoxActions.Controls.Add(this.buttonOUT);
            this.groupBoxActions.Location = new System.Drawing.Point(6, 298);
            this.groupBoxActions.Name = "groupBoxActions";
            this.groupBoxActions.Size = new System.Drawing.Size(200, 80);
            this.groupBoxActions.Text = "Actions";
            // 
            // buttonEnterBootloader
            // 
            this.buttonEnterBootloader.Location = new System.Drawing.Point(8, 18);
            this.buttonEnterBootloader.Name = "buttonEnterBootloader";
            this.buttonEnterBootloader.Size = new System.Drawing.Size(184, 23);
            this.buttonEnterBootloader.Text = "Firmware Update";
            this.buttonEnterBootloader.Click += new System.EventHandler(this.buttonEnterBootloader_Click);
            // 
            // buttonIN
            // 
            this.buttonIN.Location = new System.Drawing.Point(8, 46);
            this.buttonIN.Name = "buttonIN";
            this.buttonIN.Size = new System.Drawing.Size(88, 23);
            this.buttonIN.Text = "All IN";
            this.buttonIN.Click += new System.EventHandler(this.buttonIN_Click);
            // 
            // buttonOUT
            // 
            this.buttonOUT.Location = new System.Drawing.Point(104, 46);
            this.buttonOUT.Name = "buttonOUT";
            this.buttonOUT.Size = new System.Drawing.Size(88, 23);
            this.buttonOUT.Text = "All OUT";
            this.buttonOUT.Click += new System.EventHandler(this.buttonOUT_Click);
            // 
            // tabPagePort1
            // 
            this.tabPagePort1.Controls.Add(this.universeConfiguration1);
            this.tabPagePort1.Name = "tabPagePort1";
            this.tabPagePort1.UseVisualStyleBackColor = true;
            this.tabPagePort1.Text = "Port 1";
            // 
            // universeConfiguration1
            // 
            this.universeConfiguration1.Location = new System.Drawing.Point(0, 0);
            this.universeConfiguration1.Name = "universeConfiguration1";
            this.universeConfiguration1.Size = new System.Drawing.Size(572, 329);
            // 
            // tabPagePort2
            // 
            this.tabPagePort2.Controls.Add(this.universeConfiguration2);
            this.tabPagePort2.Name = "tabPagePort2";
            this.tabPagePort2.UseVisualStyleBackColor = true;
            this.tabPagePort2.Text = "Port 2";
            // 
            // universeConfiguration2
            // 
            this.universeConfiguration2.Location = new System.Drawing.Point(0, 0);
            this.universeConfiguration2.Name = "universeConfiguration2";
            this.universeConfiguration2.Size = new System.Drawing.Size(572, 329);
            // 
            // tabPagePort3
            // 
            this.tabPagePort3.Controls.Add(this.universeConfiguration3);
            this.tabPagePort3.Name = "tabPagePort3";
            this.tabPagePort3.UseVisualStyleBackColor = true;
            this.tabPagePort3.Text = "Port 3";
            // 
            // universeConfiguration3
            // 
            this.universeConfiguration3.Location = new System.Drawing.Point(0, 0);
            this.universeConfiguration3.Name = "universeConfiguration3";
            this.universeConfiguration3.Size = new System.Drawing.Size(572, 329);
            // 
            // tabPagePort4
            // 
            this.tabPagePort4.Controls.Add(this.universeConfiguration4);
            this.tabPagePort4.Name = "tabPagePort4";
            this.tabPagePort4.UseVisualStyleBackColor = true;
            this.tabPagePort4.Text = "Port 4";
            // 
            // universeConfiguration4
            // 
            this.universeConfiguration4.Location = new System.Drawing.Point(0, 0);
            this.universeConfiguration4.Name = "universeConfiguration4";
            this.universeConfiguration4.Size = new System.Drawing.Size(572, 329);
            // 
            // tabPageLeDMXSettings
            // 
            this.tabPageLeDMXSettings.Controls.Add(this.labelSyncType);
            this.tabPageLeDMXSettings.Controls.Add(this.comboBoxSyncMode);
            this.tabPageLeDMXSettings.Controls.Add(this.labelMappingMode);
            this.tabPageLeDMXSettings.Controls.Add(this.comboBoxMappingMode);
            this.tabPageLeDMXSettings.Controls.Add(this.labelAltPriority);
            this.tabPageLeDMXSettings.Controls.Add(this.maskedTextBoxAltPriority);
            this.tabPageLeDMXSettings.Controls.Add(this.customSilderUpdateRate);
            this.tabPageLeDMXSettings.Controls.Add(this.customSilderMasterLevel);
            this.tabPageLeDMXSettings.Controls.Add(this.customSilderMasterLevelAlt);
            this.tabPageLeDMXSettings.Controls.Add(this.groupBoxUniverse);
            this.tabPageLeDMXSettings.Controls.Add(this.buttonUpdate);
            this.tabPageLeDMXSettings.Name = "tabPageLeDMXSettings";
            this.tabPageLeDMXSettings.UseVisualStyleBackColor = true;
            this.tabPageLeDMXSettings.Text = "Pixel Settings";
            // 
            // labelSyncType
            // 
            this.labelSyncType.AutoSize = true;
            this.labelSyncType.Location = new System.Drawing.Point(6, 10);
            this.labelSyncType.Name = "labelSyncType";
            this.labelSyncType.Size = new System.Drawing.Size(80, 13);
            this.labelSyncType.Text = "Sync Mode";
            // 
            // comboBoxSyncMode
            // 
            this.comboBoxSyncMode.Items.AddRange(new object[] {
            "None",
            "Highest Universe",
            "Madrix Art-Net",
            "ArtSync",
            "sACN Sync",
            "Sync Mode 5",
            "Sync Mode 6",
            "Sync Mode 7"});
            this.comboBoxSyncMode.SelectedIndex = 0;
            this.comboBoxSyncMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSyncMode.Location = new System.Drawing.Point(90, 6);
            this.comboBoxSyncMode.Name = "comboBoxSyncMode";
            this.comboBoxSyncMode.Size = new System.Drawing.Size(160, 21);
            // 
            // labelMappingMode
            // 
            this.labelMappingMode.AutoSize = true;
            this.labelMappingMode.Location = new System.Drawing.Point(6, 37);
            this.labelMappingMode.Name = "labelMappingMode";
            this.labelMappingMode.Size = new System.Drawing.Size(80, 13);
            this.labelMappingMode.Text = "Mapping Mode";
            // 
            // comboBoxMappingMode
            // 
            this.comboBoxMappingMode.Items.AddRange(new object[] {
            "Raw 1 Universe",
            "Raw 2 Universes",
            "RGB 1 Universe",
            "RGB 2 Universes",
            "Full"});
            this.comboBoxMappingMode.SelectedIndex = 0;
            this.comboBoxMappingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMappingMode.Location = new System.Drawing.Point(90, 33);
            this.comboBoxMappingMode.Name = "comboBoxMappingMode";
            this.comboBoxMappingMode.Size = new System.Drawing.Size(160, 21);
            // 
            // labelAltPriority
            // 
            this.labelAltPriority.AutoSize = true;
            this.labelAltPriority.Location = new System.Drawing.Point(6, 66);
            this.labelAltPriority.Name = "labelAltPriority";
            this.labelAltPriority.Size = new System.Drawing.Size(80, 13);
            this.labelAltPriority.Text = "Alt Priority";
            // 
            // maskedTextBoxAltPriority
            // 
            this.maskedTextBoxAltPriority.Location = new System.Drawing.Point(90, 63);
            this.maskedTextBoxAltPriority.Name = "maskedTextBoxAltPriority";
            this.maskedTextBoxAltPriority.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxAltPriority.Text = "100";
            // 
            // customSilderUpdateRate
            // 
            this.customSilderUpdateRate.DisplayFormat = "F0";
            this.customSilderUpdateRate.DisplayMaximum = 40D;
            this.customSilderUpdateRate.DisplayMinimum = 8D;
            this.customSilderUpdateRate.DisplayName = "Output Rate";
            this.customSilderUpdateRate.DisplayValue = 40D;
            this.customSilderUpdateRate.Maximum = 40;
            this.customSilderUpdateRate.Minimum = 8;
            this.customSilderUpdateRate.Unit = "fps";
            this.customSilderUpdateRate.Location = new System.Drawing.Point(270, 6);
            this.customSilderUpdateRate.Name = "customSilderUpdateRate";
            this.customSilderUpdateRate.Size = new System.Drawing.Size(294, 28);
            // 
            // customSilderMasterLevel
            // 
            this.customSilderMasterLevel.DisplayFormat = "F0";
            this.customSilderMasterLevel.DisplayMaximum = 255D;
            this.customSilderMasterLevel.DisplayMinimum = 0D;
            this.customSilderMasterLevel.DisplayName = "Master Level";
            this.customSilderMasterLevel.DisplayValue = 255D;
            this.customSilderMasterLevel.Maximum = 255;
            this.customSilderMasterLevel.Minimum = 0;
            this.customSilderMasterLevel.Unit = "";
            this.customSilderMasterLevel.Location = new System.Drawing.Point(270, 36);
            this.customSilderMasterLevel.Name = "customSilderMasterLevel";
            this.customSilderMasterLevel.Size = new System.Drawing.Size(294, 28);
            // 
            // customSilderMasterLevelAlt
            // 
            this.customSilderMasterLevelAlt.DisplayFormat = "F0";
            this.customSilderMasterLevelAlt.DisplayMaximum = 255D;
            this.customSilderMasterLevelAlt.DisplayMinimum = 0D;
            this.customSilderMasterLevelAlt.DisplayName = "Alt Master Level";
            this.customSilderMasterLevelAlt.DisplayValue = 255D;
            this.customSilderMasterLevelAlt.Maximum = 255;
            this.customSilderMasterLevelAlt.Minimum = 0;
            this.customSilderMasterLevelAlt.Unit = "";
            this.customSilderMasterLevelAlt.Location = new System.Drawing.Point(270, 66);
            this.customSilderMasterLevelAlt.Name = "customSilderMasterLevelAlt";
            this.customSilderMasterLevelAlt.Size = new System.Drawing.Size(294, 28);
            // 
            // groupBoxUniverse
            // 
            this.groupBoxUniverse.Controls.Add(this.labelArtNet3);
            this.groupBoxUniverse.Controls.Add(this.labelSACN);
            this.groupBoxUniverse.Controls.Add(this.labelArtNet32);
            this.groupBoxUniverse.Controls.Add(this.labelSACN2);
            this.groupBoxUniverse.Controls.Add(this.universeInput1);
            this.groupBoxUniverse.Controls.Add(this.universeInput2);
            this.groupBoxUniverse.Controls.Add(this.universeInput3);
            this.groupBoxUniverse.Controls.Add(this.universeInput4);
            this.groupBoxUniverse.Controls.Add(this.universeInput5);
            this.groupBoxUniverse.Controls.Add(this.universeInput6);
            this.groupBoxUniverse.Controls.Add(this.universeInput7);
            this.groupBoxUniverse.Controls.Add(this.universeInput8);
            this.groupBoxUniverse.Controls.Add(this.universeInput9);
            this.groupBoxUniverse.Controls.Add(this.universeInput10);
            this.groupBoxUniverse.Controls.Add(this.universeInput11);
            this.groupBoxUniverse.Controls.Add(this.universeInput12);
            this.groupBoxUniverse.Controls.Add(this.universeInput13);
            this.groupBoxUniverse.Controls.Add(this.universeInput14);
            this.groupBoxUniverse.Controls.Add(this.universeInput15);
            this.groupBoxUniverse.Controls.Add(this.universeInput16);
            this.groupBoxUniverse.Location = new System.Drawing.Point(6, 100);
            this.groupBoxUniverse.Name = "groupBoxUniverse";
            this.groupBoxUniverse.Size = new System.Drawing.Size(560, 250);
            this.groupBoxUniverse.Text = "Universes";
            // 
            // labelArtNet3
            // 
            this.labelArtNet3.AutoSize = true;
            this.labelArtNet3.Location = new System.Drawing.Point(8, 16);
            this.labelArtNet3.Name = "labelArtNet3";
            this.labelArtNet3.Size = new System.Drawing.Size(70, 13);
            this.labelArtNet3.Text = "Art-Net";
            // 
            // labelSACN
            // 
            this.labelSACN.AutoSize = true;
            this.labelSACN.Location = new System.Drawing.Point(80, 16);
            this.labelSACN.Name = "labelSACN";
            this.labelSACN.Size = new System.Drawing.Size(70, 13);
            this.labelSACN.Text = "sACN";
            // 
            // labelArtNet32
            // 
            this.labelArtNet32.AutoSize = true;
            this.labelArtNet32.Location = new System.Drawing.Point(280, 16);
            this.labelArtNet32.Name = "labelArtNet32";
            this.labelArtNet32.Size = new System.Drawing.Size(70, 13);
            this.labelArtNet32.Text = "Art-Net";
            // 
            // labelSACN2
            // 
            this.labelSACN2.AutoSize = true;
            this.labelSACN2.Location = new System.Drawing.Point(352, 16);
            this.labelSACN2.Name = "labelSACN2";
            this.labelSACN2.Size = new System.Drawing.Size(70, 13);
            this.labelSACN2.Text = "sACN";
            // 
            // universeInput1
            // 
            this.universeInput1.Location = new System.Drawing.Point(8, 34);
            this.universeInput1.Name = "universeInput1";
            this.universeInput1.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput2
            // 
            this.universeInput2.Location = new System.Drawing.Point(8, 60);
            this.universeInput2.Name = "universeInput2";
            this.universeInput2.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput3
            // 
            this.universeInput3.Location = new System.Drawing.Point(8, 86);
            this.universeInput3.Name = "universeInput3";
            this.universeInput3.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput4
            // 
            this.universeInput4.Location = new System.Drawing.Point(8, 112);
            this.universeInput4.Name = "universeInput4";
            this.universeInput4.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput5
            // 
            this.universeInput5.Location = new System.Drawing.Point(8, 138);
            this.universeInput5.Name = "universeInput5";
            this.universeInput5.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput6
            // 
            this.universeInput6.Location = new System.Drawing.Point(8, 164);
            this.universeInput6.Name = "universeInput6";
            this.universeInput6.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput7
            // 
            this.universeInput7.Location = new System.Drawing.Point(8, 190);
            this.universeInput7.Name = "universeInput7";
            this.universeInput7.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput8
            // 
            this.universeInput8.Location = new System.Drawing.Point(8, 216);
            this.universeInput8.Name = "universeInput8";
            this.universeInput8.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput9
            // 
            this.universeInput9.Location = new System.Drawing.Point(280, 34);
            this.universeInput9.Name = "universeInput9";
            this.universeInput9.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput10
            // 
            this.universeInput10.Location = new System.Drawing.Point(280, 60);
            this.universeInput10.Name = "universeInput10";
            this.universeInput10.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput11
            // 
            this.universeInput11.Location = new System.Drawing.Point(280, 86);
            this.universeInput11.Name = "universeInput11";
            this.universeInput11.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput12
            // 
            this.universeInput12.Location = new System.Drawing.Point(280, 112);
            this.universeInput12.Name = "universeInput12";
            this.universeInput12.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput13
            // 
            this.universeInput13.Location = new System.Drawing.Point(280, 138);
            this.universeInput13.Name = "universeInput13";
            this.universeInput13.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput14
            // 
            this.universeInput14.Location = new System.Drawing.Point(280, 164);
            this.universeInput14.Name = "universeInput14";
            this.universeInput14.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput15
            // 
            this.universeInput15.Location = new System.Drawing.Point(280, 190);
            this.universeInput15.Name = "universeInput15";
            this.universeInput15.Size = new System.Drawing.Size(141, 22);
            // 
            // universeInput16
            // 
            this.universeInput16.Location = new System.Drawing.Point(280, 216);
            this.universeInput16.Name = "universeInput16";
            this.universeInput16.Size = new System.Drawing.Size(141, 22);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(6, 360);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(90, 23);
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // tabPageLeDMXPort1
            // 
            this.tabPageLeDMXPort1.Controls.Add(this.leDMXPortConfiguration1);
            this.tabPageLeDMXPort1.Name = "tabPageLeDMXPort1";
            this.tabPageLeDMXPort1.UseVisualStyleBackColor = true;
            this.tabPageLeDMXPort1.Text = "Pixel Port 1";
            // 
            // leDMXPortConfiguration1
            // 
            this.leDMXPortConfiguration1.Location = new System.Drawing.Point(0, 0);
            this.leDMXPortConfiguration1.Name = "leDMXPortConfiguration1";
            this.leDMXPortConfiguration1.Size = new System.Drawing.Size(572, 329);
            // 
            // tabPageLeDMXPort2
            // 
            this.tabPageLeDMXPort2.Controls.Add(this.leDMXPortConfiguration2);
            this.tabPageLeDMXPort2.Name = "tabPageLeDMXPort2";
            this.tabPageLeDMXPort2.UseVisualStyleBackColor = true;
            this.tabPageLeDMXPort2.Text = "Pixel Port 2";
            // 
            // leDMXPortConfiguration2
            // 
            this.leDMXPortConfiguration2.Location = new System.Drawing.Point(0, 0);
            this.leDMXPortConfiguration2.Name = "leDMXPortConfiguration2";
            this.leDMXPortConfiguration2.Size = new System.Drawing.Size(572, 329);
            // 
            // tabPageLeDMXPort3
            // 
            this.tabPageLeDMXPort3.Controls.Add(this.leDMXPortConfiguration3);
            this.tabPageLeDMXPort3.Name = "tabPageLeDMXPort3";
            this.tabPageLeDMXPort3.UseVisualStyleBackColor = true;
            this.tabPageLeDMXPort3.Text = "Pixel Port 3";
            // 
            // leDMXPortConfiguration3
            // 
            this.leDMXPortConfiguration3.Location = new System.Drawing.Point(0, 0);
            this.leDMXPortConfiguration3.Name = "leDMXPortConfiguration3";
            this.leDMXPortConfiguration3.Size = new System.Drawing.Size(572, 329);
            // 
            // tabPageLeDMXPort4
            // 
            this.tabPageLeDMXPort4.Controls.Add(this.leDMXPortConfiguration4);
            this.tabPageLeDMXPort4.Name = "tabPageLeDMXPort4";
            this.tabPageLeDMXPort4.UseVisualStyleBackColor = true;
            this.tabPageLeDMXPort4.Text = "Pixel Port 4";
            // 
            // leDMXPortConfiguration4
            // 
            this.leDMXPortConfiguration4.Location = new System.Drawing.Point(0, 0);
            this.leDMXPortConfiguration4.Name = "leDMXPortConfiguration4";
            this.leDMXPortConfiguration4.Size = new System.Drawing.Size(572, 329);
            // 
            // tabPageRecorder
            // 
            this.tabPageRecorder.Controls.Add(this.groupBoxRecorderSettings);
            this.tabPageRecorder.Controls.Add(this.groupBoxShowSettings);
            this.tabPageRecorder.Controls.Add(this.groupBoxShowTriggering);
            this.tabPageRecorder.Controls.Add(this.groupBoxTFTP);
            this.tabPageRecorder.Controls.Add(this.buttonUpdateRP);
            this.tabPageRecorder.Controls.Add(this.groupBoxTime);
            this.tabPageRecorder.AutoScroll = true;
            this.tabPageRecorder.Name = "tabPageRecorder";
            this.tabPageRecorder.UseVisualStyleBackColor = true;
            this.tabPageRecorder.Text = "Recorder";
            // 
            // groupBoxRecorderSettings
            // 
            this.groupBoxRecorderSettings.Controls.Add(this.checkBoxRecorderEnable);
            this.groupBoxRecorderSettings.Controls.Add(this.checkBoxRecordMonitor);
            this.groupBoxRecorderSettings.Controls.Add(this.checkBoxRecordTriggerUniverseChannel);
            this.groupBoxRecorderSettings.Controls.Add(this.labelRecordTriggerUniverse);
            this.groupBoxRecorderSettings.Controls.Add(this.universeInputTriggerUniverse);
            this.groupBoxRecorderSettings.Controls.Add(this.labelRecordTriggerChannel);
            this.groupBoxRecorderSettings.Controls.Add(this.maskedTextBoxTriggerChannel);
            this.groupBoxRecorderSettings.Controls.Add(this.checkBoxMulticastOutput);
            this.groupBoxRecorderSettings.Location = new System.Drawing.Point(4, 2);
            this.groupBoxRecorderSettings.Name = "groupBoxRecorderSettings";
            this.groupBoxRecorderSettings.Size = new System.Drawing.Size(282, 150);
            this.groupBoxRecorderSettings.Text = "Recorder Settings";
            // 
            // checkBoxRecorderEnable
            // 
            this.checkBoxRecorderEnable.Location = new System.Drawing.Point(8, 16);
            this.checkBoxRecorderEnable.Name = "checkBoxRecorderEnable";
            this.checkBoxRecorderEnable.Size = new System.Drawing.Size(260, 17);
            this.checkBoxRecorderEnable.Text = "Recorder Enable";
            // 
            // checkBoxRecordMonitor
            // 
            this.checkBoxRecordMonitor.Location = new System.Drawing.Point(8, 36);
            this.checkBoxRecordMonitor.Name = "checkBoxRecordMonitor";
            this.checkBoxRecordMonitor.Size = new System.Drawing.Size(260, 17);
            this.checkBoxRecordMonitor.Text = "Record Monitor";
            // 
            // checkBoxRecordTriggerUniverseChannel
            // 
            this.checkBoxRecordTriggerUniverseChannel.Location = new System.Drawing.Point(8, 56);
            this.checkBoxRecordTriggerUniverseChannel.Name = "checkBoxRecordTriggerUniverseChannel";
            this.checkBoxRecordTriggerUniverseChannel.Size = new System.Drawing.Size(260, 17);
            this.checkBoxRecordTriggerUniverseChannel.Text = "Record Trigger Universe/Channel";
            // 
            // labelRecordTriggerUniverse
            // 
            this.labelRecordTriggerUniverse.AutoSize = true;
            this.labelRecordTriggerUniverse.Location = new System.Drawing.Point(8, 80);
            this.labelRecordTriggerUniverse.Name = "labelRecordTriggerUniverse";
            this.labelRecordTriggerUniverse.Size = new System.Drawing.Size(70, 13);
            this.labelRecordTriggerUniverse.Text = "Universe";
            // 
            // universeInputTriggerUniverse
            // 
            this.universeInputTriggerUniverse.Location = new System.Drawing.Point(84, 76);
            this.universeInputTriggerUniverse.Name = "universeInputTriggerUniverse";
            this.universeInputTriggerUniverse.Size = new System.Drawing.Size(141, 22);
            // 
            // labelRecordTriggerChannel
            // 
            this.labelRecordTriggerChannel.AutoSize = true;
            this.labelRecordTriggerChannel.Location = new System.Drawing.Point(8, 104);
            this.labelRecordTriggerChannel.Name = "labelRecordTriggerChannel";
            this.labelRecordTriggerChannel.Size = new System.Drawing.Size(70, 13);
            this.labelRecordTriggerChannel.Text = "Channel";
            // 
            // maskedTextBoxTriggerChannel
            // 
            this.maskedTextBoxTriggerChannel.Location = new System.Drawing.Point(84, 101);
            this.maskedTextBoxTriggerChannel.Name = "maskedTextBoxTriggerChannel";
            this.maskedTextBoxTriggerChannel.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxTriggerChannel.Text = "1";
            // 
            // checkBoxMulticastOutput
            // 
            this.checkBoxMulticastOutput.Location = new System.Drawing.Point(8, 126);
            this.checkBoxMulticastOutput.Name = "checkBoxMulticastOutput";
            this.checkBoxMulticastOutput.Size = new System.Drawing.Size(260, 17);
            this.checkBoxMulticastOutput.Text = "Multicast Output";
            // 
            // groupBoxShowSettings
            // 
            this.groupBoxShowSettings.Controls.Add(this.checkBoxPlaybackEnable);
            this.groupBoxShowSettings.Controls.Add(this.checkBoxPlaybackMerge);
            this.groupBoxShowSettings.Controls.Add(this.checkBoxHoldLastScene);
            this.groupBoxShowSettings.Controls.Add(this.checkBoxLastShowRecall);
            this.groupBoxShowSettings.Controls.Add(this.checkBoxBlackoutShowAfterStop);
            this.groupBoxShowSettings.Controls.Add(this.checkBoxShowComplete);
            this.groupBoxShowSettings.Controls.Add(this.checkBoxSkipScript);
            this.groupBoxShowSettings.Controls.Add(this.checkBoxPlaybackUniverseMasterLevel);
            this.groupBoxShowSettings.Controls.Add(this.labelMasterLevelChannel);
            this.groupBoxShowSettings.Controls.Add(this.maskedTextBoxMasterLevelChannel);
            this.groupBoxShowSettings.Controls.Add(this.labelPlaybackGroup);
            this.groupBoxShowSettings.Controls.Add(this.maskedTextBoxPlaybackGroup);
            this.groupBoxShowSettings.Location = new System.Drawing.Point(290, 2);
            this.groupBoxShowSettings.Name = "groupBoxShowSettings";
            this.groupBoxShowSettings.Size = new System.Drawing.Size(282, 206);
            this.groupBoxShowSettings.Text = "Show Settings";
            // 
            // checkBoxPlaybackEnable
            // 
            this.checkBoxPlaybackEnable.Location = new System.Drawing.Point(8, 16);
            this.checkBoxPlaybackEnable.Name = "checkBoxPlaybackEnable";
            this.checkBoxPlaybackEnable.Size = new System.Drawing.Size(260, 17);
            this.checkBoxPlaybackEnable.Text = "Playback Enable";
            // 
            // checkBoxPlaybackMerge
            // 
            this.checkBoxPlaybackMerge.Location = new System.Drawing.Point(8, 36);
            this.checkBoxPlaybackMerge.Name = "checkBoxPlaybackMerge";
            this.checkBoxPlaybackMerge.Size = new System.Drawing.Size(260, 17);
            this.checkBoxPlaybackMerge.Text = "Playback Merge";
            // 
            // checkBoxHoldLastScene
            // 
            this.checkBoxHoldLastScene.Location = new System.Drawing.Point(8, 56);
            this.checkBoxHoldLastScene.Name = "checkBoxHoldLastScene";
            this.checkBoxHoldLastScene.Size = new System.Drawing.Size(260, 17);
            this.checkBoxHoldLastScene.Text = "Hold Last Scene";
            // 
            // checkBoxLastShowRecall
            // 
            this.checkBoxLastShowRecall.Location = new System.Drawing.Point(8, 76);
            this.checkBoxLastShowRecall.Name = "checkBoxLastShowRecall";
            this.checkBoxLastShowRecall.Size = new System.Drawing.Size(260, 17);
            this.checkBoxLastShowRecall.Text = "Last Show Recall";
            // 
            // checkBoxBlackoutShowAfterStop
            // 
            this.checkBoxBlackoutShowAfterStop.Location = new System.Drawing.Point(8, 96);
            this.checkBoxBlackoutShowAfterStop.Name = "checkBoxBlackoutShowAfterStop";
            this.checkBoxBlackoutShowAfterStop.Size = new System.Drawing.Size(260, 17);
            this.checkBoxBlackoutShowAfterStop.Text = "Blackout After Stop";
            // 
            // checkBoxShowComplete
            // 
            this.checkBoxShowComplete.Location = new System.Drawing.Point(8, 116);
            this.checkBoxShowComplete.Name = "checkBoxShowComplete";
            this.checkBoxShowComplete.Size = new System.Drawing.Size(260, 17);
            this.checkBoxShowComplete.Text = "Show Complete";
            // 
            // checkBoxSkipScript
            // 
            this.checkBoxSkipScript.Location = new System.Drawing.Point(8, 136);
            this.checkBoxSkipScript.Name = "checkBoxSkipScript";
            this.checkBoxSkipScript.Size = new System.Drawing.Size(260, 17);
            this.checkBoxSkipScript.Text = "Skip Script";
            // 
            // checkBoxPlaybackUniverseMasterLevel
            // 
            this.checkBoxPlaybackUniverseMasterLevel.Location = new System.Drawing.Point(8, 158);
            this.checkBoxPlaybackUniverseMasterLevel.Name = "checkBoxPlaybackUniverseMasterLevel";
            this.checkBoxPlaybackUniverseMasterLevel.Size = new System.Drawing.Size(150, 17);
            this.checkBoxPlaybackUniverseMasterLevel.Text = "Universe Master Level";
            // 
            // labelMasterLevelChannel
            // 
            this.labelMasterLevelChannel.AutoSize = true;
            this.labelMasterLevelChannel.Location = new System.Drawing.Point(160, 160);
            this.labelMasterLevelChannel.Name = "labelMasterLevelChannel";
            this.labelMasterLevelChannel.Size = new System.Drawing.Size(50, 13);
            this.labelMasterLevelChannel.Text = "Channel";
            // 
            // maskedTextBoxMasterLevelChannel
            // 
            this.maskedTextBoxMasterLevelChannel.Location = new System.Drawing.Point(214, 157);
            this.maskedTextBoxMasterLevelChannel.Name = "maskedTextBoxMasterLevelChannel";
            this.maskedTextBoxMasterLevelChannel.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxMasterLevelChannel.Text = "1";
            // 
            // labelPlaybackGroup
            // 
            this.labelPlaybackGroup.AutoSize = true;
            this.labelPlaybackGroup.Location = new System.Drawing.Point(8, 182);
            this.labelPlaybackGroup.Name = "labelPlaybackGroup";
            this.labelPlaybackGroup.Size = new System.Drawing.Size(100, 13);
            this.labelPlaybackGroup.Text = "Playback Group";
            // 
            // maskedTextBoxPlaybackGroup
            // 
            this.maskedTextBoxPlaybackGroup.Location = new System.Drawing.Point(110, 179);
            this.maskedTextBoxPlaybackGroup.Name = "maskedTextBoxPlaybackGroup";
            this.maskedTextBoxPlaybackGroup.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBoxPlaybackGroup.Text = "0";
            // 
            // groupBoxShowTriggering
            // 
            this.groupBoxShowTriggering.Controls.Add(this.checkBoxPlaybackExternalTrigger);
            this.groupBoxShowTriggering.Controls.Add(this.checkBoxExternalTriggerBroadcast);
            this.groupBoxShowTriggering.Controls.Add(this.checkBoxSYVALORControlExternalTrigger);
            this.groupBoxShowTriggering.Controls.Add(this.checkBoxTriggerUpDown);
            this.groupBoxShowTriggering.Controls.Add(this.checkBoxPlaybackTriggerUniverse);
            this.groupBoxShowTriggering.Controls.Add(this.labelPlaybackTriggerUniverse);
            this.groupBoxShowTriggering.Controls.Add(this.universeInputPlaybackTriggerUniverse);
            this.groupBoxShowTriggering.Location = new System.Drawing.Point(4, 154);
            this.groupBoxShowTriggering.Name = "groupBoxShowTriggering";
            this.groupBoxShowTriggering.Size = new System.Drawing.Size(282, 140);
            this.groupBoxShowTriggering.Text = "Show Triggering";
            // 
            // checkBoxPlaybackExternalTrigger
            // 
            this.checkBoxPlaybackExternalTrigger.Location = new System.Drawing.Point(8, 16);
            this.checkBoxPlaybackExternalTrigger.Name = "checkBoxPlaybackExternalTrigger";
            this.checkBoxPlaybackExternalTrigger.Size = new System.Drawing.Size(260, 17);
            this.checkBoxPlaybackExternalTrigger.Text = "External Trigger";
            this.checkBoxPlaybackExternalTrigger.CheckedChanged += new System.EventHandler(this.checkBoxPlaybackExternalTrigger_CheckedChanged);
            // 
            // checkBoxExternalTriggerBroadcast
            // 
            this.checkBoxExternalTriggerBroadcast.Location = new System.Drawing.Point(8, 36);
            this.checkBoxExternalTriggerBroadcast.Name = "checkBoxExternalTriggerBroadcast";
            this.checkBoxExternalTriggerBroadcast.Size = new System.Drawing.Size(260, 17);
            this.checkBoxExternalTriggerBroadcast.Text = "External Trigger Broadcast";
            // 
            // checkBoxSYVALORControlExternalTrigger
            // 
            this.checkBoxSYVALORControlExternalTrigger.Location = new System.Drawing.Point(8, 56);
            this.checkBoxSYVALORControlExternalTrigger.Name = "checkBoxSYVALORControlExternalTrigger";
            this.checkBoxSYVALORControlExternalTrigger.Size = new System.Drawing.Size(260, 17);
            this.checkBoxSYVALORControlExternalTrigger.Text = "syvaLor Control External Trigger";
            this.checkBoxSYVALORControlExternalTrigger.CheckedChanged += new System.EventHandler(this.checkBoxSYVALORControlExternalTrigger_CheckedChanged);
            // 
            // checkBoxTriggerUpDown
            // 
            this.checkBoxTriggerUpDown.Location = new System.Drawing.Point(8, 76);
            this.checkBoxTriggerUpDown.Name = "checkBoxTriggerUpDown";
            this.checkBoxTriggerUpDown.Size = new System.Drawing.Size(260, 17);
            this.checkBoxTriggerUpDown.Text = "Trigger Up/Down";
            // 
            // checkBoxPlaybackTriggerUniverse
            // 
            this.checkBoxPlaybackTriggerUniverse.Location = new System.Drawing.Point(8, 96);
            this.checkBoxPlaybackTriggerUniverse.Name = "checkBoxPlaybackTriggerUniverse";
            this.checkBoxPlaybackTriggerUniverse.Size = new System.Drawing.Size(130, 17);
            this.checkBoxPlaybackTriggerUniverse.Text = "Playback Trigger";
            this.checkBoxPlaybackTriggerUniverse.CheckedChanged += new System.EventHandler(this.checkBoxPlaybackTriggerUniverse_CheckedChanged);
            // 
            // labelPlaybackTriggerUniverse
            // 
            this.labelPlaybackTriggerUniverse.AutoSize = true;
            this.labelPlaybackTriggerUniverse.Location = new System.Drawing.Point(8, 118);
            this.labelPlaybackTriggerUniverse.Name = "labelPlaybackTriggerUniverse";
            this.labelPlaybackTriggerUniverse.Size = new System.Drawing.Size(120, 13);
            this.labelPlaybackTriggerUniverse.Text = "Trigger Universe";
            // 
            // universeInputPlaybackTriggerUniverse
            // 
            this.universeInputPlaybackTriggerUniverse.Location = new System.Drawing.Point(136, 94);
            this.universeInputPlaybackTriggerUniverse.Name = "universeInputPlaybackTriggerUniverse";
            this.universeInputPlaybackTriggerUniverse.Size = new System.Drawing.Size(141, 22);
            // 
            // groupBoxTFTP
            // 
            this.groupBoxTFTP.Controls.Add(this.labelTFTPClientIP);
            this.groupBoxTFTP.Controls.Add(this.textBoxTFTPClientAddress);
            this.groupBoxTFTP.Controls.Add(this.checkBoxTFTPReadAccess);
            this.groupBoxTFTP.Controls.Add(this.checkBoxTFTPWriteAccess);
            this.groupBoxTFTP.Location = new System.Drawing.Point(4, 296);
            this.groupBoxTFTP.Name = "groupBoxTFTP";
            this.groupBoxTFTP.Size = new System.Drawing.Size(282, 70);
            this.groupBoxTFTP.Text = "TFTP";
            // 
            // labelTFTPClientIP
            // 
            this.labelTFTPClientIP.AutoSize = true;
            this.labelTFTPClientIP.Location = new System.Drawing.Point(8, 20);
            this.labelTFTPClientIP.Name = "labelTFTPClientIP";
            this.labelTFTPClientIP.Size = new System.Drawing.Size(90, 13);
            this.labelTFTPClientIP.Text = "TFTP Client IP";
            // 
            // textBoxTFTPClientAddress
            // 
            this.textBoxTFTPClientAddress.Location = new System.Drawing.Point(100, 17);
            this.textBoxTFTPClientAddress.Name = "textBoxTFTPClientAddress";
            this.textBoxTFTPClientAddress.Size = new System.Drawing.Size(120, 20);
            this.textBoxTFTPClientAddress.Text = "0.0.0.0";
            // 
            // checkBoxTFTPReadAccess
            // 
            this.checkBoxTFTPReadAccess.Location = new System.Drawing.Point(8, 44);
            this.checkBoxTFTPReadAccess.Name = "checkBoxTFTPReadAccess";
            this.checkBoxTFTPReadAccess.Size = new System.Drawing.Size(90, 17);
            this.checkBoxTFTPReadAccess.Text = "Read Access";
            // 
            // checkBoxTFTPWriteAccess
            // 
            this.checkBoxTFTPWriteAccess.Location = new System.Drawing.Point(100, 44);
            this.checkBoxTFTPWriteAccess.Name = "checkBoxTFTPWriteAccess";
            this.checkBoxTFTPWriteAccess.Size = new System.Drawing.Size(100, 17);
            this.checkBoxTFTPWriteAccess.Text = "Write Access";
            // 
            // buttonUpdateRP
            // 
            this.buttonUpdateRP.Location = new System.Drawing.Point(4, 372);
            this.buttonUpdateRP.Name = "buttonUpdateRP";
            this.buttonUpdateRP.Size = new System.Drawing.Size(100, 23);
            this.buttonUpdateRP.Text = "Update";
            this.buttonUpdateRP.Click += new System.EventHandler(this.buttonUpdateRP_Click);
            // 
            // groupBoxTime
            // 
            this.groupBoxTime.Controls.Add(this.labelTimeZone);
            this.groupBoxTime.Controls.Add(this.comboBoxTimeZone);
            this.groupBoxTime.Controls.Add(this.labelNTPServerIP);
            this.groupBoxTime.Controls.Add(this.textBoxNTPServerIP);
            this.groupBoxTime.Controls.Add(this.labelNTPPollInterval);
            this.groupBoxTime.Controls.Add(this.maskedTextBoxNTPPollInterval);
            this.groupBoxTime.Controls.Add(this.labelNTPPollIntervalHours);
            this.groupBoxTime.Controls.Add(this.checkBoxUSDate);
            this.groupBoxTime.Controls.Add(this.checkBoxCRONWait);
            this.groupBoxTime.Controls.Add(this.groupBoxDST);
            this.groupBoxTime.Location = new System.Drawing.Point(290, 210);
            this.groupBoxTime.Name = "groupBoxTime";
            this.groupBoxTime.Size = new System.Drawing.Size(282, 300);
            this.groupBoxTime.Text = "Time";
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.AutoSize = true;
            this.labelTimeZone.Location = new System.Drawing.Point(8, 20);
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Size = new System.Drawing.Size(80, 13);
            this.labelTimeZone.Text = "Time Zone";
            // 
            // comboBoxTimeZone
            // 
            this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeZone.Location = new System.Drawing.Point(90, 17);
            this.comboBoxTimeZone.Name = "comboBoxTimeZone";
            this.comboBoxTimeZone.Size = new System.Drawing.Size(180, 21);
            // 
            // labelNTPServerIP
            // 
            this.labelNTPServerIP.AutoSize = true;
            this.labelNTPServerIP.Location = new System.Drawing.Point(8, 46);
            this.labelNTPServerIP.Name = "labelNTPServerIP";
            this.labelNTPServerIP.Size = new System.Drawing.Size(80, 13);
            this.labelNTPServerIP.Text = "NTP Server";
            // 
            // textBoxNTPServerIP
            // 
            this.textBoxNTPServerIP.Location = new System.Drawing.Point(90, 43);
            this.textBoxNTPServerIP.Name = "textBoxNTPServerIP";
            this.textBoxNTPServerIP.Size = new System.Drawing.Size(120, 20);
            this.textBoxNTPServerIP.Text = "0.0.0.0";
            // 
            // labelNTPPollInterval
            // 
            this.labelNTPPollInterval.AutoSize = true;
            this.labelNTPPollInterval.Location = new System.Drawing.Point(8, 70);
            this.labelNTPPollInterval.Name = "labelNTPPollInterval";
            this.labelNTPPollInterval.Size = new System.Drawing.Size(80, 13);
            this.labelNTPPollInterval.Text = "Poll Interval";
            // 
            // maskedTextBoxNTPPollInterval
            // 
            this.maskedTextBoxNTPPollInterval.Location = new System.Drawing.Point(90, 67);
            this.maskedTextBoxNTPPollInterval.Name = "maskedTextBoxNTPPollInterval";
            this.maskedTextBoxNTPPollInterval.Size = new System.Drawing.Size(40, 20);
            this.maskedTextBoxNTPPollInterval.Text = "24";
            // 
            // labelNTPPollIntervalHours
            // 
            this.labelNTPPollIntervalHours.AutoSize = true;
            this.labelNTPPollIntervalHours.Location = new System.Drawing.Point(134, 70);
            this.labelNTPPollIntervalHours.Name = "labelNTPPollIntervalHours";
            this.labelNTPPollIntervalHours.Size = new System.Drawing.Size(40, 13);
            this.labelNTPPollIntervalHours.Text = "hours";
            // 
            // checkBoxUSDate
            // 
            this.checkBoxUSDate.Location = new System.Drawing.Point(8, 92);
            this.checkBoxUSDate.Name = "checkBoxUSDate";
            this.checkBoxUSDate.Size = new System.Drawing.Size(120, 17);
            this.checkBoxUSDate.Text = "US Date";
            // 
            // checkBoxCRONWait
            // 
            this.checkBoxCRONWait.Location = new System.Drawing.Point(140, 92);
            this.checkBoxCRONWait.Name = "checkBoxCRONWait";
            this.checkBoxCRONWait.Size = new System.Drawing.Size(120, 17);
            this.checkBoxCRONWait.Text = "CRON Wait";
            // 
            // groupBoxDST
            // 
            this.groupBoxDST.Controls.Add(this.checkBoxDSTEnabled);
            this.groupBoxDST.Controls.Add(this.radioButtonDayOfMonth);
            this.groupBoxDST.Controls.Add(this.radioButtonSpecifiedDate);
            this.groupBoxDST.Controls.Add(this.tabControlDST);
            this.groupBoxDST.Location = new System.Drawing.Point(6, 114);
            this.groupBoxDST.Name = "groupBoxDST";
            this.groupBoxDST.Size = new System.Drawing.Size(270, 180);
            this.groupBoxDST.Text = "Daylight Saving Time";
            // 
            // checkBoxDSTEnabled
            // 
            this.checkBoxDSTEnabled.Location = new System.Drawing.Point(8, 16);
            this.checkBoxDSTEnabled.Name = "checkBoxDSTEnabled";
            this.checkBoxDSTEnabled.Size = new System.Drawing.Size(260, 17);
            this.checkBoxDSTEnabled.Text = "DST Enabled";
            // 
            // radioButtonDayOfMonth
            // 
            this.radioButtonDayOfMonth.Checked = true;
            this.radioButtonDayOfMonth.Location = new System.Drawing.Point(8, 36);
            this.radioButtonDayOfMonth.Name = "radioButtonDayOfMonth";
            this.radioButtonDayOfMonth.Size = new System.Drawing.Size(120, 20);
            this.radioButtonDayOfMonth.Text = "Day of Week";
            // 
            // radioButtonSpecifiedDate
            // 
            this.radioButtonSpecifiedDate.Location = new System.Drawing.Point(130, 36);
            this.radioButtonSpecifiedDate.Name = "radioButtonSpecifiedDate";
            this.radioButtonSpecifiedDate.Size = new System.Drawing.Size(130, 20);
            this.radioButtonSpecifiedDate.Text = "Specified Date";
            this.radioButtonSpecifiedDate.CheckedChanged += new System.EventHandler(this.radioButtonSpecifiedDate_CheckedChanged);
            // 
            // tabControlDST
            // 
            this.tabControlDST.Controls.Add(this.tabPageDSTBegin);
            this.tabControlDST.Controls.Add(this.tabPageDSTEnd);
            this.tabControlDST.Location = new System.Drawing.Point(6, 58);
            this.tabControlDST.Name = "tabControlDST";
            this.tabControlDST.Size = new System.Drawing.Size(258, 116);
            // 
            // tabPageDSTBegin
            // 
            this.tabPageDSTBegin.Controls.Add(this.labelDSTBeginMonth);
            this.tabPageDSTBegin.Controls.Add(this.comboBoxDSTBeginMonth);
            this.tabPageDSTBegin.Controls.Add(this.labelDSTBeginWeekNumber);
            this.tabPageDSTBegin.Controls.Add(this.comboBoxDSTBeginWeekDayNumber);
            this.tabPageDSTBegin.Controls.Add(this.labelDSTBeginWeekDay);
            this.tabPageDSTBegin.Controls.Add(this.comboBoxDSTBeginWeekDay);
            this.tabPageDSTBegin.Controls.Add(this.labelDSTBeginDay);
            this.tabPageDSTBegin.Controls.Add(this.maskedTextBoxDSTBeginDay);
            this.tabPageDSTBegin.Controls.Add(this.labelDSTBeginHour);
            this.tabPageDSTBegin.Controls.Add(this.maskedTextBoxDSTBeginHour);
            this.tabPageDSTBegin.Name = "tabPageDSTBegin";
            this.tabPageDSTBegin.UseVisualStyleBackColor = true;
            this.tabPageDSTBegin.Text = "Begin";
            // 
            // labelDSTBeginMonth
            // 
            this.labelDSTBeginMonth.AutoSize = true;
            this.labelDSTBeginMonth.Location = new System.Drawing.Point(2, 6);
            this.labelDSTBeginMonth.Name = "labelDSTBeginMonth";
            this.labelDSTBeginMonth.Size = new System.Drawing.Size(46, 13);
            this.labelDSTBeginMonth.Text = "Month";
            // 
            // comboBoxDSTBeginMonth
            // 
            this.comboBoxDSTBeginMonth.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.comboBoxDSTBeginMonth.SelectedIndex = 0;
            this.comboBoxDSTBeginMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDSTBeginMonth.Location = new System.Drawing.Point(50, 2);
            this.comboBoxDSTBeginMonth.Name = "comboBoxDSTBeginMonth";
            this.comboBoxDSTBeginMonth.Size = new System.Drawing.Size(90, 21);
            // 
            // labelDSTBeginWeekNumber
            // 
            this.labelDSTBeginWeekNumber.AutoSize = true;
            this.labelDSTBeginWeekNumber.Location = new System.Drawing.Point(146, 6);
            this.labelDSTBeginWeekNumber.Name = "labelDSTBeginWeekNumber";
            this.labelDSTBeginWeekNumber.Size = new System.Drawing.Size(36, 13);
            this.labelDSTBeginWeekNumber.Text = "Week";
            // 
            // comboBoxDSTBeginWeekDayNumber
            // 
            this.comboBoxDSTBeginWeekDayNumber.Items.AddRange(new object[] {
            "1st",
            "2nd",
            "3rd",
            "4th",
            "Last"});
            this.comboBoxDSTBeginWeekDayNumber.SelectedIndex = 0;
            this.comboBoxDSTBeginWeekDayNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDSTBeginWeekDayNumber.Location = new System.Drawing.Point(184, 2);
            this.comboBoxDSTBeginWeekDayNumber.Name = "comboBoxDSTBeginWeekDayNumber";
            this.comboBoxDSTBeginWeekDayNumber.Size = new System.Drawing.Size(60, 21);
            // 
            // labelDSTBeginWeekDay
            // 
            this.labelDSTBeginWeekDay.AutoSize = true;
            this.labelDSTBeginWeekDay.Location = new System.Drawing.Point(2, 32);
            this.labelDSTBeginWeekDay.Name = "labelDSTBeginWeekDay";
            this.labelDSTBeginWeekDay.Size = new System.Drawing.Size(46, 13);
            this.labelDSTBeginWeekDay.Text = "Day";
            // 
            // comboBoxDSTBeginWeekDay
            // 
            this.comboBoxDSTBeginWeekDay.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.comboBoxDSTBeginWeekDay.SelectedIndex = 0;
            this.comboBoxDSTBeginWeekDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDSTBeginWeekDay.Location = new System.Drawing.Point(50, 28);
            this.comboBoxDSTBeginWeekDay.Name = "comboBoxDSTBeginWeekDay";
            this.comboBoxDSTBeginWeekDay.Size = new System.Drawing.Size(90, 21);
            // 
            // labelDSTBeginDay
            // 
            this.labelDSTBeginDay.AutoSize = true;
            this.labelDSTBeginDay.Location = new System.Drawing.Point(146, 32);
            this.labelDSTBeginDay.Name = "labelDSTBeginDay";
            this.labelDSTBeginDay.Size = new System.Drawing.Size(36, 13);
            this.labelDSTBeginDay.Text = "Date";
            // 
            // maskedTextBoxDSTBeginDay
            // 
            this.maskedTextBoxDSTBeginDay.Visible = false;
            this.maskedTextBoxDSTBeginDay.Location = new System.Drawing.Point(184, 29);
            this.maskedTextBoxDSTBeginDay.Name = "maskedTextBoxDSTBeginDay";
            this.maskedTextBoxDSTBeginDay.Size = new System.Drawing.Size(30, 20);
            this.maskedTextBoxDSTBeginDay.Text = "1";
            // 
            // labelDSTBeginHour
            // 
            this.labelDSTBeginHour.AutoSize = true;
            this.labelDSTBeginHour.Location = new System.Drawing.Point(2, 58);
            this.labelDSTBeginHour.Name = "labelDSTBeginHour";
            this.labelDSTBeginHour.Size = new System.Drawing.Size(46, 13);
            this.labelDSTBeginHour.Text = "Hour";
            // 
            // maskedTextBoxDSTBeginHour
            // 
            this.maskedTextBoxDSTBeginHour.Location = new System.Drawing.Point(50, 55);
            this.maskedTextBoxDSTBeginHour.Name = "maskedTextBoxDSTBeginHour";
            this.maskedTextBoxDSTBeginHour.Size = new System.Drawing.Size(30, 20);
            this.maskedTextBoxDSTBeginHour.Text = "2";
            // 
            // tabPageDSTEnd
            // 
            this.tabPageDSTEnd.Controls.Add(this.labelDSTEndMonth);
            this.tabPageDSTEnd.Controls.Add(this.comboBoxDSTEndMonth);
            this.tabPageDSTEnd.Controls.Add(this.labelDSTEndWeekNumber);
            this.tabPageDSTEnd.Controls.Add(this.comboBoxDSTEndWeekDayNumber);
            this.tabPageDSTEnd.Controls.Add(this.labelDSTEndWeekDay);
            this.tabPageDSTEnd.Controls.Add(this.comboBoxDSTEndWeekDay);
            this.tabPageDSTEnd.Controls.Add(this.labelDSTEndDay);
            this.tabPageDSTEnd.Controls.Add(this.maskedTextBoxDSTEndDay);
            this.tabPageDSTEnd.Controls.Add(this.labelDSTEndHour);
            this.tabPageDSTEnd.Controls.Add(this.maskedTextBoxDSTEndHour);
            this.tabPageDSTEnd.Name = "tabPageDSTEnd";
            this.tabPageDSTEnd.UseVisualStyleBackColor = true;
            this.tabPageDSTEnd.Text = "End";
            // 
            // labelDSTEndMonth
            // 
            this.labelDSTEndMonth.AutoSize = true;
            this.labelDSTEndMonth.Location = new System.Drawing.Point(2, 6);
            this.labelDSTEndMonth.Name = "labelDSTEndMonth";
            this.labelDSTEndMonth.Size = new System.Drawing.Size(46, 13);
            this.labelDSTEndMonth.Text = "Month";
            // 
            // comboBoxDSTEndMonth
            // 
            this.comboBoxDSTEndMonth.Items.AddRange(new object[] {
            "January",
            "February",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.comboBoxDSTEndMonth.SelectedIndex = 0;
            this.comboBoxDSTEndMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDSTEndMonth.Location = new System.Drawing.Point(50, 2);
            this.comboBoxDSTEndMonth.Name = "comboBoxDSTEndMonth";
            this.comboBoxDSTEndMonth.Size = new System.Drawing.Size(90, 21);
            // 
            // labelDSTEndWeekNumber
            // 
            this.labelDSTEndWeekNumber.AutoSize = true;
            this.labelDSTEndWeekNumber.Location = new System.Drawing.Point(146, 6);
            this.labelDSTEndWeekNumber.Name = "labelDSTEndWeekNumber";
            this.labelDSTEndWeekNumber.Size = new System.Drawing.Size(36, 13);
            this.labelDSTEndWeekNumber.Text = "Week";
            // 
            // comboBoxDSTEndWeekDayNumber
            // 
            this.comboBoxDSTEndWeekDayNumber.Items.AddRange(new object[] {
            "1st",
            "2nd",
            "3rd",
            "4th",
            "Last"});
            this.comboBoxDSTEndWeekDayNumber.SelectedIndex = 0;
            this.comboBoxDSTEndWeekDayNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDSTEndWeekDayNumber.Location = new System.Drawing.Point(184, 2);
            this.comboBoxDSTEndWeekDayNumber.Name = "comboBoxDSTEndWeekDayNumber";
            this.comboBoxDSTEndWeekDayNumber.Size = new System.Drawing.Size(60, 21);
            // 
            // labelDSTEndWeekDay
            // 
            this.labelDSTEndWeekDay.AutoSize = true;
            this.labelDSTEndWeekDay.Location = new System.Drawing.Point(2, 32);
            this.labelDSTEndWeekDay.Name = "labelDSTEndWeekDay";
            this.labelDSTEndWeekDay.Size = new System.Drawing.Size(46, 13);
            this.labelDSTEndWeekDay.Text = "Day";
            // 
            // comboBoxDSTEndWeekDay
            // 
            this.comboBoxDSTEndWeekDay.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.comboBoxDSTEndWeekDay.SelectedIndex = 0;
            this.comboBoxDSTEndWeekDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDSTEndWeekDay.Location = new System.Drawing.Point(50, 28);
            this.comboBoxDSTEndWeekDay.Name = "comboBoxDSTEndWeekDay";
            this.comboBoxDSTEndWeekDay.Size = new System.Drawing.Size(90, 21);
            // 
            // labelDSTEndDay
            // 
            this.labelDSTEndDay.AutoSize = true;
            this.labelDSTEndDay.Location = new System.Drawing.Point(146, 32);
            this.labelDSTEndDay.Name = "labelDSTEndDay";
            this.labelDSTEndDay.Size = new System.Drawing.Size(36, 13);
            this.labelDSTEndDay.Text = "Date";
            // 
            // maskedTextBoxDSTEndDay
            // 
            this.maskedTextBoxDSTEndDay.Visible = false;
            this.maskedTextBoxDSTEndDay.Location = new System.Drawing.Point(184, 29);
            this.maskedTextBoxDSTEndDay.Name = "maskedTextBoxDSTEndDay";
            this.maskedTextBoxDSTEndDay.Size = new System.Drawing.Size(30, 20);
            this.maskedTextBoxDSTEndDay.Text = "1";
            // 
            // labelDSTEndHour
            // 
            this.labelDSTEndHour.AutoSize = true;
            this.labelDSTEndHour.Location = new System.Drawing.Point(2, 58);
            this.labelDSTEndHour.Name = "labelDSTEndHour";
            this.labelDSTEndHour.Size = new System.Drawing.Size(46, 13);
            this.labelDSTEndHour.Text = "Hour";
            // 
            // maskedTextBoxDSTEndHour
            // 
            this.maskedTextBoxDSTEndHour.Location = new System.Drawing.Point(50, 55);
            this.maskedTextBoxDSTEndHour.Name = "maskedTextBoxDSTEndHour";
            this.maskedTextBoxDSTEndHour.Size = new System.Drawing.Size(30, 20);
            this.maskedTextBoxDSTEndHour.Text = "2";
            // 
            // columnHeaderIPAddress
            // 
            this.columnHeaderIPAddress.Text = "IP Address";
            this.columnHeaderIPAddress.Width = 100;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 140;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "Time";
            this.columnHeaderTime.Width = 60;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 50;
            // 
            // columnHeaderSource
            // 
            this.columnHeaderSource.Text = "Source";
            this.columnHeaderSource.Width = 70;
            // 
            // columnHeaderArtNetMessage
            // 
            this.columnHeaderArtNetMessage.Text = "ArtNet Message";
            this.columnHeaderArtNetMessage.Width = 200;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveConfigurationToolStripMenuItem,
            this.loadConfigurationToolStripMenuItem1,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dMXDisplayToolStripMenuItem,
            this.diagnosticsLogToolStripMenuItem,
            this.recorderControlsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // advancedToolStripMenuItem
            // 
            this.advancedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.factoryResetToolStripMenuItem,
            this.settingsBroadcastToolStripMenuItem,
            this.autoDevicePollToolStripMenuItem,
            this.unicastPollToolStripMenuItem,
            this.showAllNetworkAdaptersToolStripMenuItem,
            this.alternateUDPPortToolStripMenuItem,
            this.artNetTimeToolStripMenuItem,
            this.deleteConfymlFileToolStripMenuItem});
            this.advancedToolStripMenuItem.Name = "advancedToolStripMenuItem";
            this.advancedToolStripMenuItem.Text = "&Advanced";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "A&bout";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // saveConfigurationToolStripMenuItem
            // 
            this.saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
            this.saveConfigurationToolStripMenuItem.Text = "Save Configuration";
            this.saveConfigurationToolStripMenuItem.Click += new System.EventHandler(this.saveConfigurationToolStripMenuItem_Click);
            // 
            // loadConfigurationToolStripMenuItem1
            // 
            this.loadConfigurationToolStripMenuItem1.Name = "loadConfigurationToolStripMenuItem1";
            this.loadConfigurationToolStripMenuItem1.Text = "Load Configuration";
            this.loadConfigurationToolStripMenuItem1.Click += new System.EventHandler(this.loadConfigurationToolStripMenuItem1_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // dMXDisplayToolStripMenuItem
            // 
            this.dMXDisplayToolStripMenuItem.Name = "dMXDisplayToolStripMenuItem";
            this.dMXDisplayToolStripMenuItem.Text = "DMX Display";
            this.dMXDisplayToolStripMenuItem.Click += new System.EventHandler(this.dMXDataDisplayToolStripMenuItem_Click);
            // 
            // diagnosticsLogToolStripMenuItem
            // 
            this.diagnosticsLogToolStripMenuItem.Name = "diagnosticsLogToolStripMenuItem";
            this.diagnosticsLogToolStripMenuItem.Text = "Diagnostics Log";
            this.diagnosticsLogToolStripMenuItem.Click += new System.EventHandler(this.diagnosticsLogToolStripMenuItem_Click_1);
            // 
            // recorderControlsToolStripMenuItem
            // 
            this.recorderControlsToolStripMenuItem.Name = "recorderControlsToolStripMenuItem";
            this.recorderControlsToolStripMenuItem.Text = "Recorder Controls";
            this.recorderControlsToolStripMenuItem.Click += new System.EventHandler(this.recorderControlsToolStripMenuItem_Click);
            // 
            // factoryResetToolStripMenuItem
            // 
            this.factoryResetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.syvaLor1ToolStripMenuItem,
            this.syvaLor2ToolStripMenuItem,
            this.syvaLor4ToolStripMenuItem,
            this.LeDMXToolStripMenuItem});
            this.factoryResetToolStripMenuItem.Name = "factoryResetToolStripMenuItem";
            this.factoryResetToolStripMenuItem.Text = "Factory Reset";
            this.factoryResetToolStripMenuItem.Click += new System.EventHandler(this.factoryResetToolStripMenuItem_Click);
            // 
            // settingsBroadcastToolStripMenuItem
            // 
            this.settingsBroadcastToolStripMenuItem.CheckOnClick = true;
            this.settingsBroadcastToolStripMenuItem.Name = "settingsBroadcastToolStripMenuItem";
            this.settingsBroadcastToolStripMenuItem.Text = "Settings Broadcast";
            // 
            // autoDevicePollToolStripMenuItem
            // 
            this.autoDevicePollToolStripMenuItem.CheckOnClick = true;
            this.autoDevicePollToolStripMenuItem.Name = "autoDevicePollToolStripMenuItem";
            this.autoDevicePollToolStripMenuItem.Text = "Auto Device Poll";
            this.autoDevicePollToolStripMenuItem.CheckedChanged += new System.EventHandler(this.autoDevicePollToolStripMenuItem_CheckedChanged);
            // 
            // unicastPollToolStripMenuItem
            // 
            this.unicastPollToolStripMenuItem.CheckOnClick = true;
            this.unicastPollToolStripMenuItem.Name = "unicastPollToolStripMenuItem";
            this.unicastPollToolStripMenuItem.Text = "Unicast Poll";
            this.unicastPollToolStripMenuItem.CheckedChanged += new System.EventHandler(this.unicastPollToolStripMenuItem_CheckedChanged);
            this.unicastPollToolStripMenuItem.Click += new System.EventHandler(this.unicastPollToolStripMenuItem_Click);
            // 
            // showAllNetworkAdaptersToolStripMenuItem
            // 
            this.showAllNetworkAdaptersToolStripMenuItem.CheckOnClick = true;
            this.showAllNetworkAdaptersToolStripMenuItem.Name = "showAllNetworkAdaptersToolStripMenuItem";
            this.showAllNetworkAdaptersToolStripMenuItem.Text = "Show All Network Adapters";
            this.showAllNetworkAdaptersToolStripMenuItem.Click += new System.EventHandler(this.showAllNetworkAdaptersToolStripMenuItem_Click);
            // 
            // alternateUDPPortToolStripMenuItem
            // 
            this.alternateUDPPortToolStripMenuItem.CheckOnClick = true;
            this.alternateUDPPortToolStripMenuItem.Name = "alternateUDPPortToolStripMenuItem";
            this.alternateUDPPortToolStripMenuItem.Text = "Alternate UDP Port";
            this.alternateUDPPortToolStripMenuItem.CheckedChanged += new System.EventHandler(this.alternateUDPPortToolStripMenuItem_CheckedChanged);
            // 
            // artNetTimeToolStripMenuItem
            // 
            this.artNetTimeToolStripMenuItem.Name = "artNetTimeToolStripMenuItem";
            this.artNetTimeToolStripMenuItem.Text = "ArtNet Time";
            this.artNetTimeToolStripMenuItem.Click += new System.EventHandler(this.artNetTimeToolStripMenuItem_Click);
            // 
            // deleteConfymlFileToolStripMenuItem
            // 
            this.deleteConfymlFileToolStripMenuItem.Name = "deleteConfymlFileToolStripMenuItem";
            this.deleteConfymlFileToolStripMenuItem.Text = "Delete conf.yml File";
            this.deleteConfymlFileToolStripMenuItem.Click += new System.EventHandler(this.deleteConfymlFileToolStripMenuItem_Click);
            // 
            // syvaLor1ToolStripMenuItem
            // 
            this.syvaLor1ToolStripMenuItem.Name = "syvaLor1ToolStripMenuItem";
            this.syvaLor1ToolStripMenuItem.Text = "syvaLor1";
            this.syvaLor1ToolStripMenuItem.Click += new System.EventHandler(this.syvaLor1ToolStripMenuItem_Click);
            // 
            // syvaLor2ToolStripMenuItem
            // 
            this.syvaLor2ToolStripMenuItem.Name = "syvaLor2ToolStripMenuItem";
            this.syvaLor2ToolStripMenuItem.Text = "syvaLor2";
            this.syvaLor2ToolStripMenuItem.Click += new System.EventHandler(this.syvaLor2ToolStripMenuItem_Click);
            // 
            // syvaLor4ToolStripMenuItem
            // 
            this.syvaLor4ToolStripMenuItem.Name = "syvaLor4ToolStripMenuItem";
            this.syvaLor4ToolStripMenuItem.Text = "syvaLor4";
            this.syvaLor4ToolStripMenuItem.Click += new System.EventHandler(this.syvaLor4ToolStripMenuItem_Click);
            // 
            // LeDMXToolStripMenuItem
            // 
            this.LeDMXToolStripMenuItem.Name = "LeDMXToolStripMenuItem";
            this.LeDMXToolStripMenuItem.Text = "LeDMX";
            this.LeDMXToolStripMenuItem.Click += new System.EventHandler(this.LeDMXToolStripMenuItem_Click);
            // 
            // FormSolteTra
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(858, 580);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBoxNetworkAdapter);
            this.Controls.Add(this.groupBoxUDPPort);
            this.Controls.Add(this.groupBoxDevices);
            this.Controls.Add(this.groupBoxMessages);
            this.Controls.Add(this.tabControlSettings);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormSolteTra";
            this.Text = "syvaLor Configuration";
            this.Load += new System.EventHandler(this.FormSolteTra_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSolteTra_FormClosing);
            this.tabPageDSTEnd.ResumeLayout(false);
            this.tabPageDSTEnd.PerformLayout();
            this.tabPageDSTBegin.ResumeLayout(false);
            this.tabPageDSTBegin.PerformLayout();
            this.tabControlDST.ResumeLayout(false);
            this.tabControlDST.PerformLayout();
            this.groupBoxDST.ResumeLayout(false);
            this.groupBoxDST.PerformLayout();
            this.groupBoxTime.ResumeLayout(false);
            this.groupBoxTime.PerformLayout();
            this.groupBoxTFTP.ResumeLayout(false);
            this.groupBoxTFTP.PerformLayout();
            this.groupBoxShowTriggering.ResumeLayout(false);
            this.groupBoxShowTriggering.PerformLayout();
            this.groupBoxShowSettings.ResumeLayout(false);
            this.groupBoxShowSettings.PerformLayout();
            this.groupBoxRecorderSettings.ResumeLayout(false);
            this.groupBoxRecorderSettings.PerformLayout();
            this.tabPageRecorder.ResumeLayout(false);
            this.tabPageRecorder.PerformLayout();
            this.tabPageLeDMXPort4.ResumeLayout(false);
            this.tabPageLeDMXPort4.PerformLayout();
            this.tabPageLeDMXPort3.ResumeLayout(false);
            this.tabPageLeDMXPort3.PerformLayout();
            this.tabPageLeDMXPort2.ResumeLayout(false);
            this.tabPageLeDMXPort2.PerformLayout();
            this.tabPageLeDMXPort1.ResumeLayout(false);
            this.tabPageLeDMXPort1.PerformLayout();
            this.groupBoxUniverse.ResumeLayout(false);
            this.groupBoxUniverse.PerformLayout();
            this.tabPageLeDMXSettings.ResumeLayout(false);
            this.tabPageLeDMXSettings.PerformLayout();
            this.tabPagePort4.ResumeLayout(false);
            this.tabPagePort4.PerformLayout();
            this.tabPagePort3.ResumeLayout(false);
            this.tabPagePort3.PerformLayout();
            this.tabPagePort2.ResumeLayout(false);
            this.tabPagePort2.PerformLayout();
            this.tabPagePort1.ResumeLayout(false);
            this.tabPagePort1.PerformLayout();
            this.groupBoxActions.ResumeLayout(false);
            this.groupBoxActions.PerformLayout();
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            this.groupBoxIGMP.ResumeLayout(false);
            this.groupBoxIGMP.PerformLayout();
            this.groupBoxNetworkSettings.ResumeLayout(false);
            this.groupBoxNetworkSettings.PerformLayout();
            this.groupBoxNetworkMode.ResumeLayout(false);
            this.groupBoxNetworkMode.PerformLayout();
            this.groupBoxMAC.ResumeLayout(false);
            this.groupBoxMAC.PerformLayout();
            this.groupBoxTargetIP.ResumeLayout(false);
            this.groupBoxTargetIP.PerformLayout();
            this.tabPageNetworkSettings.ResumeLayout(false);
            this.tabPageNetworkSettings.PerformLayout();
            this.tabControlSettings.ResumeLayout(false);
            this.tabControlSettings.PerformLayout();
            this.groupBoxMessages.ResumeLayout(false);
            this.groupBoxMessages.PerformLayout();
            this.groupBoxDevices.ResumeLayout(false);
            this.groupBoxDevices.PerformLayout();
            this.groupBoxUDPPort.ResumeLayout(false);
            this.groupBoxUDPPort.PerformLayout();
            this.groupBoxNetworkAdapter.ResumeLayout(false);
            this.groupBoxNetworkAdapter.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
