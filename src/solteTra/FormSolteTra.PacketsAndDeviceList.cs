using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Timers;
using System.Text;


using ArtNet;
using solteTra.Properties;


namespace solteTra
{
    public partial class FormSolteTra : Form
    {

        /// <summary>
        /// Builds the settings packet used for firmware 3.00 and later by reading the current state
        /// of the form's controls and _UniverseConfiguration; it sends nothing itself. The Parse
        /// calls on text boxes throw on bad text, so a single invalid field aborts the whole build
        /// and no partial packet is returned.
        /// </summary>
        private ArtNetPacketSettingsNew CreateSettingsNewPacket(ArtNetDevice SelectedDevice)
        {
            ArtNetPacketSettingsNew packet = new ArtNetPacketSettingsNew();

            packet.Version = 0x0251;                            // Major, Minor Version
            // The magic-number set depends on the fourth MAC byte. Values 0x30 through 0x4F pick
            // the MAX set and anything else picks the default set; for example, MAC[3] = 0x35
            // picks MagicNumbersMAX and 0x50 picks MagicNumbers. This test reads the
            // _SelectedDevice field while the MAC copy below reads the parameter, and the update
            // handler passes _SelectedDevice itself, so both refer to the same device.
            if (_SelectedDevice.Properties.MAC[3] >= 0x30 && _SelectedDevice.Properties.MAC[3] < 0x50)
            {
                packet.MagicNumber1 = ArtNetPacketSettingsNew.MagicNumbersMAX[0];                   // Magic number of MAX
                packet.MagicNumber2 = ArtNetPacketSettingsNew.MagicNumbersMAX[1];                   // Magic number of MAX
                packet.MagicNumber3 = ArtNetPacketSettingsNew.MagicNumbersMAX[2];                   // Magic number of MAX
                packet.MagicNumber4 = ArtNetPacketSettingsNew.MagicNumbersMAX[3];                   // Magic number of MAX
            }
            else
            {
                packet.MagicNumber1 = ArtNetPacketSettingsNew.MagicNumbers[0];                      // Magic number of syvaLor
                packet.MagicNumber2 = ArtNetPacketSettingsNew.MagicNumbers[1];                      // Magic number of syvaLor
                packet.MagicNumber3 = ArtNetPacketSettingsNew.MagicNumbers[2];                      // Magic number of syvaLor
                packet.MagicNumber4 = ArtNetPacketSettingsNew.MagicNumbers[3];                      // Magic number of syvaLor
            }
            // Copies all six MAC bytes into the packet, so both MAC arrays must hold at least six
            // entries.
            for (int index = 0; index < 6; index++)
            {
                packet.MAC[index] = SelectedDevice.Properties.MAC[index];           // MAC of the device we're configuring
            }
            packet.Command = SettingsCommand.UpdateUniverse;      // Update Ports command
            // The radio buttons are tested in order and the first checked one wins. If none of
            // 10.x, 2.x or DHCP is checked, the mode falls through to CustomIP.
            if (this.radioButton10IP.Checked == true)
            {
                packet.NetworkMode = NetworkMode.Fixed10Dot;            // Set to Fixed 10.x.x.x Mode
            }
            else if (this.radioButton2IP.Checked == true)
            {
                packet.NetworkMode = NetworkMode.Fixed2Dot;             // Set to Fixed 2.x.x.x Mode
            }
            else if (this.radioButtonDHCP.Checked == true)
            {
                packet.NetworkMode = NetworkMode.DHCP;                  // Set to DHCP Mode
            }
            else
            {
                packet.NetworkMode = NetworkMode.CustomIP;              // Set to CustomIP Mode
            }
            // The broadcast threshold is a single device-wide value, so it is taken from the first
            // universe configuration only; thresholds held in the other entries are not sent.
            packet.ArtNetBroadcastThreshold = Convert.ToByte(_UniverseConfiguration[0].BroadcastThreshold);

            // Exactly four port entries are filled, so _UniverseConfiguration must hold at least
            // four items and PortSettings and ChannelOffset at least four slots, or indexing
            // throws. The Convert calls throw rather than wrap when a value does not fit the
            // target type.
            for (int i = 0; i < 4; i++)
            {
                packet.PortSettings[i].MergeMode = Convert.ToByte(_UniverseConfiguration[i].MergeMode);     // Set merge mode
                packet.PortSettings[i].OperationMode = _UniverseConfiguration[i].OperationMode;    // Set the operation mode
                packet.PortSettings[i].DiscoveryPacketSpacing = _UniverseConfiguration[i].PacketSpacing;    // Set the minimum time between the ArtPollReply packets
                packet.PortSettings[i].DiscoveryPeriod = Convert.ToUInt16(_UniverseConfiguration[i].DiscoveryPeriod);        // Set the time between unsolicited ArtPollReply packets (seconds) 0 = disable unsolicited ArtPollReply packets
                packet.PortSettings[i].UpdateRate = Convert.ToByte(_UniverseConfiguration[i].UpdateRate);    // Set the universe update rate
                packet.PortSettings[i].DMXUniverse = (ushort)_UniverseConfiguration[i].DMXUniverse;           // Set the Destination DMX universe
                packet.ChannelOffset[i] = _UniverseConfiguration[i].ChannelOffset;
                // An empty SingleIP string is sent as 0.0.0.0. Any other text must parse as an IP
                // address, or IPAddress.Parse throws FormatException.
                if (_UniverseConfiguration[i].SingleIP == "")
                {
                    packet.PortSettings[i].SingleIP = IPAddress.Parse("0.0.0.0");   // Set the Destination IP to broadcast
                }
                else
                {
                    packet.PortSettings[i].SingleIP = IPAddress.Parse(_UniverseConfiguration[i].SingleIP);  // Set the Destination IP for single mode
                }
            }
            // Each checkbox contributes a distinct single bit, so adding them is the same as
            // OR-ing and no bits can carry into each other. For example, playback plus TFTP read
            // access gives 0x01 + 0x04 = 0x0005, and all sixteen checked gives 0xFFFF, which still
            // fits in a ushort.
            ushort RPOptions = 0;
            if (checkBoxPlaybackEnable.Checked == true)
            {
                RPOptions += 0x01;
            }
            if (checkBoxRecorderEnable.Checked == true)
            {
                RPOptions += 0x02;
            }
            if (checkBoxTFTPReadAccess.Checked == true)
            {
                RPOptions += 0x04;
            }
            if (checkBoxTFTPWriteAccess.Checked == true)
            {
                RPOptions += 0x08;
            }
            if (checkBoxRecordTriggerUniverseChannel.Checked == true)
            {
                RPOptions += 0x10;
            }
            if (checkBoxPlaybackExternalTrigger.Checked == true)
            {
                RPOptions += 0x20;
            }
            if (checkBoxExternalTriggerBroadcast.Checked == true)
            {
                RPOptions += 0x40;
            }
            if (checkBoxPlaybackMerge.Checked == true)
            {
                RPOptions += 0x80;
            }
            if (checkBoxRecordMonitor.Checked == true)
            {
                RPOptions += 0x0100;
            }
            if (checkBoxPlaybackTriggerUniverse.Checked == true)
            {
                RPOptions += 0x0200;
            }
            if (checkBoxHoldLastScene.Checked == true)
            {
                RPOptions += 0x0400;
            }
            if (checkBoxTriggerUpDown.Checked == true)
            {
                RPOptions += 0x0800;
            }
            if (checkBoxLastShowRecall.Checked == true)
            {
                RPOptions += 0x1000;
            }
            if (checkBoxPlaybackUniverseMasterLevel.Checked == true)
            {
                RPOptions += 0x2000;
            }
            if (checkBoxMulticastOutput.Checked == true)
            {
                RPOptions += 0x4000;
            }
            if (checkBoxBlackoutShowAfterStop.Checked == true)
            {
                RPOptions += 0x8000;
            }
            packet.RPOptions = RPOptions;
            // The TFTP client address text must be a valid IP address; otherwise IPAddress.Parse
            // throws and no packet is returned.
            packet.Tftp_Client_IPaddr = IPAddress.Parse(textBoxTFTPClientAddress.Text);
            packet.TriggerUniverse = (ushort)universeInputTriggerUniverse.DMXUniverse;
            ushort channel = 0;
            // If the trigger channel text does not parse, TriggerChannel keeps whatever value the
            // packet constructor gave it. By contrast, the master level channel below is
            // explicitly forced to 0 on failure.
            if (UInt16.TryParse(maskedTextBoxTriggerChannel.Text, out channel))
            {
                packet.TriggerChannel = channel;
            }
            packet.PlaybackTriggerUniverse = (ushort)(universeInputPlaybackTriggerUniverse.DMXUniverse);
            // Byte.Parse accepts only 0 to 255: larger numbers throw OverflowException, and empty
            // or non-numeric text throws FormatException. The same applies to the playback group,
            // NTP poll interval and DST day and hour fields.
            packet.IGMPReportPeriod = Byte.Parse(maskedTextBoxIGMPUnsolicitedPeriod.Text);
            if (UInt16.TryParse(maskedTextBoxMasterLevelChannel.Text, out channel))
            {
                packet.MasterLevelChannel = channel;
            }
            else
            {
                packet.MasterLevelChannel = 0;
            }
            packet.PlaybackGroup = Byte.Parse(maskedTextBoxPlaybackGroup.Text);
            // The second option word uses only seven bits (0x01 to 0x40), so its largest value is
            // 0x7F. The specified-date radio button sets a bit here just as the checkboxes do.
            ushort RPOptions2 = 0;
            if (checkBoxSYVALORControlExternalTrigger.Checked == true)
            {
                RPOptions2 += 0x01;
            }
            if (checkBoxShowComplete.Checked == true)
            {
                RPOptions2 += 0x02;
            }
            if (checkBoxSkipScript.Checked == true)
            {
                RPOptions2 += 0x04;
            }
            if (checkBoxUSDate.Checked == true)
            {
                RPOptions2 += 0x08;
            }
            if (checkBoxDSTEnabled.Checked == true)
            {
                RPOptions2 += 0x10;
            }
            if (radioButtonSpecifiedDate.Checked == true)
            {
                RPOptions2 += 0x20;
            }
            if (checkBoxCRONWait.Checked == true)
            {
                RPOptions2 += 0x40;
            }
            packet.RPOptions2 = RPOptions2;
            // The NTP server address follows the same throw-on-invalid rule as the TFTP address.
            packet.NTP_Server_IP = IPAddress.Parse(textBoxNTPServerIP.Text);
            packet.NTP_Server_Poll_Interval = Byte.Parse(maskedTextBoxNTPPollInterval.Text);
            // With no time zone chosen, the combo box is set to its first entry before being used
            // as an index into _TimeZone; this also changes the visible selection on the form.
            // _TimeZone must have at least as many entries as the combo box has items.
            if (comboBoxTimeZone.SelectedIndex == -1)
            {
                comboBoxTimeZone.SelectedIndex = 0;
            }
            packet.TimeZoneOffset = _TimeZone[comboBoxTimeZone.SelectedIndex].tzval;
            // Each combo box index is sent directly as the encoded value, so the order of items in
            // each DST combo box defines what is sent. An unselected box gives -1, which
            // Convert.ToByte rejects with OverflowException.
            packet.DST_Begin_Month = Convert.ToByte(comboBoxDSTBeginMonth.SelectedIndex);
            packet.DST_Begin_Day = Byte.Parse(maskedTextBoxDSTBeginDay.Text);
            packet.DST_Begin_WeekDay = Convert.ToByte(comboBoxDSTBeginWeekDay.SelectedIndex);
            packet.DST_Begin_Week = Convert.ToByte(comboBoxDSTBeginWeekDayNumber.SelectedIndex);
            packet.DST_Begin_Hour = Byte.Parse(maskedTextBoxDSTBeginHour.Text);

            packet.DST_End_Month = Convert.ToByte(comboBoxDSTEndMonth.SelectedIndex);
            packet.DST_End_Day = Byte.Parse(maskedTextBoxDSTEndDay.Text);
            packet.DST_End_WeekDay = Convert.ToByte(comboBoxDSTEndWeekDay.SelectedIndex);
            packet.DST_End_Week = Convert.ToByte(comboBoxDSTEndWeekDayNumber.SelectedIndex);
            packet.DST_End_Hour = Byte.Parse(maskedTextBoxDSTEndHour.Text);

            return packet;
        }

        /// <summary>
        /// Builds the pixel-controller settings packet from the form: panel options, sixteen
        /// universe inputs and per-output settings from _LeDMXPortConfiguration. Output slots are
        /// filled in pairs, with entry i supplying slot i and slot i + 4, and slots 8 to 15 receive
        /// fixed defaults.
        /// </summary>
        private ArtNetPacketLeDMXSettings CreateLeDMXSettingsPacket(ArtNetDevice SelectedDevice)
        {
            ArtNetPacketLeDMXSettings packet = new ArtNetPacketLeDMXSettings();

            // The default magic-number set is chosen when either the OEM code matches or the
            // fourth MAC byte is 0x10; every other device gets the MAX set.
            if (SelectedDevice.Properties.Oem == 27657 || SelectedDevice.Properties.MAC[3] == 0x10)
            {
                packet.MagicNumber1 = ArtNetPacketLeDMXSettings.MagicNumbers[0];                      // Magic number of syvaLor or le-DMX-PRO1
                packet.MagicNumber2 = ArtNetPacketLeDMXSettings.MagicNumbers[1];                      // Magic number of syvaLor or le-DMX-PRO1
                packet.MagicNumber3 = ArtNetPacketLeDMXSettings.MagicNumbers[2];                      // Magic number of syvaLor or le-DMX-PRO1
                packet.MagicNumber4 = ArtNetPacketLeDMXSettings.MagicNumbers[3];                      // Magic number of syvaLor or le-DMX-PRO1
            }
            else
            {
                packet.MagicNumber1 = ArtNetPacketLeDMXSettings.MagicNumbersMAX[0];                   // eDMXx8-MINI-MAX Magic number
                packet.MagicNumber2 = ArtNetPacketLeDMXSettings.MagicNumbersMAX[1];                   // eDMXx8-MINI-MAX Magic number
                packet.MagicNumber3 = ArtNetPacketLeDMXSettings.MagicNumbersMAX[2];                   // eDMXx8-MINI-MAX Magic number
                packet.MagicNumber4 = ArtNetPacketLeDMXSettings.MagicNumbersMAX[3];                   // eDMXx8-MINI-MAX Magic number
            }
            for (int index = 0; index < 6; index++)
            {
                packet.MAC[index] = SelectedDevice.Properties.MAC[index];           // MAC of the device we're configuring
            }
            packet.Command = SettingsCommand.UpdateUniverse;      // Update Ports command
            // The combo box index is used as the encoded sync and mapping value, so an unselected
            // box (-1) makes Convert.ToByte throw. Slider DisplayValue readings are converted the
            // same way and must lie in 0 to 255.
            packet.SyncMode = Convert.ToByte(comboBoxSyncMode.SelectedIndex);       // Panel Sync Mode - 0-7
            packet.OutputRate = Convert.ToByte(customSilderUpdateRate.DisplayValue);       // Output rate (8-40 fps)
            packet.MappingMode = Convert.ToByte(comboBoxMappingMode.SelectedIndex);  // Panel mapping mode (0..4)
            packet.MasterLevel = Convert.ToByte(customSilderMasterLevel.DisplayValue);     // Master level
            // The alternate priority text is normalised before use: spaces are removed for the
            // comparison, values above 200 are rewritten as "200", and an empty box is rewritten
            // as "0". The rewritten text stays in the text box, so after clamping the form shows
            // the value that is sent.
            if (maskedTextBoxAltPriority.Text != "")
            {
                if (Convert.ToUInt32(maskedTextBoxAltPriority.Text.Replace(" ","")) > 200)
                {
                    maskedTextBoxAltPriority.Text = "200";
                }
                if (Convert.ToUInt32(maskedTextBoxAltPriority.Text.Replace(" ", "")) < 0)
                {
                    maskedTextBoxAltPriority.Text = "0";
                }
            }
            else
            {
                maskedTextBoxAltPriority.Text = "0";
            }
            packet.AlternateMappingPriority = Convert.ToByte(maskedTextBoxAltPriority.Text);            // Alt DMX Universe Priority
            packet.AlternateMappingMasterLevel = Convert.ToByte(customSilderMasterLevelAlt.DisplayValue);   // Master level
            // The expression swaps the two bytes of FirmwareVersion before comparing with 3.01,
            // which is (3 << 8) + 1 = 769. For example, raw 0x0103 becomes 0x0301 = 769 and is not
            // older, while raw 0x0003 becomes 0x0300 = 768 and is. For older firmware, any mapping
            // mode above 4 is replaced with 0.
            if ((((_SelectedDevice.Properties.FirmwareVersion & 0xff) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8)) < (3 << 8) + 1)
            {
                if (packet.MappingMode > 4)
                {
                    packet.MappingMode = 0;
                }
            }

            // Each of the sixteen universe inputs maps to the Universe slot one below its own
            // number, so universeInput1 fills slot 0.
            packet.Universe[0] = (ushort)(universeInput1.DMXUniverse);
            packet.Universe[1] = (ushort)(universeInput2.DMXUniverse);
            packet.Universe[2] = (ushort)(universeInput3.DMXUniverse);
            packet.Universe[3] = (ushort)(universeInput4.DMXUniverse);
            packet.Universe[4] = (ushort)(universeInput5.DMXUniverse);
            packet.Universe[5] = (ushort)(universeInput6.DMXUniverse);
            packet.Universe[6] = (ushort)(universeInput7.DMXUniverse);
            packet.Universe[7] = (ushort)(universeInput8.DMXUniverse);
            packet.Universe[8] = (ushort)(universeInput9.DMXUniverse);
            packet.Universe[9] = (ushort)(universeInput10.DMXUniverse);
            packet.Universe[10] = (ushort)(universeInput11.DMXUniverse);
            packet.Universe[11] = (ushort)(universeInput12.DMXUniverse);
            packet.Universe[12] = (ushort)(universeInput13.DMXUniverse);
            packet.Universe[13] = (ushort)(universeInput14.DMXUniverse);
            packet.Universe[14] = (ushort)(universeInput15.DMXUniverse);
            packet.Universe[15] = (ushort)(universeInput16.DMXUniverse);

            // For entry i, slot i takes the main settings and slot i + 4 takes the Alt group size,
            // start universe, start channel, reverse and zig-zag. Output type, length, colour
            // order and null pixels are the same in both slots. Slots stay within 0 to 7 and clear
            // of the defaults below only while _LeDMXPortConfiguration holds at most four entries;
            // with four entries, slots 0 to 3 and 4 to 7 are filled.
            for (int i = 0; i < _LeDMXPortConfiguration.Count; i++)
            {
                // Port 1
                packet.OutputType[i] = Convert.ToByte(_LeDMXPortConfiguration[i].OutputType);
                packet.LengthPixels[i] = Convert.ToUInt16(_LeDMXPortConfiguration[i].LengthPixels);
                packet.GroupSize[i] = Convert.ToByte(_LeDMXPortConfiguration[i].GroupSize);
                packet.ColourOrder[i] = Convert.ToByte(_LeDMXPortConfiguration[i].ColourOrder);
                packet.StartUniverse[i] = (ushort)_LeDMXPortConfiguration[i].StartUniverse;
                packet.StartChannel[i] = (ushort)_LeDMXPortConfiguration[i].StartChannel;
                packet.Reverse[i] = Convert.ToByte(_LeDMXPortConfiguration[i].Reverse);
                packet.ZigZag[i] = Convert.ToByte(_LeDMXPortConfiguration[i].ZigZag);
                packet.NullPixels[i] = Convert.ToByte(_LeDMXPortConfiguration[i].NullPixels);

                // Port 2
                packet.OutputType[i + 4] = Convert.ToByte(_LeDMXPortConfiguration[i].OutputType);
                packet.LengthPixels[i + 4] = Convert.ToUInt16(_LeDMXPortConfiguration[i].LengthPixels);
                packet.GroupSize[i + 4] = Convert.ToByte(_LeDMXPortConfiguration[i].GroupSizeAlt);
                packet.ColourOrder[i + 4] = Convert.ToByte(_LeDMXPortConfiguration[i].ColourOrder);
                packet.StartUniverse[i + 4] = (ushort)_LeDMXPortConfiguration[i].StartUniverseAlt;
                packet.StartChannel[i + 4] = (ushort)_LeDMXPortConfiguration[i].StartChannelAlt;
                packet.Reverse[i + 4] = Convert.ToByte(_LeDMXPortConfiguration[i].ReverseAlt);
                packet.ZigZag[i + 4] = Convert.ToByte(_LeDMXPortConfiguration[i].ZigZagAlt);
                packet.NullPixels[i + 4] = Convert.ToByte(_LeDMXPortConfiguration[i].NullPixels);
            }
            // Slots 8 to 15 are not taken from the form. Each gets output type 0, 170 pixels,
            // group size 1, colour order 0, start channel 1 and a start universe of i - 1, so slot
            // 8 starts at universe 7 and slot 15 at universe 14.
            for (int i = 8; i < 16; i++)
            {
                packet.OutputType[i] = 0;
                packet.LengthPixels[i] = 170;
                packet.GroupSize[i] = 1;
                packet.ColourOrder[i] = 0;
                packet.StartUniverse[i] = (ushort)(i-1);
                packet.StartChannel[i] = (ushort)1;
                packet.Reverse[i] = 0;
                packet.ZigZag[i] = 0;
                packet.NullPixels[i] = 0;
            }
            return packet;
        }

        /// <summary>
        /// Builds an older-format settings packet that sets up to four ports to a fixed
        /// configuration in CustomIP mode, using the default magic numbers and command code 0x85. A
        /// port count of 0 or above 4 returns null, so callers must check for null before sending.
        /// </summary>
        private ArtNetPacketSettings CreateResetIPPacket(byte NumberOfPorts)
        {
            if (NumberOfPorts > 0 && NumberOfPorts <= 4)
            {
                ArtNetPacketSettings packet = new ArtNetPacketSettings(NumberOfPorts);

                packet.MagicNumber1 = ArtNetPacketSettings.MagicNumbers[0];                     // Magic number of syvaLor
                packet.MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1];                     // Magic number of syvaLor
                packet.MagicNumber3 = ArtNetPacketSettings.MagicNumbers[2];                     // Magic number of syvaLor
                packet.MagicNumber4 = ArtNetPacketSettings.MagicNumbers[3];                     // Magic number of syvaLor
                packet.Command = (SettingsCommand)0x85;
                packet.NetworkMode = NetworkMode.CustomIP;                                  // Set to CustomIP Mode
                packet.ArtNetBroadcastThreshold = 0;

                // Port i gets universe i, so a three-port packet covers universes 0, 1 and 2;
                // every other field is the same on each port.
                for (byte i = 0; i < NumberOfPorts; i++)
                {
                    packet.PortSettings[i].MergeMode = Convert.ToByte(0);           // Set merge mode
                    packet.PortSettings[i].OperationMode = OperationMode.Transmit;  // Set the Outgoing mode
                    packet.PortSettings[i].DiscoveryPacketSpacing = 1;              // Set the minimum time between the ArtPollReply packets
                    packet.PortSettings[i].DiscoveryPeriod = 0;                     // Set the unsolicited ArtPollReply packets off
                    packet.PortSettings[i].UpdateRate = Convert.ToByte(40);         // Set the universe update rate to 25fps
                    packet.PortSettings[i].DMXUniverse = i;                         // Set the Destination DMX universe
                }
                return packet;
            }
            return null;
        }

        /// <summary>
        /// Builds an Art-Address packet that repeats the selected device's current short and long
        /// names. It sets 127 in all four input switches, all four output switches and the
        /// sub-switch, with command 0. It reads _SelectedDevice directly, so that field must be
        /// non-null when this is called.
        /// </summary>
        private ArtNetPacketAddress CreateArtAddressPacket()
        {
            ArtNetPacketAddress packet = new ArtNetPacketAddress();
            packet.ShortName = _SelectedDevice.Properties.ShortName;
            packet.LongName = _SelectedDevice.Properties.LongName;
            
            packet.SwIn[0] = 127;
            packet.SwIn[1] = 127;
            packet.SwIn[2] = 127;
            packet.SwIn[3] = 127;
            packet.SwOut[0] = 127;
            packet.SwOut[1] = 127;
            packet.SwOut[2] = 127;
            packet.SwOut[3] = 127;
            packet.SubSwitch = 127;
            packet.Command = 0;     // normal Art-Address mode
            return packet;
        }
             
        /// <summary>
        /// Sends the form's settings to the selected device, choosing the packet format by firmware
        /// version; nothing happens when no device is selected.
        /// </summary>
        private void universeConfiguration_UpdateClickedEvent(object sender, ControlEventArgs e)
        {
            if (_SelectedDevice != null)
            {
                // The byte-swapped firmware number is compared with 2.04, which is (2 << 8) + 4 =
                // 516; for example, raw 0x0302 becomes 0x0203 = 515, which is older. Only devices
                // whose fourth MAC byte is 0 are blocked this way; they get a warning and nothing
                // is sent.
                if (((((_SelectedDevice.Properties.FirmwareVersion & 0xff) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8)) < (2 << 8) + 4) && _SelectedDevice.Properties.MAC[3] == 0)
                {
                    MessageBox.Show("Upgrade your syvaLor firmware!\nThis version of syvaLor Configuration is not compatible\nClick the Firmware Update button to proceed", "Firmware out of date", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Firmware 3.00 and later (768 or more after the byte swap) gets the new settings
                // packet; anything older gets the older format built by CreateSettingsPacket.
                if (((((_SelectedDevice.Properties.FirmwareVersion & 0xff) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8)) >= (3 << 8)))      // use 3.00+ firmware
                {
                    ArtNetPacketSettingsNew packetNew = CreateSettingsNewPacket(_SelectedDevice);
                    if (packetNew != null)
                    {
                        if (settingsBroadcastToolStripMenuItem.Checked == true)
                        {
                            _Communicator.EnqueuePacket(packetNew, new IPEndPoint(IPAddress.Parse("255.255.255.255"), _SelectedDevice.Properties.Port));  // broadcast to all devices
                        }
                        else
                        {
                            _Communicator.EnqueuePacket(packetNew, new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port));
                        }
                    }
                }
                else
                {
                    ArtNetPacketSettings packet = CreateSettingsPacket(_SelectedDevice);
                    if (packet != null)
                    {
                        // The older format is broadcast only when the broadcast option is on and
                        // exactly one device is listed. With two or more devices listed, it is
                        // sent to the selected device alone.
                        if (settingsBroadcastToolStripMenuItem.Checked == true && listViewDevices.Items.Count == 1)
                        {
                            _Communicator.EnqueuePacket(packet, new IPEndPoint(IPAddress.Parse("255.255.255.255"), _SelectedDevice.Properties.Port));  // broadcast to all devices
                        }
                        else
                        {
                            _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The four snapshot handlers differ only in the value passed to CreateSnapshotPacket: 1,
        /// 2, 4 and 8, one distinct bit per button. Each sends only to the selected device, never
        /// by broadcast, and only when a packet is returned.
        /// </summary>
        private void universeConfiguration_SnapshotClickedEvent1(object sender, ControlEventArgs e)
        {
            if (_SelectedDevice != null)
            {
                ArtNetPacketSnapshot packet = CreateSnapshotPacket(_SelectedDevice, 1);
                if (packet != null)
                {
                    _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port));
                }
            }
        }

        private void universeConfiguration_SnapshotClickedEvent2(object sender, ControlEventArgs e)
        {
            if (_SelectedDevice != null)
            {
                ArtNetPacketSnapshot packet = CreateSnapshotPacket(_SelectedDevice, 2);
                if (packet != null)
                {
                    _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port));
                }
            }
        }

        private void universeConfiguration_SnapshotClickedEvent3(object sender, ControlEventArgs e)
        {
            if (_SelectedDevice != null)
            {
                // The third button passes 4, not 3, keeping the one-bit-per-button pattern.
                ArtNetPacketSnapshot packet = CreateSnapshotPacket(_SelectedDevice, 4);
                if (packet != null)
                {
                    _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port));
                }
            }
        }

        private void universeConfiguration_SnapshotClickedEvent4(object sender, ControlEventArgs e)
        {
            if (_SelectedDevice != null)
            {
                ArtNetPacketSnapshot packet = CreateSnapshotPacket(_SelectedDevice, 8);
                if (packet != null)
                {
                    _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port));
                }
            }
        }


        /// <summary>
        /// Forwards to the main update button handler with the form as sender and empty event
        /// arguments, so both paths run the same update code.
        /// </summary>
        private void LsolteTra_UpdateClickedEvent(object sender, ControlEventArgs e)
        {
            buttonUpdate_Click(this, new EventArgs());
        }

        /// <summary>
        /// Timer-driven polling runs only when unicast polling is off. With automatic polling on, a
        /// broadcast poll goes out on every tick. Otherwise a poll is sent only while no devices
        /// are known or after _ShouldPollDevices has been set.
        /// </summary>
        private void _PollDevicesTimer_Tick(object sender, EventArgs e)
        {
            if (!this.unicastPollToolStripMenuItem.Checked)
            {
                if (autoDevicePollToolStripMenuItem.Checked)
                {
                    _Communicator.EnqueuePacket(new ArtNetPacketPoll(0x0E, _DiagnosticsLog.Priority), new IPEndPoint(IPAddress.Broadcast, _Communicator.ArtNetPort));
                }
                else
                {
                    if (_Communicator.NumberDevices == 0 || _ShouldPollDevices)
                    {
                        // The flag is cleared before the poll is queued, so one request produces
                        // one poll rather than a poll on every later tick.
                        _ShouldPollDevices = false;
                        _Communicator.EnqueuePacket(new ArtNetPacketPoll(0x0E, _DiagnosticsLog.Priority), new IPEndPoint(IPAddress.Broadcast, _Communicator.ArtNetPort));
                    }
                }
            }
        }

        /// <summary>
        /// Passes the list straight on; UpdateDeviceList itself moves to the UI thread when needed.
        /// </summary>
        private void _Communicator_DeviceListUpdatedEvent(ReadOnlyCollection<ArtNetDevice> Devices)
        {
            UpdateDeviceList(Devices);
        }

        /// <summary>
        /// Rebuilds the device list view from the given list. When called from another thread, it
        /// re-enters itself on the UI thread through Invoke, which blocks the caller until the
        /// rebuild finishes.
        /// </summary>
        public void UpdateDeviceList(ReadOnlyCollection<ArtNetDevice> Devices)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateDeviceListDelegate(UpdateDeviceList), new Object[] { Devices });
            }
            else
            {
                // While responses are muted, the list view is left as it is even though the device
                // list has changed.
                if(checkBoxMuteResponses.Checked == false)
                {
                    // Rebuilding the list is not a change of selection (Mono raises the event on Clear).
                    listViewDevices.SelectedIndexChanged -= listViewDevices_SelectedIndexChanged;
                    listViewDevices.Items.Clear();
                    foreach (ArtNetDevice device in Devices)
                    {
                        ListViewItem Item = new ListViewItem(device.Properties.IP.ToString());
                        Item.SubItems.Add(device.Properties.ShortName);
                        Item.Tag = device;
                        listViewDevices.Items.Add(Item);
                        // The previous selection is restored by reference, so it survives only if
                        // the new list still holds the same ArtNetDevice object; a device replaced
                        // by a new object appears unselected.
                        if (_SelectedDevice == device)
                        {
                            Item.Selected = true;
                        }
                  }
                    // The handler is re-attached only after the rebuild and re-selection, so
                    // restoring the selection does not raise a selection change either.
                    listViewDevices.SelectedIndexChanged += listViewDevices_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// Shows the node report on the label and stores it on the device behind the first selected
        /// list item; the Invoke path makes it callable from any thread.
        /// </summary>
        public void UpdateNodeReport(string NodeReport)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateNodeReportDelegate(UpdateNodeReport), new Object[] { NodeReport });
            }
            else
            {
                labelNodeReport.Text = "Node Report:      " + NodeReport;
                if (listViewDevices.SelectedItems.Count > 0)
                {
                    Object NewDevice = listViewDevices.SelectedItems[0].Tag;
                    // The Tag is checked by exact type before the cast, so an item whose Tag holds
                    // anything else only updates the label.
                    if (NewDevice.GetType() == typeof(ArtNetDevice))
                    {
                        ((ArtNetDevice)NewDevice).Properties.NodeReport = NodeReport;
                    }
                }
            }
        }

        /// <summary>
        /// Every transmitted packet except DMX data is logged to the message list with the time,
        /// direction, source and the packet's text form.
        /// </summary>
        private void _Communicator_TransmittedArtNetPacketEvent(ArtNetPacket Packet)
        {
            if (Packet.GetType() != typeof(ArtNetPacketDMX))
            {
                ListViewItem NewMessage = new ListViewItem(DateTime.Now.ToString());
                NewMessage.SubItems.Add("Transmitted");
                NewMessage.SubItems.Add(Packet.Source.ToString());
                NewMessage.SubItems.Add(Packet.ToString());
                AddNewMessage(NewMessage);
            }
        }

        /// <summary>
        /// Incoming packets are matched by exact runtime type, so a subclass would not match any
        /// branch. The three settings branches are mutually exclusive, while poll replies,
        /// diagnostics and logging are checked separately, so one packet can both update state and
        /// be logged.
        /// </summary>
        void _Communicator_ReceivedArtNetPacketEvent(ArtNetPacket Packet)
        {
            if (Packet.GetType() == typeof(ArtNetPacketSettings))
            {
                UpdateDeviceSettings((ArtNetPacketSettings)Packet);
            }
            else if (Packet.GetType() == typeof(ArtNetPacketSettingsNew))
            {
                UpdateDeviceSettingsNew((ArtNetPacketSettingsNew)Packet);
            }
            else if (Packet.GetType() == typeof(ArtNetPacketLeDMXSettings))
            {
                UpdateDeviceLeDMXSettings((ArtNetPacketLeDMXSettings)Packet);
            }
            if (Packet.GetType() == typeof(ArtNetPacketPollReply))
            {
                if (_SelectedDevice != null)
                {
                    ArtNetPacketPollReply Packet2Process = (ArtNetPacketPollReply)Packet;
                    // A poll reply updates the node report only when its IP equals the selected
                    // device's IP; replies from other nodes are only logged.
                    if (_SelectedDevice.Properties.IP.Equals(Packet2Process.IP))
                    {
                        UpdateNodeReport(Packet2Process.NodeReport.ToString());
                    }
                }
            }
            if (Packet.GetType() == typeof(ArtNetPacketDiagData))
            {
                ArtNetPacketDiagData Packet2Process = (ArtNetPacketDiagData)Packet;
                // Diagnostic data is decoded as ASCII before logging, so bytes above 127 appear as
                // question marks.
                Log.Write("ArtNetPacketDiagData: " + System.Text.Encoding.ASCII.GetString(Packet2Process.Data.ToArray()));
            }

            // DMX data is kept out of the message list in both directions.
            if (Packet.GetType() != typeof(ArtNetPacketDMX))
            {
                ListViewItem NewMessage = new ListViewItem(DateTime.Now.ToString());
                NewMessage.SubItems.Add("Received");
                NewMessage.SubItems.Add(Packet.Source.ToString());
                NewMessage.SubItems.Add(Packet.ToString());
                AddNewMessage(NewMessage);
            }
        }


        // A thread safe way to add messages to the ListView
        public void AddNewMessage(ListViewItem Message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AddMessageDelegate(AddNewMessage), new Object[] { Message });
            }
            else
            {
                // The newest message goes to the top. After each insert, the oldest entries at the
                // bottom are removed until at most _MAXMESSAGEHISTORY remain.
                listViewMessages.Items.Insert(0, Message);
                while(listViewMessages.Items.Count > _MAXMESSAGEHISTORY)
                {
                    listViewMessages.Items.RemoveAt(listViewMessages.Items.Count - 1);
                }
            }
        }

        private void FormSolteTra_Load(object sender, EventArgs e)
        {
        }

        private void dMXDataDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calling BringToFront after Show also raises the display when it is already open
            // behind other windows.
            _DMXDataDisplay.Show();
            _DMXDataDisplay.BringToFront();
        }

        /// <summary>
        /// Starts a fresh search: it unmutes responses, restarts the poll timer, clears the
        /// selection and the known devices, then sends one poll either to the unicast address or by
        /// broadcast.
        /// </summary>
        private void buttonPoll_Click(object sender, EventArgs e)
        {
            // The port warning is considered only on the first search. It appears when the
            // communicator is on port 16454, nothing has been found yet and unicast polling is
            // off.
            if (!_FirstSearch)
            {
                _FirstSearch = true;
                if (_Communicator.ArtNetPort == 16454 && listViewDevices.Items.Count == 0 && !unicastPollToolStripMenuItem.Checked)
                {
                    MessageBox.Show("Another application is using the ArtNet UDP port\n\nsyvaLor Configuration alternate UDP port activated\n*** Requires firmware 3.12+ ***", "ArtNet UDP Port", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            checkBoxMuteResponses.Checked = false;
            // Stop then Start resets the timer, so its next tick comes a full interval after this
            // manual poll.
            _PollDevicesTimer.Stop();
            _PollDevicesTimer.Start();
            UpdateSelectedDevice(null);
            // Devices are cleared before the poll goes out, so the list is rebuilt only from
            // replies to this search.
            _Communicator.ClearDetectedDevices();

            if (unicastPollToolStripMenuItem.Checked)
            {
                // The unicast address text must parse as an IP address, or IPAddress.Parse throws
                // before anything is queued.
                _Communicator.EnqueuePacket(new ArtNetPacketPoll(0x0E, _DiagnosticsLog.Priority), new IPEndPoint(IPAddress.Parse(textBoxUnicastPollIP.Text), _Communicator.ArtNetPort));
            }
            else
            {
                _Communicator.EnqueuePacket(new ArtNetPacketPoll(0x0E, _DiagnosticsLog.Priority), new IPEndPoint(IPAddress.Broadcast, _Communicator.ArtNetPort));
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout AboutForm = new FormAbout();
            AboutForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly after the dialog returns.
            AboutForm.Dispose();
        }

        /// <summary>
        /// Returns true if any listed device with EstaMan "kj" has firmware older than 3.00. With
        /// an empty list or no such device it returns false, and the loop checks every item rather
        /// than stopping at the first match.
        /// </summary>
        private bool OldFirmware()
        {
            bool Update = false;
            if (listViewDevices.Items.Count > 0)
            {
                for (int i = 0; i < listViewDevices.Items.Count; i++)
                {
                    Object SelObj = listViewDevices.Items[i].Tag;
                    if (SelObj.GetType() == typeof(ArtNetDevice))
                    {
                        ArtNetDevice Device = (ArtNetDevice)SelObj;
                        // This uses the same byte swap as elsewhere: raw 0x0202 stays 0x0202 =
                        // 514, below 768, so it counts as old, while raw 0x0003 gives 0x0300 = 768
                        // and does not.
                        if (Device.Properties.EstaMan == "kj" && ((((Device.Properties.FirmwareVersion & 0xff) << 8) + (Device.Properties.FirmwareVersion >> 8)) < (3 << 8)))  // Check we're using 3.00 firwmare
                        {
                            Update = true;
                        }
                    }
                }
            }
            return Update;
        }

        /// <summary>
        /// Takes every tab in _PortTabPages off the settings tab control. The Contains check skips
        /// tabs that are already gone, so repeated calls do nothing more.
        /// </summary>
        private void RemovePortTabs()
        {
            foreach (TabPage TP in _PortTabPages)
            {
                if (tabControlSettings.TabPages.Contains(TP))
                {
                    tabControlSettings.TabPages.Remove(TP);
                }
            }
        }
    }
}
