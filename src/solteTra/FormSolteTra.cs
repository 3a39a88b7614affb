/*
 * Builds the main configuration window and connects it to an Art-Net communicator bound to the
 * first listed local network adapter. The constructor reads saved user settings into the menu
 * checks and sets labels, colours and the UDP port from them. It then groups the per-port controls
 * into lists and fills the time-zone list. Next it binds the communicator on UDP 6454 or the
 * alternate 16454, with a fallback, and sends an initial broadcast poll unless unicast polling is
 * on. It creates the DMX, diagnostics and recorder windows over that same communicator and starts
 * an eight-second poll timer. Two helpers turn the selected device and the on-screen port controls
 * into a snapshot request or a settings update, returning null when no packet can be built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;

using ArtNet;
using solteTra.Properties;

namespace solteTra
{
	public partial class FormSolteTra : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxNetworkMode;
		private System.Windows.Forms.RadioButton radioButton2IP;
		private System.Windows.Forms.RadioButton radioButton10IP;
		private System.Windows.Forms.RadioButton radioButtonCustomIP;
		private System.Windows.Forms.GroupBox groupBoxNetworkSettings;
		private IPConfigControl ipConfigControl1;
        private System.Windows.Forms.TabControl tabControlSettings;
		private System.Windows.Forms.TabPage tabPageNetworkSettings;
		private System.Windows.Forms.TabPage tabPagePort1;
		private Label labelMAC;
		private Button buttonUpdateIP;
		private GroupBox groupBoxMAC;
		private GroupBox groupBoxDevices;
		private Button buttonPoll;
        private GroupBox groupBoxTargetIP;
        private Label labelTargetIP;
		private Button buttonEnterBootloader;
		private GroupBox groupBoxMessages;
		private ListView listViewMessages;
		private ColumnHeader columnHeaderTime;
		private ColumnHeader columnHeaderType;
		private ColumnHeader columnHeaderArtNetMessage;
		private ListView listViewDevices;
		private ColumnHeader columnHeaderIPAddress;
		private ColumnHeader columnHeaderName;
		private GroupBox groupBoxNetworkAdapter;
		private GroupBox groupBoxActions;
		private ComboBox comboBoxNetworkAdapter;
		private GroupBox groupBoxStatus;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem quitToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem dMXDisplayToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private TabPage tabPagePort2;
		private TabPage tabPagePort3;
		private TabPage tabPagePort4;
		private UniverseConfiguration universeConfiguration1;
		private UniverseConfiguration universeConfiguration2;
		private UniverseConfiguration universeConfiguration3;
		private UniverseConfiguration universeConfiguration4;
        private Label labelESTA;
        private Label labelFirmwareVersion;
        private Label labelFirmwareVersionValue;
        private Label labelESTAValue;
        private ColumnHeader columnHeaderSource;
		private Label labelSubnetMask;
		private TextBox textBoxLongName;
		private ToolStripMenuItem advancedToolStripMenuItem;
		private ToolStripMenuItem factoryResetToolStripMenuItem;
		private RadioButton radioButtonDHCP;
		private Label labelDevice;
		private Label labelDeviceLabel;
        private TabPage tabPageLeDMXPort1;
        private TabPage tabPageLeDMXPort2;
        private TabPage tabPageLeDMXPort3;
        private TabPage tabPageLeDMXPort4;
        private TabPage tabPageLeDMXSettings;
        private GroupBox groupBoxUniverse;
        private Label labelSACN;
        private UniverseInput universeInput8;
        private UniverseInput universeInput7;
        private UniverseInput universeInput6;
        private UniverseInput universeInput5;
        private UniverseInput universeInput4;
        private UniverseInput universeInput3;
        private UniverseInput universeInput2;
        private Label labelArtNet3;
        private UniverseInput universeInput1;
        private Label labelArtNet32;
        private Label labelSACN2;
        private UniverseInput universeInput16;
        private UniverseInput universeInput15;
        private UniverseInput universeInput14;
        private UniverseInput universeInput13;
        private UniverseInput universeInput12;
        private UniverseInput universeInput11;
        private UniverseInput universeInput10;
        private UniverseInput universeInput9;
		private Button buttonUpdate;
        private ToolStripMenuItem syvaLor1ToolStripMenuItem;
		private ToolStripMenuItem syvaLor4ToolStripMenuItem;
		private ToolStripMenuItem syvaLor2ToolStripMenuItem;
        private ToolStripMenuItem LeDMXToolStripMenuItem;
        private LeDMXPortConfiguration leDMXPortConfiguration1;
        private LeDMXPortConfiguration leDMXPortConfiguration2;
        private LeDMXPortConfiguration leDMXPortConfiguration3;
        private LeDMXPortConfiguration leDMXPortConfiguration4;
        private System.Windows.Forms.ComboBox comboBoxSyncMode;
        private System.Windows.Forms.ComboBox comboBoxMappingMode;
        private CustomSilder customSilderUpdateRate;
        private Label labelMappingMode;
        private Label labelSyncType;
        private ToolStripMenuItem settingsBroadcastToolStripMenuItem;
        private TabPage tabPageRecorder;
        private GroupBox groupBoxRecorderSettings;
        private GroupBox groupBoxTFTP;
        private Label labelTFTPClientIP;
        private CheckBox checkBoxTFTPReadAccess;
        private TextBox textBoxTFTPClientAddress;
        private CheckBox checkBoxTFTPWriteAccess;
        private UniverseInput universeInputTriggerUniverse;
        private CheckBox checkBoxRecordTriggerUniverseChannel;
        private CheckBox checkBoxRecorderEnable;
        private CheckBox checkBoxPlaybackEnable;
        private Button buttonUpdateRP;
        private CheckBox checkBoxPlaybackExternalTrigger;
        private CheckBox checkBoxExternalTriggerBroadcast;
        private CheckBox checkBoxRecordMonitor;
        private CheckBox checkBoxPlaybackMerge;
        private UniverseInput universeInputPlaybackTriggerUniverse;
        private CheckBox checkBoxPlaybackTriggerUniverse;
        private CheckBox checkBoxHoldLastScene;
        private System.Windows.Forms.ToolTip toolTip1;
        private CheckBox checkBoxTriggerUpDown;
        private CheckBox checkBoxLastShowRecall;
        private Label labelNodeReport;
        private ToolStripMenuItem autoDevicePollToolStripMenuItem;
        private CustomSilder customSilderMasterLevel;
        private CheckBox checkBoxPlaybackUniverseMasterLevel;
        private CheckBox checkBoxMulticastOutput;
        private CheckBox checkBoxBlackoutShowAfterStop;
        private Label labelPlaybackGroup;
        private Label labelMasterLevelChannel; 
        private CheckBox checkBoxMuteResponses;
        private CheckBox checkBoxSYVALORControlExternalTrigger;
        private GroupBox groupBoxShowTriggering;
        private CheckBox checkBoxShowComplete;
        private CheckBox checkBoxSkipScript;
        private CheckBox checkBoxUSDate;
        private Label labelAltPriority;
        private MaskedTextBox maskedTextBoxAltPriority;
        private CustomSilder customSilderMasterLevelAlt;
        private ToolStripMenuItem diagnosticsLogToolStripMenuItem;
        private ToolStripMenuItem recorderControlsToolStripMenuItem;
        private TextBox textBoxUnicastPollIP;
        private GroupBox groupBoxTime;
        private GroupBox groupBoxShowSettings;
        private GroupBox groupBoxDST;
        private TabControl tabControlDST;
        private TabPage tabPageDSTBegin;
        private Label labelDSTBeginHour;
        private Label labelDSTBeginDay;
        private MaskedTextBox maskedTextBoxDSTBeginHour;
        private MaskedTextBox maskedTextBoxDSTBeginDay;
        private ComboBox comboBoxDSTBeginWeekDayNumber;
        private ComboBox comboBoxDSTBeginWeekDay;
        private ComboBox comboBoxDSTBeginMonth;
        private TabPage tabPageDSTEnd;
        private Label labelDSTEndHour;
        private Label labelDSTEndDay;
        private MaskedTextBox maskedTextBoxDSTEndHour;
        private MaskedTextBox maskedTextBoxDSTEndDay;
        private ComboBox comboBoxDSTEndWeekDayNumber;
        private ComboBox comboBoxDSTEndWeekDay;
        private ComboBox comboBoxDSTEndMonth;
        private CheckBox checkBoxDSTEnabled;
        private RadioButton radioButtonDayOfMonth;
        private RadioButton radioButtonSpecifiedDate;
        private ComboBox comboBoxTimeZone;
        private Label labelNTPPollInterval;
        private Label labelNTPServerIP;
        private MaskedTextBox maskedTextBoxNTPPollInterval;
        private TextBox textBoxNTPServerIP;
        private Label labelNTPPollIntervalHours;
        private Label labelTimeZone;
        private Label labelDSTBeginMonth;
        private Label labelDSTBeginWeekNumber;
        private Label labelDSTBeginWeekDay;
        private Label labelDSTEndWeekDay;
        private Label labelDSTEndWeekNumber;
        private Label labelDSTEndMonth;
        private Label labelRecordTriggerChannel;
        private Label labelRecordTriggerUniverse;
        private Label labelPlaybackTriggerUniverse;
        private GroupBox groupBoxIGMP;
        private MaskedTextBox maskedTextBoxIGMPUnsolicitedPeriod;
        private Label labelIGMPUnsolicitedPeriod;
        private CheckBox checkBoxIGMPUnsolicited;
        private Label labelName;
        private Label labelAdapterDescription;
        private MaskedTextBox maskedTextBoxPlaybackGroup;
        private MaskedTextBox maskedTextBoxMasterLevelChannel;
        private MaskedTextBox maskedTextBoxTriggerChannel;
        private ToolStripMenuItem unicastPollToolStripMenuItem;
        private Label labelArtPollBroadcast;
        private ToolStripMenuItem artNetTimeToolStripMenuItem;
        private ToolStripMenuItem showAllNetworkAdaptersToolStripMenuItem;
        private Button buttonOUT;
        private Button buttonIN;
        private ToolStripMenuItem alternateUDPPortToolStripMenuItem;
        private GroupBox groupBoxUDPPort;
        private Label labelUDPPort;
        private ToolStripMenuItem saveConfigurationToolStripMenuItem;
        private ToolStripMenuItem loadConfigurationToolStripMenuItem1;
        private TextBox textBoxShortName;
        private Label labelShortName;
        private Button buttonUpdateName;
        private ToolStripMenuItem deleteConfymlFileToolStripMenuItem;
        private Label labelFirmwareAltPort;
        private CheckBox checkBoxCRONWait;
		
		private const int _MAXMESSAGEHISTORY = 50;

		/// <summary>
		/// Created and started only in the constructor's adapter-found branch, with an 8000 ms
		/// interval; a Windows Forms timer raises Tick on the UI thread, so its handler may touch
		/// controls directly.
		/// </summary>
		private System.Windows.Forms.Timer	_PollDevicesTimer;
		private bool						_ShouldPollDevices;

		/// <summary>
		/// The DMX display, diagnostics log and recorder windows are each created once, all over
		/// the same _Communicator instance, so a port switch on that communicator applies to all of
		/// them.
		/// </summary>
		private FormDMXSendReceive		_DMXDataDisplay;
        private FormDiagnosticsLog      _DiagnosticsLog;
        private FormRecorder            _Recorder;

		/// <summary>
		/// Shared by the form and the three dialogs; it stays null when no network adapter is
		/// found.
		/// </summary>
		private	ArtnetCommunicator	_Communicator;
		private	ArtNetDevice		_SelectedDevice;

		private NetworkAdapterSettings _Adapter;

        /// <summary>
        /// Index 0 to 3 match ports 1 to 4, in the order added in the constructor;
        /// CreateSettingsPacket relies on this order when it reads _UniverseConfiguration[i] for
        /// port slot i.
        /// </summary>
        private List<UniverseConfiguration>     _UniverseConfiguration;
        private List<LeDMXPortConfiguration>    _LeDMXPortConfiguration;
        /// <summary>
        /// Holds ten pages in a fixed order: the four port pages, the LeDMX settings page, the four
        /// LeDMX port pages, then the recorder page.
        /// </summary>
        private List<TabPage>                   _PortTabPages;

        private List<solteTra.TimeZone> _TimeZone;

			bool _FirstSearch;

        private byte Port1_PixelType;
		private byte Port2_PixelType;
		private byte Port3_PixelType;
		private byte Port4_PixelType;

        private byte Port1_PixelFrequency;
		private byte Port2_PixelFrequency;
		private byte Port3_PixelFrequency;
		private byte Port4_PixelFrequency;

        public static string Selected_IP;

		#region Form Constructor

		/// <summary>
		/// Each step reads controls created by InitializeComponent, so that call must stay first.
		/// Menu check states come from user settings, and the rest of the setup reads those check
		/// states rather than Settings.Default.
		/// </summary>
		public FormSolteTra()
		{
			InitializeComponent();

            Log.Write("Application Initializing");

            /* Set our size */

            this.Size = new Size(868, 617);

            /* Initialize setting from user settings */

            unicastPollToolStripMenuItem.Checked = Settings.Default.UnicastPoll;
            // The menu checks are the values used for the rest of the constructor: the unicast
            // poll box, the broadcast label, the UDP port and the adapter list all read these
            // Checked properties.
            autoDevicePollToolStripMenuItem.Checked = Settings.Default.AutoDevicePoll;
            showAllNetworkAdaptersToolStripMenuItem.Checked = Settings.Default.ShowAllNetworkAdapters;
			alternateUDPPortToolStripMenuItem.Checked = Settings.Default.AlternateUDPPort;

			/* Make sure configuration path is valid */

			if (Settings.Default.ConfigurationPath == "")
			{
				// An empty saved path is replaced with the user's Personal (My Documents) folder
				// and saved at once, so later runs start with a non-empty path.
				Settings.Default.ConfigurationPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				Settings.Default.Save();
			}

			// The unicast poll address box is shown only while unicast polling is selected.
			textBoxUnicastPollIP.Visible = unicastPollToolStripMenuItem.Checked;

            // This test reduces to auto poll on or unicast poll off. For example, auto poll off
            // with unicast off shows the label, and auto poll off with unicast on leaves it in its
            // designer state.
            if (autoDevicePollToolStripMenuItem.Checked || (!autoDevicePollToolStripMenuItem.Checked && !unicastPollToolStripMenuItem.Checked))
            {
                labelArtPollBroadcast.Visible = true;
            }

			if (alternateUDPPortToolStripMenuItem.Checked)
			{
				// The saved alternate-port choice sets only the display here; the communicator
				// below is bound to the matching port number separately, so both places must
				// change together.
				labelUDPPort.Text = "16454";
				labelFirmwareAltPort.Visible = true;
				groupBoxUDPPort.BackColor = Color.OrangeRed;
			}
			else
			{
				labelUDPPort.Text = "6454";
				labelFirmwareAltPort.Visible = false;
				groupBoxUDPPort.BackColor = Color.Transparent;
			}

            /* Intialize our universe configuration user control */
            _UniverseConfiguration = new List<UniverseConfiguration>();
            // The same handler is attached to all four universe controls, so that handler must
            // work out which port raised the event from its arguments.
            _UniverseConfiguration.Add(universeConfiguration1);
            _UniverseConfiguration.Add(universeConfiguration2);
            _UniverseConfiguration.Add(universeConfiguration3);
            _UniverseConfiguration.Add(universeConfiguration4);

            /* Initialize our LeDMX configuration user control */
            _LeDMXPortConfiguration = new List<LeDMXPortConfiguration>();
            _LeDMXPortConfiguration.Add(leDMXPortConfiguration1);
            _LeDMXPortConfiguration.Add(leDMXPortConfiguration2);
            _LeDMXPortConfiguration.Add(leDMXPortConfiguration3);
            _LeDMXPortConfiguration.Add(leDMXPortConfiguration4);

            _PortTabPages = new List<TabPage>();
            // The first four entries are the standard port pages; the list also holds the LeDMX
            // and recorder pages.
            _PortTabPages.Add(tabPagePort1);
            _PortTabPages.Add(tabPagePort2);
            _PortTabPages.Add(tabPagePort3);
            _PortTabPages.Add(tabPagePort4);
            _PortTabPages.Add(tabPageLeDMXSettings);
            _PortTabPages.Add(tabPageLeDMXPort1);
            _PortTabPages.Add(tabPageLeDMXPort2);
            _PortTabPages.Add(tabPageLeDMXPort3);
            _PortTabPages.Add(tabPageLeDMXPort4);
            _PortTabPages.Add(tabPageRecorder);

            /* Add event handlers for our custom controls */
            universeConfiguration1.UpdateClickedEvent += new ControlEventHandler(universeConfiguration_UpdateClickedEvent);
            universeConfiguration2.UpdateClickedEvent += new ControlEventHandler(universeConfiguration_UpdateClickedEvent);
            universeConfiguration3.UpdateClickedEvent += new ControlEventHandler(universeConfiguration_UpdateClickedEvent);
            universeConfiguration4.UpdateClickedEvent += new ControlEventHandler(universeConfiguration_UpdateClickedEvent);

            /* Add event handlers for our custom controls */
            leDMXPortConfiguration1.UpdateClickedEvent += new ControlEventHandler(LsolteTra_UpdateClickedEvent);
            leDMXPortConfiguration2.UpdateClickedEvent += new ControlEventHandler(LsolteTra_UpdateClickedEvent);
            leDMXPortConfiguration3.UpdateClickedEvent += new ControlEventHandler(LsolteTra_UpdateClickedEvent);
            leDMXPortConfiguration4.UpdateClickedEvent += new ControlEventHandler(LsolteTra_UpdateClickedEvent);

            // Unlike the shared update handler, each snapshot event has its own handler, one per
            // port, so the port number is fixed by which handler runs.
            universeConfiguration1.SnapshotClickedEvent += new ControlEventHandler(universeConfiguration_SnapshotClickedEvent1);
            universeConfiguration2.SnapshotClickedEvent += new ControlEventHandler(universeConfiguration_SnapshotClickedEvent2);
            universeConfiguration3.SnapshotClickedEvent += new ControlEventHandler(universeConfiguration_SnapshotClickedEvent3);
            universeConfiguration4.SnapshotClickedEvent += new ControlEventHandler(universeConfiguration_SnapshotClickedEvent4);

            /* Populate TimeZone Combo Box */

 			_TimeZone = new List<TimeZone>();
            // The first argument follows the offset in quarter hours, with negative offsets stored
            // as 256 minus their magnitude. For example, UTC -12:00 is -48 quarter hours, stored
            // as 208, and UTC +05:45 is 23. The list runs from the most negative offset to the
            // most positive.
            _TimeZone.Add(new TimeZone(208, "UTC -12:00"));
            _TimeZone.Add(new TimeZone(212, "UTC -11:00"));
            _TimeZone.Add(new TimeZone(216, "UTC -10:00"));
            _TimeZone.Add(new TimeZone(218, "UTC -09:30"));
            _TimeZone.Add(new TimeZone(220, "UTC -09:00"));
            _TimeZone.Add(new TimeZone(224, "UTC -08:00"));
            _TimeZone.Add(new TimeZone(228, "UTC -07:00"));
            _TimeZone.Add(new TimeZone(232, "UTC -06:00"));
            _TimeZone.Add(new TimeZone(236, "UTC -05:00"));
            _TimeZone.Add(new TimeZone(240, "UTC -04:00"));
            _TimeZone.Add(new TimeZone(242, "UTC -03:30"));
            _TimeZone.Add(new TimeZone(244, "UTC -03:00"));
            _TimeZone.Add(new TimeZone(248, "UTC -02:00"));
            _TimeZone.Add(new TimeZone(252, "UTC -01:00"));
            _TimeZone.Add(new TimeZone(  0, "UTC  00:00"));
            _TimeZone.Add(new TimeZone(  4, "UTC +01:00"));
            _TimeZone.Add(new TimeZone(  8, "UTC +02:00"));
            _TimeZone.Add(new TimeZone( 12, "UTC +03:00"));
            _TimeZone.Add(new TimeZone( 14, "UTC +03:30"));
            _TimeZone.Add(new TimeZone( 16, "UTC +04:00"));
            _TimeZone.Add(new TimeZone( 18, "UTC +04:30"));
            _TimeZone.Add(new TimeZone( 20, "UTC +05:00"));
            _TimeZone.Add(new TimeZone( 22, "UTC +05:30"));
            _TimeZone.Add(new TimeZone( 23, "UTC +05:45"));
            _TimeZone.Add(new TimeZone( 24, "UTC +06:00"));
            _TimeZone.Add(new TimeZone( 26, "UTC +06:30"));
            _TimeZone.Add(new TimeZone( 28, "UTC +07:00"));
            _TimeZone.Add(new TimeZone( 32, "UTC +08:00"));
            _TimeZone.Add(new TimeZone( 35, "UTC +08:45"));
            _TimeZone.Add(new TimeZone( 36, "UTC +09:00"));
            _TimeZone.Add(new TimeZone( 38, "UTC +09:30"));
            _TimeZone.Add(new TimeZone( 40, "UTC +10:00"));
            _TimeZone.Add(new TimeZone( 42, "UTC +10:30"));
            _TimeZone.Add(new TimeZone( 44, "UTC +11:00"));
            _TimeZone.Add(new TimeZone( 48, "UTC +12:00"));
            _TimeZone.Add(new TimeZone( 51, "UTC +12:45"));
            _TimeZone.Add(new TimeZone( 52, "UTC +13:00"));
            _TimeZone.Add(new TimeZone( 56, "UTC +14:00"));
            // These strings must match member names on TimeZone, because the combo box binds to
            // them by name. DataSource is assigned after both are set.
            comboBoxTimeZone.DisplayMember = "name";
            comboBoxTimeZone.ValueMember = "tzval";
            comboBoxTimeZone.DataSource = _TimeZone;

            /* Populate network adapter combobox */

            List<NetworkAdapterSettings> AllAdapterConfigurations;

            // The show-all setting picks between the two adapter queries; either list may be
            // empty, which leads to the disabled-form branch below.
            if (showAllNetworkAdaptersToolStripMenuItem.Checked)
            {
                AllAdapterConfigurations = ArtnetCommunicator.GetAllLocalIPAddresses();
            }
            else
            {
                AllAdapterConfigurations = ArtnetCommunicator.GetLocalIPAddresses();
            }

            // With no adapters found, no communicator, timer or dialogs are created. Polling, the
            // windows, unicast poll, time and factory reset are disabled so those fields are never
            // used while still null.
            if (AllAdapterConfigurations.Count > 0)
            {
                foreach (NetworkAdapterSettings AdapterConfiguration in AllAdapterConfigurations)
                {
                    comboBoxNetworkAdapter.Items.Add(AdapterConfiguration);
                }

                // The first adapter in the list is selected by default, and the communicator,
                // dialogs and _Adapter are all built from that entry.
                comboBoxNetworkAdapter.SelectedIndex = 0;

                NetworkAdapterSettings NetworkAdapter = comboBoxNetworkAdapter.SelectedItem as NetworkAdapterSettings;

                // The subnet mask and description are copied once from the chosen adapter into
                // read-only labels.
                labelSubnetMask.Text = NetworkAdapter.SubnetMask.ToString();

				labelAdapterDescription.Text = NetworkAdapter.Description;

				if (alternateUDPPortToolStripMenuItem.Checked)
				{
					// The port given to the endpoint and ArtNetPort are set to the same value.
					// BindPoint is checked next to find out whether the bind on that port worked.
					_Communicator = new ArtnetCommunicator(new IPEndPoint(NetworkAdapter.IP, 16454));
					_Communicator.ArtNetPort = 16454;
				}
				else
				{
					_Communicator = new ArtnetCommunicator(new IPEndPoint(NetworkAdapter.IP, 6454));
					_Communicator.ArtNetPort = 6454;
				}

				// Handlers are attached before any packet is queued, so the first broadcast poll
				// and any replies reach the transmit and receive handlers.
				_Communicator.ReceivedArtNetPacketEvent += new ArtnetCommunicator.ArtNetPacketHandler(_Communicator_ReceivedArtNetPacketEvent);
				_Communicator.TransmittedArtNetPacketEvent += new ArtnetCommunicator.ArtNetPacketHandler(_Communicator_TransmittedArtNetPacketEvent);
				_Communicator.DeviceListUpdatedEvent += new ArtnetCommunicator.ArtNetDeviceListUpdated(_Communicator_DeviceListUpdatedEvent);

				// A port of 0 in BindPoint is treated as a failed bind. The fallback is tried only
				// when the first attempt used 6454; if the user chose 16454 and it failed, no
				// retry on 6454 is made.
				if (_Communicator.BindPoint.Port == 0 && _Communicator.ArtNetPort == 6454)
				{
					// Switching ports here changes the label, the warning colour and ArtNetPort
					// together. The broadcast poll and the dialogs created below all read
					// ArtNetPort, so it must be set before the ReBind call and before the first
					// packet is queued.
					_Communicator.ArtNetPort = 16454;
					labelUDPPort.Text = "16454";
					labelFirmwareAltPort.Visible = true;
					groupBoxUDPPort.BackColor = Color.OrangeRed;

					// The rebind reuses the same adapter address with the new ArtNetPort. The
					// label and colour were already switched, so the form shows 16454 even if this
					// second bind also fails.
					_Communicator.ReBind(new IPEndPoint(NetworkAdapter.IP, _Communicator.ArtNetPort));
				}

				// If the bind still failed, the form still finishes building with an unbound
				// communicator, and the user only sees the message box.
				if (_Communicator.BindPoint.Port == 0)
				{
					// Construction continues after this message, so the dialogs and timer below
					// are still created over the unbound communicator.
					Error.MessageBox("ArtNet and Alternate UDP ports unavailable");
				}

				if (!unicastPollToolStripMenuItem.Checked)
				{
					// The broadcast poll uses ArtNetPort, so it goes out on whichever port the
					// bind finally succeeded on.
					_Communicator.EnqueuePacket(new ArtNetPacketPoll(0, 0), new IPEndPoint(IPAddress.Broadcast, _Communicator.ArtNetPort));
				}

                // All three windows are constructed here but not shown; the menu items disabled in
                // the no-adapter branch are the ones that open them.
                _DMXDataDisplay = new FormDMXSendReceive(_Communicator);

                _DiagnosticsLog = new FormDiagnosticsLog(_Communicator);
                _DiagnosticsLog.NetworkAdapter = NetworkAdapter;

                _Recorder = new FormRecorder(_Communicator);
                _Recorder.NetworkAdapter = NetworkAdapter;

                // The adapter chosen at start-up is kept in _Adapter and also handed to the
                // diagnostics and recorder windows.
                _Adapter = NetworkAdapter;

                // Both branches call this with null, so the form starts with no device selected
                // whether or not an adapter was found.
                UpdateSelectedDevice(null);

                _PollDevicesTimer = new System.Windows.Forms.Timer();
                // Interval is in milliseconds, so the tick handler runs every 8 seconds from
                // start-up until the timer is stopped.
                _PollDevicesTimer.Interval = 8000;
                _PollDevicesTimer.Tick += new EventHandler(_PollDevicesTimer_Tick);
                _PollDevicesTimer.Start();

                Log.Write("Application Start");
                }
            else
            {
                Error.MessageBox("No Network Adapter Available");

                UpdateSelectedDevice(null);

                // These are the controls whose handlers would reach the null communicator, timer
                // or dialogs.
                comboBoxNetworkAdapter.Enabled = false;
                buttonPoll.Enabled = false;
                dMXDisplayToolStripMenuItem.Enabled = false;
                diagnosticsLogToolStripMenuItem.Enabled = false;
                recorderControlsToolStripMenuItem.Enabled = false;
                unicastPollToolStripMenuItem.Enabled = false;
                artNetTimeToolStripMenuItem.Enabled = false;
                factoryResetToolStripMenuItem.Enabled = false;
			}
		}
		#endregion

		#region ArtSnapshot Packet Helpers

		/// <summary>
		/// Create a single port ArtSnapshot packet.
		/// </summary>
		/// <param name="SelectedDevice">Target ArtNet Device</param>
		/// <param name="Ports">Target ports</param>
		/// <returns>A single ArtNetPacketSnapshot</returns>

        private ArtNetPacketSnapshot CreateSnapshotPacket(ArtNetDevice SelectedDevice, byte Ports)
		{
			// Only the null check uses the device; the returned packet carries no address or MAC,
			// so the caller chooses where to send it.
			if (SelectedDevice != null)
			{
				ArtNetPacketSnapshot Packet = new ArtNetPacketSnapshot();

				// Every packet from this helper asks the device to start a snapshot; the Ports
				// byte is passed through unchanged from the caller.
				Packet.Command = SnapshotCommand.InitiateSnapshot;

                Packet.Ports = Ports;

                return Packet;
			}

			return null;
		}
		#endregion

		/// <summary>
		/// Returns null unless between one and four entries of the selected device's PortTypes are
		/// non-zero. The packet always has four port slots: the first NumPorts slots take values
		/// from the on-screen universe controls, and the rest get fixed values.
		/// </summary>
		private ArtNetPacketSettings CreateSettingsPacket(ArtNetDevice SelectedDevice)
		{
			// Counts how many entries of PortTypes are non-zero, whatever their position; for
			// example {0, 1, 0, 1} gives 2, so slots 0 and 1 are filled from the first two
			// universe controls.
			byte NumPorts = 0;

			/* Figure out how many port types are non-DMX */

			foreach (byte PortType in _SelectedDevice.Properties.PortTypes)
			{
				if (PortType > 0)
				{
					NumPorts++;
				}
			}

			/* Figure out how many *valid* port types there are. */

			if (NumPorts > 0 && NumPorts <= 4)
			{
				// The loop below writes PortSettings[0] to PortSettings[3], so four slots are
				// needed however many ports were counted.
				ArtNetPacketSettings SettingsPacket = new ArtNetPacketSettings(4);

                // The four magic values are copied in order from the packet class's own table.
                SettingsPacket.MagicNumber1 = ArtNetPacketSettings.MagicNumbers[0];
                SettingsPacket.MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1];
                SettingsPacket.MagicNumber3 = ArtNetPacketSettings.MagicNumbers[2];
                SettingsPacket.MagicNumber4 = ArtNetPacketSettings.MagicNumbers[3];

				// The six MAC bytes come from the device passed in, which puts the target's
				// hardware address into the packet body.
				for (int i = 0; i < 6; i++)
				{
					SettingsPacket.MAC[i] = SelectedDevice.Properties.MAC[i];
				}

				// UpdateUniverse is the only command this helper builds; network mode and
				// threshold are sent with it each time.
				SettingsPacket.Command = SettingsCommand.UpdateUniverse;

                /* Update our network mode */

                if (radioButton10IP.Checked)
                {
                    // The radio buttons are tested in a fixed order, and custom IP is the fallback
                    // when none of the first three is checked.
                    SettingsPacket.NetworkMode = NetworkMode.Fixed10Dot;
                }
                else if (radioButton2IP.Checked)
                {
                    SettingsPacket.NetworkMode = NetworkMode.Fixed2Dot;
                }
                else if (radioButtonDHCP.Checked)
                {
                    SettingsPacket.NetworkMode = NetworkMode.DHCP;
                }
                else
                {
                    SettingsPacket.NetworkMode = NetworkMode.CustomIP;
                }

                /* Update our ArtNet Broadcast Threshold */
                SettingsPacket.ArtNetBroadcastThreshold = _UniverseConfiguration[0].BroadcastThreshold;

				/* Populate merge mode and operation mode for each of the ports we will send an update command to. */

				for (int i = 0; i < 4; i++)
				{
					if (i < NumPorts)
					{
                        // Slot i reads universe control i, so the list order set in the
                        // constructor decides which control feeds which port.
                        SettingsPacket.PortSettings[i].MergeMode = _UniverseConfiguration[i].MergeMode;
                        SettingsPacket.PortSettings[i].OperationMode = _UniverseConfiguration[i].OperationMode;
                        SettingsPacket.PortSettings[i].DiscoveryPacketSpacing = _UniverseConfiguration[i].PacketSpacing;
                        SettingsPacket.PortSettings[i].DiscoveryPeriod = _UniverseConfiguration[i].DiscoveryPeriod;
                        SettingsPacket.PortSettings[i].UpdateRate = _UniverseConfiguration[i].UpdateRate;
                        SettingsPacket.PortSettings[i].DMXUniverse = _UniverseConfiguration[i].DMXUniverse;
					}
					else
					{
                        // Unused slots get fixed values: merge 0, transmit mode, packet spacing 1,
                        // discovery period 0, update rate 1 and universe 1. For example, with
                        // NumPorts 2, slots 2 and 3 take these values.
                        SettingsPacket.PortSettings[i].MergeMode = 0;
                        SettingsPacket.PortSettings[i].OperationMode = OperationMode.Transmit;
                        SettingsPacket.PortSettings[i].DiscoveryPacketSpacing = 1;
                        SettingsPacket.PortSettings[i].DiscoveryPeriod = 0;
                        SettingsPacket.PortSettings[i].UpdateRate = 1;
                        SettingsPacket.PortSettings[i].DMXUniverse = 1;
					}
				}

				return SettingsPacket;
			}

			// A device with no non-zero port types, or more than four, gets no settings packet, so
			// callers must check for null before sending.
			return null;
		}
	}
}
