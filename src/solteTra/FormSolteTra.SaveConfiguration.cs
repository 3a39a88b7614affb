/*
 * Writes the selected device's panel settings to a YAML-style text file, reads such a file back
 * into the panels, and asks a device to delete its stored configuration file. Saving builds every
 * line through makeKeyValuePair and calls the per-port writers and the lookup helpers that turn
 * raw byte codes into names and frequencies. Which port and feature sections appear depends on the
 * reported port count and the device label. Loading hands lines to loadKeyValue only after it has
 * seen the '---' marker and matching Manufacturer and Device entries, so that header must come
 * before the settings. Save and load both require the byte-swapped firmware version to be above
 * 3.2, and both remember the chosen folder in the application settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net;

namespace solteTra
{
	public partial class FormSolteTra : Form
	{
		/// <summary>
		/// Simple parser of key value pairs of strings separated by ':'
		/// </summary>
		/// <param name="KeyValue"></param>
		/// <param name="TestKey"></param>
		/// <param name="TestValue"></param>
		/// <returns></returns>
		private bool checkKeyValue(string KeyValue, string TestKey, string TestValue)
		{
			// Splits at the first ':' only, so a value that itself holds colons stays whole; for
			// example Device: "A:B" yields the key Device and the value "A:B" with its quotes. A
			// null KeyValue throws here.
			string[] Tokens = KeyValue.Split(new Char[] { ':' }, 2);

			Tokens[0] = Tokens[0].Trim();
			// A line with no ':' gives a single token and never matches, so blank lines and the
			// '---' marker end here.
			if (Tokens.Count() == 1)
			{
				return false;
			}

			Tokens[1] = Tokens[1].Trim();
			// Both sides are compared exactly and case-sensitively: the key after trimming, and
			// the value after trimming and StripQuotes, so spaces around either part in the file
			// do not matter.
			if ((Tokens[0] == TestKey) && (StripQuotes(Tokens[1]) == TestValue))
			{
				return true;
			}

			return false; ;
		}

		/// <summary>
		/// Builds one 'Key: Value' line. With WithQuotes the value is wrapped in double quotes, as
		/// for the header and name entries, while numbers and flags are written bare. The value is
		/// inserted verbatim, e.g. key ShortName and value Stage give ShortName: "Stage".
		/// </summary>
		private string makeKeyValuePair(string Key, string Value, bool WithQuotes)
		{
			string Pair;

			if (WithQuotes)
				Pair = Key + ": \"" + Value + "\"";
			else
				Pair = Key + ": " + Value;

			return Pair;
		}

		/// <summary>
		/// Gives the capitalised True/False words used for the boolean entries in the file.
		/// </summary>
		private string TrueFalseString(bool value)
		{
			if (value)
				return "True";
			else
				return "False";
		}

		/// <summary>
		///  Saves port configuration to YAML
		///  from fields visible on panel
		/// </summary>
		/// <param name="File"></param>
		/// <param name="Prefix"></param>
		/// <param name="Port"></param>
		private void savePortConfiguration(System.IO.StreamWriter File, string Prefix, UniverseConfiguration Port)
		{
			// Every key gets the caller's prefix, e.g. PortA_AsyncUpdateRate, so the ports share
			// one flat key space in the file.
			File.WriteLine(makeKeyValuePair(Prefix + "AsyncUpdateRate", Port.UpdateRate.ToString(), false));

			// MergeLTP chooses between the two merge words; when it is false, HTP is written.
			if (Port.MergeLTP)
				File.WriteLine(makeKeyValuePair(Prefix + "MergeMode", "LTP", false));
			else
				File.WriteLine(makeKeyValuePair(Prefix + "MergeMode", "HTP", false));
			File.WriteLine(makeKeyValuePair(Prefix + "TimeoutAllSources", TrueFalseString(Port.TimeoutAllSources), false));
			File.WriteLine(makeKeyValuePair(Prefix + "RecallSnapshotAtStartup", TrueFalseString(Port.RecallSnapshotAtStartup), false));
			File.WriteLine(makeKeyValuePair(Prefix + "FullDMXFrame", TrueFalseString(Port.FullDMXFrame), false));
			// The failsafe flags are tried in a fixed order and only the first true one is
			// written; if none is set, this port gets no Failsafe line.
			if (Port.FailSafeHoldLast == true)
				File.WriteLine(makeKeyValuePair(Prefix + "Failsafe", "HoldLast", false));
			else if (Port.FailSafeZero == true)
				File.WriteLine(makeKeyValuePair(Prefix + "Failsafe", "OutputsZero", false));
			else if (Port.FailSafeFull == true)
				File.WriteLine(makeKeyValuePair(Prefix + "Failsafe", "OutputsFull", false));
			else if (Port.FailSafeSnapshop == true)
				File.WriteLine(makeKeyValuePair(Prefix + "Failsafe", "SnapshotScene", false));

			// Only the three listed modes produce an OperationMode line; any other mode leaves the
			// key out.
			if (Port.OperationMode == ArtNet.OperationMode.Transmit)
				File.WriteLine(makeKeyValuePair(Prefix + "OperationMode", "Output", false));
			else if (Port.OperationMode == ArtNet.OperationMode.Receive)
				File.WriteLine(makeKeyValuePair(Prefix + "OperationMode", "InputArtNet", false));
			else if (Port.OperationMode == ArtNet.OperationMode.ReceivesACN)
				File.WriteLine(makeKeyValuePair(Prefix + "OperationMode", "InputsACN", false));

			// Parsing and re-formatting normalises the address text; text that is not an address
			// throws FormatException, which the save handler catches so that it can discard the
			// file.
			File.WriteLine(makeKeyValuePair(Prefix + "UnicastIP", System.Net.IPAddress.Parse(Port.SingleIP).ToString(), false));
			File.WriteLine(makeKeyValuePair(Prefix + "ChannelOffset", Port.ChannelOffset.ToString(), false));
			// The same DiscoveryPeriod field is written under one of two keys: RDMDiscoveryPeriod
			// for a transmitting port and sACNPriority for any other mode.
			if (Port.OperationMode == ArtNet.OperationMode.Transmit)
				File.WriteLine(makeKeyValuePair(Prefix + "RDMDiscoveryPeriod", Port.DiscoveryPeriod.ToString(), false));
			else
				File.WriteLine(makeKeyValuePair(Prefix + "sACNPriority", Port.DiscoveryPeriod.ToString(), false));
			File.WriteLine(makeKeyValuePair(Prefix + "RDMPacketSpacing", Port.PacketSpacing.ToString(), false));

			// DMXUniverse is zero-based on the panel but written one-based, so universe 0 is saved
			// as 1; the pixel and trigger universes below use the same +1.
			File.WriteLine(makeKeyValuePair(Prefix + "Universe", (Port.DMXUniverse + 1).ToString(), false));
		}

		/// <summary>
		/// Return  string form output type name
		/// </summary>
		private string PixelType(byte OutputType)
		{

			byte Type = 0;

			// Bits 6 and 7 are cleared, leaving a chip code of 0 to 63; e.g. 0x43 and 0x03 both
			// give code 3 and the same name.
			Type = (byte)(OutputType & 0x3F);     // mask off frequency override bits

			// Codes 0 to 24 each map to one name.
			if (Type == 0)
				return "WS2801";
			else if (Type == 1)
				return "LPD8806";
			else if (Type == 2)
				return "LPD6803";
			else if (Type == 3)
				return "WS2811";
			else if (Type == 4)
				return "APA102";
			else if (Type == 5)
				return "APA104";
			else if (Type == 6)
				return "SK6812";
			else if (Type == 7)
				return "WS2812";
			else if (Type == 8)
				return "WS2812B";
			else if (Type == 9)
				return "WS2813";
			else if (Type == 10)
				return "UCS1903";
			else if (Type == 11)
				return "UCS2912";
			else if (Type == 12)
				return "PL9823";
			else if (Type == 13)
				return "APA106";
			else if (Type == 14)
				return "INK1002";
			else if (Type == 15)
				return "INK1003";
			else if (Type == 16)
				return "SM16703";
			else if (Type == 17)
				return "TM1934";
			else if (Type == 18)
				return "UCS8903";
			else if (Type == 19)
				return "UCS8904";
			else if (Type == 20)
				return "DMX512P";
			else if (Type == 21)
				return "TM1814";
			else if (Type == 22)
				return "TLS3001";
			else if (Type == 23)
				return "P9813";
			else if (Type == 24)
				return "TM1914A";


			// Any code above 24 falls back to the same name as code 3, so an unknown code is saved
			// under that name rather than failing.
			return "WS2811";
		}

		/// <summary>
		/// Return pixel frequency for output type
		/// </summary>
		private UInt16 PixelFrequency(byte OutputType)
		{

			// Unlike PixelType, this matches the full byte, so the two top bits select the rate:
			// 0x03 gives 400 and 0x43 gives 800. Only the listed combinations have a frequency.
			// For example, 0x83 returns 0 even though PixelType still names code 3 for it.
			if (OutputType == 0x00)           // WS2801
				return 500;
			else if (OutputType == 0x01)      // LPD8806
				return 500;
			else if (OutputType == 0x02)      // LPD6803
				return 500;
			else if (OutputType == 0x03)      // WS2811
				return 400;
			else if (OutputType == 0x04)      // APA102
				return 500;

			else if (OutputType == 0x14)      // DMX512P
				return 250;

			else if (OutputType == 0x16)      // TLS3001
				return 500;
			else if (OutputType == 0x17)      // P9813
				return 500;

			else if (OutputType == 0x40)      // WS2801
				return 1000;
			else if (OutputType == 0x41)      // LPD8806
				return 1000;
			else if (OutputType == 0x42)      // LPD6803
				return 1000;
			else if (OutputType == 0x43)      // WS2811
				return 800;
			else if (OutputType == 0x44)      // APA102
				return 1000;
			else if (OutputType == 0x45)      // APA104
				return 800;
			else if (OutputType == 0x46)      // SK6812
				return 800;
			else if (OutputType == 0x47)      // WS2812
				return 800;
			else if (OutputType == 0x48)      // WS2812B
				return 800;
			else if (OutputType == 0x49)      // WS2813
				return 800;
			else if (OutputType == 0x4A)      // UCS1903
				return 800;
			else if (OutputType == 0x4B)      // UCS2912
				return 800;
			else if (OutputType == 0x4C)      // PL9823
				return 800;
			else if (OutputType == 0x4D)      // APA106
				return 800;
			else if (OutputType == 0x4E)      // INK1002
				return 800;
			else if (OutputType == 0x4F)      // INK1003
				return 800;
			else if (OutputType == 0x50)      // SM16703
				return 800;
			else if (OutputType == 0x51)      // TM1934
				return 800;
			else if (OutputType == 0x52)      // UCS8903
				return 800;
			else if (OutputType == 0x53)      // UCS8904
				return 800;
			else if (OutputType == 0x54)      // DMX512P
				return 500;
			else if (OutputType == 0x55)      // TM1814
				return 800;
			else if (OutputType == 0x56)      // TLS3001
				return 1000;
			else if (OutputType == 0x57)      // P9813
				return 1000;
			else if (OutputType == 0x58)      // TM1914A
				return 800;

			else if (OutputType == 0x80)      // WS2801
				return 2000;
			else if (OutputType == 0x81)      // LPD8806
				return 2000;
			else if (OutputType == 0x82)      // LPD6803
				return 2000;
			else if (OutputType == 0x84)      // APA102
				return 2000;

			else if (OutputType == 0x94)      // DMX512P
				return 750;
			else if (OutputType == 0x97)      // P9813
				return 2000;

			else if (OutputType == 0xC0)      // WS2801
				return 4000;
			else if (OutputType == 0xC1)      // LPD8806
				return 4000;
			else if (OutputType == 0xC2)      // LPD6803
				return 4000;
			else if (OutputType == 0xC4)      // APA102
				return 4000;
			else if (OutputType == 0xD7)      // P9813
				return 4000;

			else
				return 0;     // anything else is not valid

		}

		/// <summary>
		/// Return  string form color order
		/// </summary>
		private string ColorOrderString(byte ColorOrder)
		{

			// Codes 0x00 to 0x14 each map to one name.
			if (ColorOrder == 0x00)
				return "RGB";
			else if (ColorOrder == 0x01)
				return "RBG";
			else if (ColorOrder == 0x02)
				return "GRB";
			else if (ColorOrder == 0x03)
				return "GBR";
			else if (ColorOrder == 0x04)
				return "BRG";
			else if (ColorOrder == 0x05)
				return "BGR";
			else if (ColorOrder == 0x06)
				return "X";
			else if (ColorOrder == 0x07)
				return "XX";
			else if (ColorOrder == 0x08)
				return "XXX";
			else if (ColorOrder == 0x09)
				return "XXXX";
			else if (ColorOrder == 0x0A)
				return "XXXXX";
			else if (ColorOrder == 0x0B)
				return "XXswap";
			else if (ColorOrder == 0x0C)
				return "RGBW";
			else if (ColorOrder == 0x0D)
				return "WRGB";
			else if (ColorOrder == 0x0E)
				return "WRBG";
			else if (ColorOrder == 0x0F)
				return "GRBW";
			else if (ColorOrder == 0x10)
				return "IXXX";

			else if (ColorOrder == 0x11)
				return "XXX16";
			else if (ColorOrder == 0x12)
				return "XXXX16";
			else if (ColorOrder == 0x13)
				return "RGB16";
			else if (ColorOrder == 0x14)
				return "RGBW16";

			// Any other code is saved as RGB, the same text as code 0x00.
			return "RGB";

		}

		/// <summary>
		///  Saves pixel port configuration to YAML
		///  from fields visible on panel
		/// </summary>
		/// <param name="File"></param>
		/// <param name="Prefix"></param>
		/// <param name="Port"></param>
		private void savePixelPortConfiguration(System.IO.StreamWriter File, string Prefix, LeDMXPortConfiguration Port)
		{
			// The whole OutputType byte goes to both helpers. PixelType drops the two top bits to
			// name the chip, and PixelFrequency uses them to pick the rate.
			File.WriteLine(makeKeyValuePair(Prefix + "PixelType", PixelType(Port.OutputType), false));
			File.WriteLine(makeKeyValuePair(Prefix + "PixelFrequency", PixelFrequency(Port.OutputType).ToString(), false));

			File.WriteLine(makeKeyValuePair(Prefix + "PixelCount", Port.LengthPixels.ToString(), false));
			File.WriteLine(makeKeyValuePair(Prefix + "NullPixels", Port.NullPixels.ToString(), false));
			File.WriteLine(makeKeyValuePair(Prefix + "ColorOrder", ColorOrderString(Port.ColourOrder), false));
			// StartUniverse is stored zero-based and saved one-based, while StartChannel is
			// written unchanged; the Alt mapping below follows the same rule.
			File.WriteLine(makeKeyValuePair(Prefix + "StartUniverse", (Port.StartUniverse + 1).ToString(), false));
			File.WriteLine(makeKeyValuePair(Prefix + "StartChannel", (Port.StartChannel).ToString(), false));
			File.WriteLine(makeKeyValuePair(Prefix + "GroupSize", (Port.GroupSize).ToString(), false));
			// ZigZag is written in its own ToString form, while the reverse flags are turned into
			// True/False below.
			File.WriteLine(makeKeyValuePair(Prefix + "ZigZag", (Port.ZigZag).ToString(), false));
			// Any non-zero Reverse value counts as reversed.
			if (Port.Reverse == 0)
				File.WriteLine(makeKeyValuePair(Prefix + "DirectionReverse", "False", false));
			else
				File.WriteLine(makeKeyValuePair(Prefix + "DirectionReverse", "True", false));

			File.WriteLine(makeKeyValuePair(Prefix + "AltStartUniverse", (Port.StartUniverseAlt + 1).ToString(), false));
			File.WriteLine(makeKeyValuePair(Prefix + "AltStartChannel", (Port.StartChannelAlt).ToString(), false));
			File.WriteLine(makeKeyValuePair(Prefix + "AltGroupSize", (Port.GroupSizeAlt).ToString(), false));
			File.WriteLine(makeKeyValuePair(Prefix + "AltZigZag", (Port.ZigZagAlt).ToString(), false));
			if (Port.ReverseAlt == 0)
				File.WriteLine(makeKeyValuePair(Prefix + "AltDirectionReverse", "False", false));
			else
				File.WriteLine(makeKeyValuePair(Prefix + "AltDirectionReverse", "True", false));
		}

		/// <summary>
		/// Saves the panel values of the selected device to a .yml file the user chooses. It does
		/// nothing when no device is selected and refuses firmware 3.2 and below.
		/// </summary>
		private void saveConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_SelectedDevice != null)
			{
				// FirmwareVersion holds its two bytes swapped, so they are exchanged before the
				// comparison: a stored 0x0403 becomes (0x03 << 8) + 0x04 = 0x0304, read as v3.4,
				// which passes the check against 0x0302.
				Int32 FirmwareVersion = ((_SelectedDevice.Properties.FirmwareVersion & 0xFF) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8);

				if (FirmwareVersion > 0x0302) //V3.2
				{
					// Only .yml files are offered, and the proposed file name is the short name
					// typed on the panel.
					string Extension = "*.yml";
					var SaveFileDialogSYVALORChannelDMXFile = new SaveFileDialog();
					SaveFileDialogSYVALORChannelDMXFile.InitialDirectory = Properties.Settings.Default.ConfigurationPath;
					SaveFileDialogSYVALORChannelDMXFile.FileName = textBoxShortName.Text;     // Ensures unique initial name - based on client NAME

					SaveFileDialogSYVALORChannelDMXFile.Filter = "Configuration File (" + Extension + ")|" + Extension;

					// Cancelling the dialog writes nothing and leaves the remembered folder
					// unchanged.
					if (SaveFileDialogSYVALORChannelDMXFile.ShowDialog() == DialogResult.OK)
					{
						string PathToSave = System.IO.Path.GetDirectoryName(SaveFileDialogSYVALORChannelDMXFile.FileName);
						// The chosen file's folder becomes the next initial directory; settings
						// are saved only when it differs.
						if (PathToSave != Properties.Settings.Default.ConfigurationPath)
						{
							Properties.Settings.Default.ConfigurationPath = PathToSave;
							Properties.Settings.Default.Save();
						}

						// Append is false, so an existing file of the same name is overwritten
						// from the start.
						System.IO.StreamWriter File = new System.IO.StreamWriter(SaveFileDialogSYVALORChannelDMXFile.FileName, false);
						try
						{
							File.WriteLine("# SolnoNex device configuration file");
							// The load handler looks for the '---' marker and the quoted
							// Manufacturer and Device entries before it applies any other line, so
							// they must stay ahead of the settings.
							File.WriteLine("---");
							File.WriteLine();
							File.WriteLine(makeKeyValuePair("Manufacturer", "SolnoNex", true));
							// Device is taken from the label text, which the load handler later
							// compares with the label shown at load time.
							File.WriteLine(makeKeyValuePair("Device", this.labelDevice.Text, true));
							File.WriteLine();
							File.WriteLine(makeKeyValuePair("ShortName", this.textBoxShortName.Text, true));
							File.WriteLine(makeKeyValuePair("LongName", this.textBoxLongName.Text, true));
							// The static/DHCP choice follows the radio button, but the address,
							// mask and gateway are written in both cases.
							if (radioButtonCustomIP.Checked)
								File.WriteLine(makeKeyValuePair("NetworkMode", "StaticIP", false));
							else
								File.WriteLine(makeKeyValuePair("NetworkMode", "DHCP", false));
							File.WriteLine(makeKeyValuePair("IPAddress", ipConfigControl1.IP.ToString(), false));
							File.WriteLine(makeKeyValuePair("Subnet", ipConfigControl1.SubnetMask.ToString(), false));
							File.WriteLine(makeKeyValuePair("Gateway", ipConfigControl1.DefaultGateway.ToString(), false));
							// The IGMP period, like the other masked boxes below, is written as
							// the control's raw text without parsing.
							File.WriteLine(makeKeyValuePair("UnsolicitedIGMP", maskedTextBoxIGMPUnsolicitedPeriod.Text, false));
							// The broadcast threshold comes from the first port panel only and is
							// written once for the device.
							File.WriteLine(makeKeyValuePair("ArtNetBroadcastThreshold", this.universeConfiguration1.BroadcastThreshold.ToString(), false));

							// Port sections are written in order A to D, one for each reported
							// port; a device with NumPorts 2 gets PortA_ and PortB_ only.
							if (_SelectedDevice.Properties.NumPorts > 0)
							{
								File.WriteLine();
								savePortConfiguration(File, "PortA_", this.universeConfiguration1);
							}
							if (_SelectedDevice.Properties.NumPorts > 1)
							{
								File.WriteLine();
								savePortConfiguration(File, "PortB_", this.universeConfiguration2);
							}
							if (_SelectedDevice.Properties.NumPorts > 2)
							{
								File.WriteLine();
								savePortConfiguration(File, "PortC_", this.universeConfiguration3);
							}
							if (_SelectedDevice.Properties.NumPorts > 3)
							{
								File.WriteLine();
								savePortConfiguration(File, "PortD_", this.universeConfiguration4);
							}

							//----- Settings:
							if (this.labelDevice.Text == "LeDMX4 PRO" ||
								this.labelDevice.Text == "LeDMX4 MAX" ||
								this.labelDevice.Text == "LeDMX2 MAX")
							{
								// Only the three labels named above get the Settings_ block and
								// pixel port sections; the comparison is exact, so any other label
								// skips them.
								File.WriteLine();
								File.WriteLine(makeKeyValuePair("Settings_AsyncUpdateRate", this.customSilderUpdateRate.DisplayValue.ToString(), false));
								File.WriteLine(makeKeyValuePair("Settings_MasterLevel", this.customSilderMasterLevel.DisplayValue.ToString(), false));
								File.WriteLine(makeKeyValuePair("Settings_AltMasterLevel", this.customSilderMasterLevelAlt.DisplayValue.ToString(), false));
								File.WriteLine(makeKeyValuePair("Settings_AltMappingPriorityThreshold", maskedTextBoxAltPriority.Text, false));
								File.WriteLine();
								savePixelPortConfiguration(File, "Port1_", this.leDMXPortConfiguration1);
								File.WriteLine();
								savePixelPortConfiguration(File, "Port2_", this.leDMXPortConfiguration2);

								// The two-port label among the three stops after Port1_ and
								// Port2_; the other two get all four pixel ports.
								if (this.labelDevice.Text != "LeDMX2 MAX")
								{
									File.WriteLine();
									savePixelPortConfiguration(File, "Port3_", this.leDMXPortConfiguration3);
									File.WriteLine();
									savePixelPortConfiguration(File, "Port4_", this.leDMXPortConfiguration4);
								}
							}
							// ---- Recorder 
							if (this.labelDevice.Text != "syvaLor1 PRO")
							{

								// Every label except the one excluded by name gets the recorder,
								// show, TFTP, time and triggering entries.
								File.WriteLine();
								File.WriteLine(makeKeyValuePair("Recorder_PlaybackEnable", TrueFalseString(this.checkBoxPlaybackEnable.Checked), false));
								File.WriteLine(makeKeyValuePair("Recorder_RecordEnable", TrueFalseString(this.checkBoxRecorderEnable.Checked), false));
								File.WriteLine(makeKeyValuePair("Recorder_PlaybackMerge", TrueFalseString(this.checkBoxPlaybackMerge.Checked), false));
								File.WriteLine(makeKeyValuePair("Recorder_RecordMonitor", TrueFalseString(this.checkBoxRecordMonitor.Checked), false));
								File.WriteLine(makeKeyValuePair("Recorder_NetworkPlayback", TrueFalseString(this.checkBoxMulticastOutput.Checked), false));
								File.WriteLine(makeKeyValuePair("Show_Show255AfterStop", TrueFalseString(this.checkBoxBlackoutShowAfterStop.Checked), false));
								File.WriteLine(makeKeyValuePair("Show_HoldLastScene", TrueFalseString(this.checkBoxHoldLastScene.Checked), false));
								File.WriteLine(makeKeyValuePair("Show_LastShowRecall", TrueFalseString(this.checkBoxLastShowRecall.Checked), false));

								File.WriteLine(makeKeyValuePair("TFTP_ReadAccess", TrueFalseString(this.checkBoxTFTPReadAccess.Checked), false));
								File.WriteLine(makeKeyValuePair("TFTP_WriteAccess", TrueFalseString(this.checkBoxTFTPWriteAccess.Checked), false));
								// The TFTP client and NTP server boxes both pass through
								// IPAddress.Parse, so text that is not an address ends the save
								// through the FormatException handler below.
								File.WriteLine(makeKeyValuePair("TFTP_ClientIP", System.Net.IPAddress.Parse(this.textBoxTFTPClientAddress.Text).ToString(), false));

								File.WriteLine(makeKeyValuePair("Time_NTPServerIP", System.Net.IPAddress.Parse(this.textBoxNTPServerIP.Text).ToString(), false));
								File.WriteLine(makeKeyValuePair("Time_NTPPollInterval", maskedTextBoxNTPPollInterval.Text, false));

								// The time zone is the only entry in this block written with
								// quotes.
								File.WriteLine(makeKeyValuePair("Time_TimeZone", comboBoxTimeZone.Text, true));
								File.WriteLine(makeKeyValuePair("Time_USDateFormat", TrueFalseString(this.checkBoxUSDate.Checked), false));
								File.WriteLine(makeKeyValuePair("Time_CRONWait", TrueFalseString(this.checkBoxCRONWait.Checked), false));

								File.WriteLine(makeKeyValuePair("Time_DSTEnable", TrueFalseString(checkBoxDSTEnabled.Checked), false));
								// Records which of the two DST rule forms is selected; the day
								// fields and the week-number fields are written either way.
								File.WriteLine(makeKeyValuePair("Time_DSTSpecifiedDay", TrueFalseString(radioButtonSpecifiedDate.Checked), false));
								File.WriteLine(makeKeyValuePair("Time_DSTBeginMonth", comboBoxDSTBeginMonth.Text, false));
								File.WriteLine(makeKeyValuePair("Time_DSTBeginDay", maskedTextBoxDSTBeginDay.Text, false));
								File.WriteLine(makeKeyValuePair("Time_DSTBeginWeekNumber", comboBoxDSTBeginWeekDayNumber.Text, false));
								File.WriteLine(makeKeyValuePair("Time_DSTBeginWeekDay", comboBoxDSTBeginWeekDay.Text, false));
								File.WriteLine(makeKeyValuePair("Time_DSTBeginHour", maskedTextBoxDSTBeginHour.Text, false));

								File.WriteLine(makeKeyValuePair("Time_DSTEndMonth", comboBoxDSTEndMonth.Text, false));
								File.WriteLine(makeKeyValuePair("Time_DSTEndDay", maskedTextBoxDSTEndDay.Text, false));
								File.WriteLine(makeKeyValuePair("Time_DSTEndWeekNumber", comboBoxDSTEndWeekDayNumber.Text, false));
								File.WriteLine(makeKeyValuePair("Time_DSTEndWeekDay", comboBoxDSTEndWeekDay.Text, false));
								File.WriteLine(makeKeyValuePair("Time_DSTEndHour", maskedTextBoxDSTEndHour.Text, false));

								File.WriteLine(makeKeyValuePair("Triggering_eDMXTrigger", TrueFalseString(checkBoxPlaybackExternalTrigger.Checked), false));
								File.WriteLine(makeKeyValuePair("Triggering_UpDownGo", TrueFalseString(checkBoxTriggerUpDown.Checked), false));
								File.WriteLine(makeKeyValuePair("Triggering_eDMXControl", TrueFalseString(checkBoxSYVALORControlExternalTrigger.Checked), false));
								File.WriteLine(makeKeyValuePair("Triggering_SkipScript", TrueFalseString(checkBoxSkipScript.Checked), false));

								File.WriteLine(makeKeyValuePair("Triggering_PlaybackTriggerUniverseEnable", TrueFalseString(checkBoxPlaybackTriggerUniverse.Checked), false));
								// Trigger universes are saved one-based like the port universes,
								// e.g. DMXUniverse 4 is written as 5.
								File.WriteLine(makeKeyValuePair("Triggering_PlaybackTriggerUniverse", (this.universeInputPlaybackTriggerUniverse.DMXUniverse + 1).ToString(), false));
								File.WriteLine(makeKeyValuePair("Triggering_PlaybackGroup", maskedTextBoxPlaybackGroup.Text, false));
								File.WriteLine(makeKeyValuePair("Triggering_PlaybackMasterLevelEnable", TrueFalseString(checkBoxPlaybackUniverseMasterLevel.Checked), false));
								File.WriteLine(makeKeyValuePair("Triggering_PlaybackMasterLevelChannel", maskedTextBoxMasterLevelChannel.Text, false));

								File.WriteLine(makeKeyValuePair("Triggering_ShowRunUntilComplete", TrueFalseString(checkBoxShowComplete.Checked), false));

								File.WriteLine(makeKeyValuePair("Triggering_BroadcastTriggers", TrueFalseString(checkBoxExternalTriggerBroadcast.Checked), false));
								File.WriteLine(makeKeyValuePair("Triggering_RecordTriggerUniverseEnable", TrueFalseString(checkBoxRecordTriggerUniverseChannel.Checked), false));
								File.WriteLine(makeKeyValuePair("Triggering_RecordTriggerUniverse", (this.universeInputTriggerUniverse.DMXUniverse + 1).ToString(), false));
								File.WriteLine(makeKeyValuePair("Triggering_RecordTriggerChannel", maskedTextBoxTriggerChannel.Text, false));
							}
							File.WriteLine();
							// The closing comment line is written only when every entry above
							// succeeded.
							File.WriteLine("# Configuration end");
						}
						catch (FormatException)
						{
							// An address box that holds no valid address leaves no half-written file behind.
							File.Close();
							// The writer is closed first so the file can be deleted; the finally
							// block then calls Close again, which has no further effect on a
							// closed StreamWriter.
							System.IO.File.Delete(SaveFileDialogSYVALORChannelDMXFile.FileName);
							Error.MessageBox("Configuration not saved: an IP address is not valid");
						}
						finally
						{
							// Runs on every path, including after the catch, so the file handle is
							// released; exceptions other than FormatException still propagate
							// after it.
							File.Close();
						}
					}
				}
				else
				{
					MessageBox.Show("Firmware v3.3+ required for load/save support", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Reads a .yml file and applies its entries to the panels through loadKeyValue, but only
		/// once the file has shown the expected manufacturer and the selected device's label.
		/// </summary>
		private void loadConfigurationToolStripMenuItem1_Click(object sender, EventArgs e)
		{

			if (_SelectedDevice != null)
			{
				// Same byte swap as in the save handler, with the same requirement of a version
				// above 3.2.
				Int32 FirmwareVersion = ((_SelectedDevice.Properties.FirmwareVersion & 0xFF) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8);

				if (FirmwareVersion > 0x0302) //V3.2
				{
					string Extension = "*.yml";
					var OpenFileDialogSolteTraFile = new OpenFileDialog();
					OpenFileDialogSolteTraFile.InitialDirectory = Properties.Settings.Default.ConfigurationPath;
					OpenFileDialogSolteTraFile.Filter = "Configuration File (" + Extension + ")|" + Extension;

					if (OpenFileDialogSolteTraFile.ShowDialog() == DialogResult.OK)
					{
						// A chosen file without the .yml extension, in any letter case, is ignored
						// without a message.
						if (OpenFileDialogSolteTraFile.SafeFileName.EndsWith(".yml", StringComparison.OrdinalIgnoreCase))
						{
							string PathToSave = System.IO.Path.GetDirectoryName(OpenFileDialogSolteTraFile.FileName);
							if (PathToSave != Properties.Settings.Default.ConfigurationPath)
							{
								Properties.Settings.Default.ConfigurationPath = PathToSave;
								Properties.Settings.Default.Save();
							}

							// The whole file is read at once, and each line then passes through
							// the flag checks below.
							string[] Lines = System.IO.File.ReadAllLines(OpenFileDialogSolteTraFile.FileName);

							// The three flags can be set in any order, by the '---' marker, the
							// manufacturer entry and a Device entry equal to the current label
							// text; no line is applied until all three are true.
							bool ValidFile = false;
							bool ManufacturerMatch = false;
							bool DevicenMatch = false;

							foreach (string Line in Lines)
							{
								// Once all three flags are set, every later line containing ':'
								// goes to loadKeyValue, including a repeated header entry; lines
								// without ':' fall through to the checks below, so blank lines are
								// skipped.
								if (ValidFile && ManufacturerMatch && DevicenMatch && Line.Contains(":")) // use config
								{
									try
									{
										loadKeyValue(Line);
									}
									catch
									{
										// The first line that loadKeyValue rejects stops the whole
										// load; entries applied before it stay on the panels, and
										// no further message follows.
										MessageBox.Show("Error processing line:\n" + Line, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
										break;
									}
								}
								else if (Line.Trim() == "---")
								{
									ValidFile = true;
								}
								else if (checkKeyValue(Line, "Manufacturer", "SolnoNex"))
								{
									ManufacturerMatch = true;
								}
								else if (checkKeyValue(Line, "Device", labelDevice.Text))
								{
									// Matching the device resets each port's pixel type and
									// frequency to 0xFF before any setting line can run, because
									// loading starts only after this match.
									DevicenMatch = true;

									//------------------- reset output types to default, flag ones that are changed, as subsequetn Port group size fields will be blanked.

									Port1_PixelType = 0xFF;       // not set explictely = default
									Port2_PixelType = 0xFF;
									Port3_PixelType = 0xFF;
									Port4_PixelType = 0xFF;
									Port1_PixelFrequency = 0xFF;      // not set explictely = default
									Port2_PixelFrequency = 0xFF;
									Port3_PixelFrequency = 0xFF;
									Port4_PixelFrequency = 0xFF;
								}
							}
							// A missing marker or manufacturer is reported as a bad file before
							// the device check; a file that never matched the device applies
							// nothing and is reported as being for other hardware.
							if (ValidFile == false || ManufacturerMatch == false)
							{
								MessageBox.Show("Bad configuration file", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							else if (DevicenMatch == false)
							{
								MessageBox.Show("Configuration file does not match selected hardware", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}
					}
				}
				else
				{
					MessageBox.Show("Firmware v3.3+ required for load/save support", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}


		private void listViewDevices_DoubleClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Delete the configuration file (conf.yml), if any, from the selected device
		/// </summary>
		private void deleteConfymlFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Sends a delete command for conf.yml to the selected device, but only when it is
			// reachable and its firmware is 3.12 or later.
			if (_SelectedDevice != null)
			{
				// The adapter chosen in the combo box supplies the local address and mask for the
				// reachability check.
				NetworkAdapterSettings FormSelected = comboBoxNetworkAdapter.SelectedItem as NetworkAdapterSettings;

				// A device outside the adapter's subnet is refused unless unicast polling is
				// switched on.
				if (!ipConfigControl1.IsInSameSubnet(FormSelected.IP, FormSelected.SubnetMask, _SelectedDevice.Properties.IP) && this.unicastPollToolStripMenuItem.Checked == false)
				{
					MessageBox.Show("Selected device is not accessible from current network subnet\nChange network settings accordingly", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{

					if (_SelectedDevice != null)
					{
						Int32 FirmwareVersion = ((_SelectedDevice.Properties.FirmwareVersion & 0xFF) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8);
						// Byte-swapped as in the load and save handlers; a stored 0x0C03 becomes
						// 0x030C, the lowest version accepted.
						if (FirmwareVersion >= 0x030C)  //3.12
						{
							var command = new ArtNet.ArtNetCommand(106, 107, "DELETE=conf.yml");
							// The command is only queued to the device's IP and port; this handler
							// shows no result of the deletion.
							_Communicator.EnqueuePacket(command, new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port));

						}
						else
						{
							MessageBox.Show("Firmware v3.12+ required", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true, that is on an explicit Dispose
			// call; base.Dispose runs in both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
