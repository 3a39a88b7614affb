/*
 * Fills the main form's device settings screen from settings replies sent by the selected Art-Net
 * node, and handles picking a device in the list and picking the local network adapter. Each of
 * the three update methods first moves onto the UI thread through Invoke and drops replies whose
 * source IP is not the selected device's. It then enables the network controls, loads the address
 * fields and chooses which options to offer from the device's MAC, OEM code and firmware version.
 * The list handler changes the shared _SelectedDevice through UpdateSelectedDevice and warns when
 * the device sits outside the adapter's subnet. The adapter handler rebinds the communicator to
 * the chosen adapter and port, then broadcasts a poll.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArtNet;


namespace solteTra
{
    public partial class FormSolteTra : Form
    {
        #region NetworkStuff

        /// <summary>
        /// Handles the older settings reply. When called from a non-UI thread, Invoke blocks the
        /// caller until the UI thread has run this same method, which then takes the else branch.
        /// Replies from any IP other than the selected device's are ignored, so a late answer from
        /// a previously selected device cannot overwrite the screen.
        /// </summary>
        public void UpdateDeviceSettings(ArtNetPacketSettings Packet)
        {
            if (InvokeRequired)
            {
                // Invoke yourself
                Invoke(new UpdateDeviceSettingsDelegate(UpdateDeviceSettings), Packet);
            }
            else if (_SelectedDevice != null && _SelectedDevice.Properties.IP.Equals(Packet.Source))
            {
                // keep the NIC configuration controls disabled until we get a NIC information back to
                // prevent random clicks changing things
                buttonUpdateIP.Enabled = true;
                buttonEnterBootloader.Enabled = true;
                buttonUpdateName.Enabled = true;
                foreach (var item in _PortTabPages)
                    item.Enabled = true;

                ipConfigControl1.IP = Packet.IP;
                ipConfigControl1.SubnetMask = Packet.SubnetMask;
                ipConfigControl1.DefaultGateway = Packet.Gateway;
                groupBoxNetworkSettings.Enabled = true;
                // DHCP starts disabled and is re-enabled below only when MAC byte 3 is non-zero
                // and the firmware is new enough. When byte 3 is zero, the two fixed-address modes
                // and custom IP are offered but DHCP never is.
                radioButtonDHCP.Enabled = false;
                //MAC ends in 00 - not a pro device - firmware will not change MAC address
                if (_SelectedDevice.Properties.MAC[3] == 0x00)
                {
                    radioButton10IP.Enabled = true;
                    radioButton2IP.Enabled = true;
                    radioButtonCustomIP.Enabled = true;
                }
                else
                {
                    radioButton10IP.Enabled = false;
                    radioButton2IP.Enabled = false;
                    radioButtonCustomIP.Enabled = true;
                    if (_SelectedDevice.Properties.Oem == 0x6C09)
                    { // will need to change with OEM code changes
                        // The low byte is the major version and the high byte the minor.
                        // FirmwareVersion 0x0502 gives major 2, minor 5, which passes here. Any
                        // major of 3 or more passes whatever the minor.
                        if (((_SelectedDevice.Properties.FirmwareVersion & 0xFF) == 0x02 && ((_SelectedDevice.Properties.FirmwareVersion >> 8) >= 0x05)) ||
                            (_SelectedDevice.Properties.FirmwareVersion & 0xFF) > 0x02)
                            radioButtonDHCP.Enabled = true;
                    }
                    else
                    {
                        // Other OEM codes need minor 0x0C with major 2, so 0x0502 fails. The
                        // packet's mode is then overwritten with CustomIP, and the switch below
                        // checks the custom radio button.
                        if (((_SelectedDevice.Properties.FirmwareVersion & 0xFF) == 0x02 && ((_SelectedDevice.Properties.FirmwareVersion >> 8) >= 0x0C)) ||
                            (_SelectedDevice.Properties.FirmwareVersion & 0xFF) > 0x02)
                            radioButtonDHCP.Enabled = true;
                        else
                            Packet.NetworkMode = NetworkMode.CustomIP;
                    }
                }
                // Each known mode checks its own radio button, and an unknown mode value falls
                // back to custom IP.
                switch (Packet.NetworkMode)
                {
                    case NetworkMode.CustomIP:
                        radioButtonCustomIP.Checked = true;
                        break;
                    case NetworkMode.Fixed10Dot:
                        radioButton10IP.Checked = true;
                        break;
                    case NetworkMode.Fixed2Dot:
                        radioButton2IP.Checked = true;
                        break;
                    case NetworkMode.DHCP:
                        radioButtonDHCP.Checked = true;
                        break;
                    default:
                        radioButtonCustomIP.Checked = true;
                        break;
                }
                groupBoxNetworkMode.Enabled = true;

                // Only ports whose type entry is above zero are refreshed, and each gets its port
                // index. Because _UniverseConfiguration is indexed by the same i, it must have at
                // least as many entries as PortTypes.
                for (int i = 0; i < _SelectedDevice.Properties.PortTypes.Length; i++)
                    if (_SelectedDevice.Properties.PortTypes[i] > 0)
                        _UniverseConfiguration[i].UpdateFromSettingsPacket(Packet, i);

                // The older reply path always resets the IGMP unsolicited report controls to
                // hidden, zero and unchecked. This keeps values shown for a device that sent the
                // newer reply from lingering.
                labelIGMPUnsolicitedPeriod.Visible = false;
                maskedTextBoxIGMPUnsolicitedPeriod.Visible = false;
                maskedTextBoxIGMPUnsolicitedPeriod.Text = "0";
                checkBoxIGMPUnsolicited.Checked = false;
            }
        }

        /// <summary>
        /// Repeats the device filter, network mode logic and port refresh of UpdateDeviceSettings,
        /// then adds TFTP, recorder and playback options, trigger universes, IGMP, NTP, time zone
        /// and daylight saving fields. Keep the shared part in step with the older method when
        /// changing either.
        /// </summary>
        public void UpdateDeviceSettingsNew(ArtNetPacketSettingsNew Packet)
        {
            if (InvokeRequired)
            {
                // invoke yourself
                Invoke(new UpdateDeviceSettingsNewDelegate(UpdateDeviceSettingsNew), Packet);
            }
            else if (_SelectedDevice != null && _SelectedDevice.Properties.IP.Equals(Packet.Source))
            {
                // keep the NIC configuration controls disabled until we get a NIC information back to
                // prevent random clicks changing things
                buttonUpdateIP.Enabled = true;
                buttonEnterBootloader.Enabled = true;
                buttonUpdateName.Enabled = true;
                foreach (var item in _PortTabPages)
                    item.Enabled = true;

                ipConfigControl1.IP = Packet.IP;
                ipConfigControl1.SubnetMask = Packet.SubnetMask;
                ipConfigControl1.DefaultGateway = Packet.Gateway;
                groupBoxNetworkSettings.Enabled = true;
                radioButtonDHCP.Enabled = false;
                //MAC ends in 00 - not a pro device - firmware will not change MAC address
                if (_SelectedDevice.Properties.MAC[3] == 0x00)
                {
                    radioButton10IP.Enabled = true;
                    radioButton2IP.Enabled = true;
                    radioButtonCustomIP.Enabled = true;
                }
                else
                {
                    radioButton10IP.Enabled = false;
                    radioButton2IP.Enabled = false;
                    radioButtonCustomIP.Enabled = true;
                    if (_SelectedDevice.Properties.Oem == 0x6C09)
                    { // will need to change with OEM code changes
                        if (((_SelectedDevice.Properties.FirmwareVersion & 0xFF) == 0x02 && ((_SelectedDevice.Properties.FirmwareVersion >> 8) >= 0x05)) ||
                            (_SelectedDevice.Properties.FirmwareVersion & 0xFF) > 0x02)
                            radioButtonDHCP.Enabled = true;
                    }
                    else
                    {
                        if (((_SelectedDevice.Properties.FirmwareVersion & 0xFF) == 0x02 && ((_SelectedDevice.Properties.FirmwareVersion >> 8) >= 0x0C)) ||
                            (_SelectedDevice.Properties.FirmwareVersion & 0xFF) > 0x02)
                            radioButtonDHCP.Enabled = true;
                        else
                            Packet.NetworkMode = NetworkMode.CustomIP;
                    }
                }
                switch (Packet.NetworkMode)
                {
                    case NetworkMode.CustomIP:
                        radioButtonCustomIP.Checked = true;
                        break;
                    case NetworkMode.Fixed10Dot:
                        radioButton10IP.Checked = true;
                        break;
                    case NetworkMode.Fixed2Dot:
                        radioButton2IP.Checked = true;
                        break;
                    case NetworkMode.DHCP:
                        radioButtonDHCP.Checked = true;
                        break;
                    default:
                        radioButtonCustomIP.Checked = true;
                        break;
                }
                groupBoxNetworkMode.Enabled = true;

                for (int i = 0; i < _SelectedDevice.Properties.PortTypes.Length; i++)
                    if (_SelectedDevice.Properties.PortTypes[i] > 0)
                        _UniverseConfiguration[i].UpdateFromSettingsNewPacket(Packet, i);

                textBoxTFTPClientAddress.Text = Packet.Tftp_Client_IPaddr.ToString();

                // RPOptions bits 0x0001 through 0x8000 each drive one checkbox. Each test sets its
                // box both ways, so no state from a previous device survives. For example,
                // RPOptions 0x0005 checks playback enable and TFTP read access and clears the
                // other fourteen boxes.
                if ((Packet.RPOptions & 0x0001) == 0x0001)
                    checkBoxPlaybackEnable.Checked = true;
                else
                    checkBoxPlaybackEnable.Checked = false;

                if ((Packet.RPOptions & 0x0002) == 0x0002)
                    checkBoxRecorderEnable.Checked = true;
                else
                    checkBoxRecorderEnable.Checked = false;

                if ((Packet.RPOptions & 0x0004) == 0x0004)
                    checkBoxTFTPReadAccess.Checked = true;
                else
                    checkBoxTFTPReadAccess.Checked = false;

                if ((Packet.RPOptions & 0x0008) == 0x0008)
                    checkBoxTFTPWriteAccess.Checked = true;
                else
                    checkBoxTFTPWriteAccess.Checked = false;

                if ((Packet.RPOptions & 0x0010) == 0x0010)
                    checkBoxRecordTriggerUniverseChannel.Checked = true;
                else
                    checkBoxRecordTriggerUniverseChannel.Checked = false;

                if ((Packet.RPOptions & 0x0020) == 0x0020)
                    checkBoxPlaybackExternalTrigger.Checked = true;
                else
                    checkBoxPlaybackExternalTrigger.Checked = false;

                if ((Packet.RPOptions & 0x0040) == 0x0040)
                    checkBoxExternalTriggerBroadcast.Checked = true;
                else
                    checkBoxExternalTriggerBroadcast.Checked = false;

                if ((Packet.RPOptions & 0x0080) == 0x0080)
                    checkBoxPlaybackMerge.Checked = true;
                else
                    checkBoxPlaybackMerge.Checked = false;

                if ((Packet.RPOptions & 0x0100) == 0x0100)
                    checkBoxRecordMonitor.Checked = true;
                else
                    checkBoxRecordMonitor.Checked = false;

                if ((Packet.RPOptions & 0x0200) == 0x0200)
                    checkBoxPlaybackTriggerUniverse.Checked = true;
                else
                    checkBoxPlaybackTriggerUniverse.Checked = false;

                if ((Packet.RPOptions & 0x0400) == 0x0400)
                    checkBoxHoldLastScene.Checked = true;
                else
                    checkBoxHoldLastScene.Checked = false;

                if ((Packet.RPOptions & 0x0800) == 0x0800)
                    checkBoxTriggerUpDown.Checked = true;
                else
                    checkBoxTriggerUpDown.Checked = false;

                if ((Packet.RPOptions & 0x1000) == 0x1000)
                    checkBoxLastShowRecall.Checked = true;
                else
                    checkBoxLastShowRecall.Checked = false;

                if ((Packet.RPOptions & 0x2000) == 0x2000)
                    checkBoxPlaybackUniverseMasterLevel.Checked = true;
                else
                    checkBoxPlaybackUniverseMasterLevel.Checked = false;

                if ((Packet.RPOptions & 0x4000) == 0x4000)
                    checkBoxMulticastOutput.Checked = true;
                else
                    checkBoxMulticastOutput.Checked = false;

                if ((Packet.RPOptions & 0x8000) == 0x8000)
                    checkBoxBlackoutShowAfterStop.Checked = true;
                else
                    checkBoxBlackoutShowAfterStop.Checked = false;

                // The trigger channel, master level channel and playback group are shown as plain
                // decimal text in masked boxes, while the two trigger universes go to universe
                // input controls.
                universeInputTriggerUniverse.DMXUniverse = Packet.TriggerUniverse;

                maskedTextBoxTriggerChannel.Text = Packet.TriggerChannel.ToString();

                universeInputPlaybackTriggerUniverse.DMXUniverse = Packet.PlaybackTriggerUniverse;

                // The period text is written first. A zero period hides the label and box and
                // clears the checkbox, while any non-zero value shows them and ticks it.
                maskedTextBoxIGMPUnsolicitedPeriod.Text = Packet.IGMPReportPeriod.ToString();
                if (Packet.IGMPReportPeriod == 0)
                {
                    labelIGMPUnsolicitedPeriod.Visible = false;
                    maskedTextBoxIGMPUnsolicitedPeriod.Visible = false;
                    checkBoxIGMPUnsolicited.Checked = false;
                }
                else
                {
                    labelIGMPUnsolicitedPeriod.Visible = true;
                    maskedTextBoxIGMPUnsolicitedPeriod.Visible = true;
                    checkBoxIGMPUnsolicited.Checked = true;
                }

                maskedTextBoxMasterLevelChannel.Text = Packet.MasterLevelChannel.ToString();

                maskedTextBoxPlaybackGroup.Text = Packet.PlaybackGroup.ToString();

                // RPOptions2 uses its low seven bits the same way, one bit per control.
                if ((Packet.RPOptions2 & 0x0001) == 0x0001)
                    checkBoxSYVALORControlExternalTrigger.Checked = true;
                else
                    checkBoxSYVALORControlExternalTrigger.Checked = false;
                if ((Packet.RPOptions2 & 0x0002) == 0x0002)
                    checkBoxShowComplete.Checked = true;
                else
                    checkBoxShowComplete.Checked = false;
                if ((Packet.RPOptions2 & 0x0004) == 0x0004)
                    checkBoxSkipScript.Checked = true;
                else
                    checkBoxSkipScript.Checked = false;
                if ((Packet.RPOptions2 & 0x0008) == 0x0008)
                    checkBoxUSDate.Checked = true;
                else
                    checkBoxUSDate.Checked = false;
                if ((Packet.RPOptions2 & 0x0010) == 0x0010)
                    checkBoxDSTEnabled.Checked = true;
                else
                    checkBoxDSTEnabled.Checked = false;
                // Bit 0x0020 picks between the two date radio buttons. Both are set explicitly,
                // one true and one false, so exactly one ends up checked whatever the form held
                // before.
                if ((Packet.RPOptions2 & 0x0020) == 0x0020)
                {
                    radioButtonSpecifiedDate.Checked = true;
                    radioButtonDayOfMonth.Checked = false;
                }
                else
                {
                    radioButtonDayOfMonth.Checked = true;
                    radioButtonSpecifiedDate.Checked = false;
                }
                if ((Packet.RPOptions2 & 0x0040) == 0x0040)
                    checkBoxCRONWait.Checked = true;
                else
                    checkBoxCRONWait.Checked = false;

                textBoxNTPServerIP.Text = Packet.NTP_Server_IP.ToString();

                maskedTextBoxNTPPollInterval.Text = Packet.NTP_Server_Poll_Interval.ToString();

                // FindIndex returns -1 when no _TimeZone entry has a tzval equal to the offset,
                // and a SelectedIndex of -1 leaves the combo box with no selection.
                comboBoxTimeZone.SelectedIndex = _TimeZone.FindIndex(item => item.tzval == Packet.TimeZoneOffset);

                // The DST month, weekday and week values are used directly as indices. The item
                // order of these combo boxes must therefore match the numbering the device sends.
                comboBoxDSTBeginMonth.SelectedIndex = Packet.DST_Begin_Month;

                maskedTextBoxDSTBeginDay.Text = Packet.DST_Begin_Day.ToString();

                comboBoxDSTBeginWeekDay.SelectedIndex = Packet.DST_Begin_WeekDay;

                comboBoxDSTBeginWeekDayNumber.SelectedIndex = Packet.DST_Begin_Week;

                maskedTextBoxDSTBeginHour.Text = Packet.DST_Begin_Hour.ToString();

                comboBoxDSTEndMonth.SelectedIndex = Packet.DST_End_Month;

                maskedTextBoxDSTEndDay.Text = Packet.DST_End_Day.ToString();

                comboBoxDSTEndWeekDay.SelectedIndex = Packet.DST_End_WeekDay;

                comboBoxDSTEndWeekDayNumber.SelectedIndex = Packet.DST_End_Week;

                maskedTextBoxDSTEndHour.Text = Packet.DST_End_Hour.ToString();
            }
        }

        /// <summary>
        /// Handles the LeDMX settings reply with the same thread hop, source filter and control
        /// enabling as the other two methods. It then shows or hides controls by firmware version
        /// and refreshes each entry of _LeDMXPortConfiguration.
        /// </summary>
        public void UpdateDeviceLeDMXSettings(ArtNetPacketLeDMXSettings Packet)
        {
            if (InvokeRequired)
            {
                // invoke yourself
                Invoke(new UpdateDeviceLeDMXSettingsDelegate(UpdateDeviceLeDMXSettings), Packet);
            }
            else if (_SelectedDevice != null && _SelectedDevice.Properties.IP.Equals(Packet.Source))
            {
                // keep the NIC configuration controls disabled until we get a NIC information back to
                // prevent random clicks changing things
                buttonUpdateIP.Enabled = true;
                buttonEnterBootloader.Enabled = true;
                buttonUpdateName.Enabled = true;
                foreach (var item in _PortTabPages)
                    item.Enabled = true;

                ipConfigControl1.IP = Packet.IP;
                ipConfigControl1.SubnetMask = Packet.SubnetMask;
                ipConfigControl1.DefaultGateway = Packet.Gateway;
                groupBoxNetworkSettings.Enabled = true;
                // Only OEM 0x6709 locks the mode choice to custom IP. For any other OEM, the radio
                // buttons keep whatever enabled and checked state they already had.
                if (_SelectedDevice.Properties.Oem == 0x6709)
                {
                    radioButtonDHCP.Enabled = false;
                    radioButton10IP.Enabled = false;
                    radioButton2IP.Enabled = false;
                    radioButtonCustomIP.Enabled = true;
                    radioButtonCustomIP.Checked = true;
                }

                // SyncMode is applied before visibility is decided, so the combo holds the device
                // value even when it ends up hidden.
                comboBoxSyncMode.SelectedIndex = Packet.SyncMode;
                // Swapping the bytes turns major.minor into one number. FirmwareVersion 0x0203
                // becomes 0x0302, version 3.2, which is not below 0x300, so the sync and mapping
                // controls are hidden.
                if (((_SelectedDevice.Properties.FirmwareVersion & 0xFF) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8) < 0x300)
                {
                    comboBoxSyncMode.Visible = true;
                    labelSyncType.Visible = true;
                    comboBoxMappingMode.Visible = true;
                    labelMappingMode.Visible = true;
                }
                else
                {
                    comboBoxSyncMode.Visible = false;
                    labelSyncType.Visible = false;
                    comboBoxMappingMode.Visible = false;
                    labelMappingMode.Visible = false;
                }
                customSilderUpdateRate.DisplayValue = Packet.OutputRate;
                // A mapping mode past the last combo item is reset to 0 in the packet, because the
                // value becomes SelectedIndex.
                if (Packet.MappingMode > comboBoxMappingMode.Items.Count - 1)
                    Packet.MappingMode = 0;
                comboBoxMappingMode.SelectedIndex = Packet.MappingMode;

                // The sixteen universe inputs are filled only below 3.1 (0x301), so version 3.2
                // from the example above hides the group. On this path Packet.Universe needs at
                // least sixteen entries.
                if (((_SelectedDevice.Properties.FirmwareVersion & 0xFF) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8) < 0x301)
                {
                    universeInput1.DMXUniverse = Packet.Universe[0];
                    universeInput2.DMXUniverse = Packet.Universe[1];
                    universeInput3.DMXUniverse = Packet.Universe[2];
                    universeInput4.DMXUniverse = Packet.Universe[3];
                    universeInput5.DMXUniverse = Packet.Universe[4];
                    universeInput6.DMXUniverse = Packet.Universe[5];
                    universeInput7.DMXUniverse = Packet.Universe[6];
                    universeInput8.DMXUniverse = Packet.Universe[7];
                    universeInput9.DMXUniverse = Packet.Universe[8];
                    universeInput10.DMXUniverse = Packet.Universe[9];
                    universeInput11.DMXUniverse = Packet.Universe[10];
                    universeInput12.DMXUniverse = Packet.Universe[11];
                    universeInput13.DMXUniverse = Packet.Universe[12];
                    universeInput14.DMXUniverse = Packet.Universe[13];
                    universeInput15.DMXUniverse = Packet.Universe[14];
                    universeInput16.DMXUniverse = Packet.Universe[15];
                    groupBoxUniverse.Visible = true;
                }
                else
                {
                    groupBoxUniverse.Visible = false;
                }

                // The master level slider appears from 3.3 (0x0303). Version 3.2 keeps it hidden
                // and leaves its displayed value untouched.
                if (((_SelectedDevice.Properties.FirmwareVersion & 0xFF) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8) >= 0x0303)
                {
                    customSilderMasterLevel.Visible = true;
                    customSilderMasterLevel.DisplayValue = Packet.MasterLevel;
                }
                else
                {
                    customSilderMasterLevel.Visible = false;
                }

                //starting with firmware 3.7 firmware supports:
                // alternate mapping master level override
                // alternate port interface output priority
                if (((_SelectedDevice.Properties.FirmwareVersion & 0xFF) << 8) + (_SelectedDevice.Properties.FirmwareVersion >> 8) >= 0x0307)
                {
                    customSilderMasterLevelAlt.Visible = true;
                    customSilderMasterLevelAlt.DisplayValue = Packet.AlternateMappingMasterLevel;
                    maskedTextBoxAltPriority.Visible = true;
                    //0-255 are valid if HTP. 0 only valid if LTP. 200 allows to be overridden.
                    if (Packet.AlternateMappingPriority > 200)
                        Packet.AlternateMappingPriority = 200;
                    // The clamp above changes the packet itself, so a reported 250 shows as 200,
                    // while values up to 200 pass through unchanged.
                    maskedTextBoxAltPriority.Text = Packet.AlternateMappingPriority.ToString();
                    labelAltPriority.Visible = true;
                    // Every port configuration gets the same alternate-display flag as the shared
                    // alternate controls, in both branches.
                    for (int i = 0; i < _LeDMXPortConfiguration.Count; i++)
                        _LeDMXPortConfiguration[i].DisplayAlternate = true;
                }
                else
                {
                    customSilderMasterLevelAlt.Visible = false;
                    maskedTextBoxAltPriority.Visible = false;
                    labelAltPriority.Visible = false;
                    for (int i = 0; i < _LeDMXPortConfiguration.Count; i++)
                        _LeDMXPortConfiguration[i].DisplayAlternate = false;
                }

                for (int i = 0; i < _LeDMXPortConfiguration.Count; i++)
                {
                    // A MAC byte 3 below 0x30 turns the Port1/Port2 lock message on for every
                    // port. The flag is set before that port is refreshed from the packet.
                    if (_SelectedDevice.Properties.MAC[3] < 0x30)
                        _LeDMXPortConfiguration[i].DisplayPort1Port2LockMessage = true;
                    else
                        _LeDMXPortConfiguration[i].DisplayPort1Port2LockMessage = false;

                    _LeDMXPortConfiguration[i].UpdateFromSettingsPacket(Packet, i);
                }
            }
        }

        // ListView deals with selection change
        private void listViewDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection clears the selected device through UpdateSelectedDevice(null).
            // Otherwise only the first selected item counts.
            if (listViewDevices.SelectedItems.Count > 0)
            {
                Object tag = listViewDevices.SelectedItems[0].Tag;
                // The tag's type must be exactly ArtNetDevice. Tags of any other type, subtypes
                // included, are ignored.
                if (tag.GetType() == typeof(ArtNetDevice))
                {
                    ArtNetDevice device = (ArtNetDevice)tag;
                    // Re-selecting the current device does nothing, so the subnet warning appears
                    // only when the selection actually moves to another device.
                    if (device != _SelectedDevice)
                    {
                        UpdateSelectedDevice(device);

                        // The adapter is read from the combo box rather than from _Adapter. Its IP
                        // and subnet mask decide whether the device's IP counts as reachable.
                        NetworkAdapterSettings tempAdapter = comboBoxNetworkAdapter.SelectedItem as NetworkAdapterSettings;
                        // For old firmware, more than one listed device forces settings broadcast
                        // off. The warning then depends only on the subnet test and advises
                        // retrying with a single device.
                        if (OldFirmware())
                        {
                            //device does not support unicast - there should only be 1 device on the network
                            if (listViewDevices.Items.Count > 1) settingsBroadcastToolStripMenuItem.Checked = false;
                            if (listViewDevices.Items.Count > 1 && !(settingsBroadcastToolStripMenuItem.Checked) && (!ipConfigControl1.IsInSameSubnet(tempAdapter.IP, tempAdapter.SubnetMask, device.Properties.IP)))
                            {
                                System.Windows.Forms.MessageBox.Show("The selected device is not accessible from the current network subnet\nTry again with 1 device only so Advanced | Settings Broadcast mode can be enabled", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            //device supports unicast - cannot assume there is only 1 device on the network - entry deviating from subnet is not accessible
                            if (!(unicastPollToolStripMenuItem.Checked) && !(settingsBroadcastToolStripMenuItem.Checked) && (!ipConfigControl1.IsInSameSubnet(tempAdapter.IP, tempAdapter.SubnetMask, device.Properties.IP)))
                            {
                                // With unicast-capable firmware, the warning appears only when
                                // unicast poll and settings broadcast are both off and the
                                // device's IP is outside the adapter's subnet.
                                System.Windows.Forms.MessageBox.Show("The selected device is not accessible from the current network subnet\nEnable Advanced | Settings Broadcast option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
            else
            {
                UpdateSelectedDevice(null);
            }
        }

        //ListView deals with mouse double clicks
        private void listViewDevices_ItemActivate(object sender, EventArgs e)
        {
            // Activation reuses the selection handler. Because the activated item is normally
            // already the selected device, this usually changes nothing.
            listViewDevices_SelectedIndexChanged(sender, e);
        }

        // ComboBox deals with selection change
        private void comboBoxNetworkAdapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens until the communicator exists, so adapter changes made before then
            // are not applied here.
            if (_Communicator != null)
            {
                // The port is chosen from the menu option before rebinding. The label, the colour
                // and the DMX display must stay in step with ArtNetPort.
                if (alternateUDPPortToolStripMenuItem.Checked)
                {
                    _Communicator.ArtNetPort = 16454;
                    labelUDPPort.Text = "16454";
                    labelFirmwareAltPort.Visible = true;
                    groupBoxUDPPort.BackColor = Color.OrangeRed;
                    _DMXDataDisplay.AlternateUDP = true;
                }
                else
                {
                    _Communicator.ArtNetPort = 6454;
                    labelUDPPort.Text = "6454";
                    labelFirmwareAltPort.Visible = false;
                    groupBoxUDPPort.BackColor = Color.Transparent;
                    _DMXDataDisplay.AlternateUDP = false;
                }

                NetworkAdapterSettings selectedAdapter = comboBoxNetworkAdapter.SelectedItem as NetworkAdapterSettings;
                labelSubnetMask.Text = selectedAdapter.SubnetMask.ToString();
                labelAdapterDescription.Text = selectedAdapter.Description;

                // _Adapter takes the new adapter before the rebind is tried, so it holds that
                // adapter even when binding fails.
                _Adapter = selectedAdapter;

                // we try to rebind the receiver thread to UDP port ArtNetPort
                try
                {
                    _Communicator.ReBind(new System.Net.IPEndPoint(selectedAdapter.IP, _Communicator.ArtNetPort));
                    // A bound port of 0 is treated as a failed bind. The fallback runs only from
                    // 6454 to 16454. If the alternate port was chosen and fails, the standard port
                    // is not retried and only the error box appears.
                    if (_Communicator.BindPoint.Port == 0)
                    {
                        //for backwards compatibility, attempt to bind to the alternate port...
                        if (_Communicator.ArtNetPort == 6454)
                        {
                            _Communicator.ArtNetPort = 16454;
                            _DMXDataDisplay.AlternateUDP = true;
                            labelUDPPort.Text = "16454";
                            labelFirmwareAltPort.Visible = true;
                            groupBoxUDPPort.BackColor = Color.OrangeRed;
                            _Communicator.ReBind(new System.Net.IPEndPoint(selectedAdapter.IP, _Communicator.ArtNetPort));
                        }
                        if (_Communicator.BindPoint.Port == 0)
                            Error.MessageBox("ArtNet and Alternate UDP ports unavailable");
                    }
                    // Poll on the port that was bound, the standard or the alternate one
                    if (_Communicator.BindPoint.Port != 0)
                    {
                        // The broadcast poll goes out only when unicast polling is off. It is
                        // addressed to the port actually bound, which after a fallback is 16454.
                        if (!unicastPollToolStripMenuItem.Checked)
                            _Communicator.EnqueuePacket(new ArtNetPacketPoll(0, 0), new System.Net.IPEndPoint(System.Net.IPAddress.Broadcast, _Communicator.ArtNetPort));
                        // The recorder and diagnostics log receive the adapter only after a
                        // successful bind. When both ports fail, they keep whatever adapter they
                        // had before.
                        _Recorder.NetworkAdapter = selectedAdapter;
                        _DiagnosticsLog.NetworkAdapter = selectedAdapter;
                    }
                }
                // if rebinding fails
                catch
                {
                    // Any exception thrown by the rebind or by queuing the poll lands here, and
                    // the recorder and log are detached from any adapter.
                    MessageBox.Show("Unable to open port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // set the adapter to null so the application can do nothing without crashing
                    _Recorder.NetworkAdapter = null;
                    _DiagnosticsLog.NetworkAdapter = null;
                }
            }
        }
        #endregion
    }
}
