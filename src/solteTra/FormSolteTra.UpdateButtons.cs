/*
 * Pushes changes from the form to the device selected in the list: network settings, names, a
 * per-port settings block, factory resets and firmware updates. The handlers read the shared
 * _SelectedDevice and pick a packet type where device families differ. The family is taken from
 * the fourth MAC byte, the OEM code or a byte-swapped firmware version. Each packet is filled from
 * the form's controls and handed with a target endpoint to _Communicator.EnqueuePacket. The target
 * is the device's own IP or the limited broadcast address, chosen by the settings-broadcast menu
 * item, the number of listed devices and OldFirmware(). After address or firmware changes the
 * device is removed from _Communicator and _ShouldPollDevices is set; a firmware update then opens
 * a TFTP dialog aimed at the device on port 69.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ArtNet;
using System.IO;
using TFTP;

namespace solteTra
{
    public partial class FormSolteTra : Form
    {
        /// <summary>
        /// Sends the IP, subnet mask and gateway from ipConfigControl1 to the selected device after
        /// a Yes answer. Branches are tried in order: several MAC[3] groups first, then two Oem
        /// checks. A device matching none of them gets no packet and stays selected. Every branch
        /// sets Command to DoNothing before overwriting the three address fields on the packet its
        /// Create helper returned.
        /// </summary>
        private void buttonUpdateIP_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure?", "Change Network Settings?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // With no device selected nothing happens, even after the user confirmed.
                if (_SelectedDevice != null)
                {
                    // A fourth MAC byte of zero uses the older ArtNetPacketSettings layout, and
                    // this branch always sends by unicast, whatever the broadcast menu item says.
                    if (_SelectedDevice.Properties.MAC[3] == 0x00)
                    {
                        // If CreateSettingsPacket returns null, nothing is sent and the device
                        // stays in _Communicator and selected, because the removal steps sit
                        // inside this null check.
                        ArtNetPacketSettings newSettings = CreateSettingsPacket(_SelectedDevice);
                        if (newSettings != null)
                        {
                            newSettings.Command = SettingsCommand.DoNothing;
                            newSettings.IP = ipConfigControl1.IP;
                            newSettings.SubnetMask = ipConfigControl1.SubnetMask;
                            newSettings.Gateway = ipConfigControl1.DefaultGateway;

                            // The endpoint is built from the device's current IP and port, read
                            // here before the device entry is removed on the next step.
                            _Communicator.EnqueuePacket(newSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));

                            // The stored entry still carries the old address. It is dropped from
                            // _Communicator, and _ShouldPollDevices is set so the device list can
                            // be refreshed.
                            _Communicator.RemoveDevice(_SelectedDevice);

                            _ShouldPollDevices = true;

                            // UpdateSelectedDevice(null) is called because _SelectedDevice now
                            // refers to an entry that was just removed.
                            UpdateSelectedDevice(null);
                        }
                    }
                    else if((_SelectedDevice.Properties.MAC[3] == 0x34) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x36) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x3C) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x3A) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x40))
                    {
                        // This MAC[3] group uses the newer ArtNetPacketSettingsNew layout and
                        // always does so, with no firmware-version test.
                        ArtNetPacketSettingsNew newSettings = CreateSettingsNewPacket(_SelectedDevice);
                        if (newSettings != null)
                        {
                            newSettings.Command = SettingsCommand.DoNothing;
                            newSettings.IP = ipConfigControl1.IP;
                            newSettings.SubnetMask = ipConfigControl1.SubnetMask;
                            newSettings.Gateway = ipConfigControl1.DefaultGateway;
                            // Only the first two entries of MagicNumbersMAX are copied here. The
                            // bootloader command further down copies all four.
                            newSettings.MagicNumber1 = (ArtNetPacketSettingsNew.MagicNumbersMAX)[0];
                            newSettings.MagicNumber2 = (ArtNetPacketSettingsNew.MagicNumbersMAX)[1];

                            // Broadcast rule used throughout this file: with the menu item
                            // checked, broadcast when exactly one device is listed or
                            // OldFirmware() returns false, else unicast. Example: three listed
                            // devices and OldFirmware() true gives unicast to the selected IP.
                            if (settingsBroadcastToolStripMenuItem.Checked)
                            {
                                if (listViewDevices.Items.Count == 1 || !OldFirmware())
                                {
                                    _Communicator.EnqueuePacket(newSettings, new IPEndPoint(IPAddress.Parse("255.255.255.255"), (Int32)_SelectedDevice.Properties.Port)); // Sends Company ID to every device

                                }
                                else
                                {
                                    _Communicator.EnqueuePacket(newSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                                }
                            }
                            else
                            {
                                _Communicator.EnqueuePacket(newSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                            }
                        }

                        // In this branch the removal, the poll flag and the selection reset run
                        // whether or not CreateSettingsNewPacket returned a packet, unlike the
                        // first branch.
                        _Communicator.RemoveDevice(_SelectedDevice);

                        _ShouldPollDevices = true;

                        UpdateSelectedDevice(null);

                    }
                    else if ((_SelectedDevice.Properties.MAC[3] == 0x20) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x24) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x22) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x28) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x2A) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x2C) ||
                        (_SelectedDevice.Properties.MAC[3] == 0x2E ||
                        (_SelectedDevice.Properties.MAC[3] == 0x22)))       //ultraDMX4 PRO
                    {
                        // Swaps the two bytes of FirmwareVersion before comparing. Example: 0x0203
                        // gives (0x03 << 8) + 0x02 = 0x0302, not below 0x0300, so the newer packet
                        // is used. 0x0102 gives 0x0201, which takes the older packet.
                        if ((((Int32)_SelectedDevice.Properties.FirmwareVersion & 0xFF) << 8) + ((Int32)_SelectedDevice.Properties.FirmwareVersion >> 8) < 0x0300)
                        {
                            ArtNetPacketSettings newSettings = CreateSettingsPacket(_SelectedDevice);
                            if (newSettings != null)
                            {
                                newSettings.Command = SettingsCommand.DoNothing;
                                newSettings.IP = ipConfigControl1.IP;
                                newSettings.SubnetMask = ipConfigControl1.SubnetMask;
                                newSettings.Gateway = ipConfigControl1.DefaultGateway;

                                // For the older packet the broadcast needs the menu item checked
                                // and exactly one listed device; OldFirmware() is not consulted on
                                // this path.
                                if (settingsBroadcastToolStripMenuItem.Checked &&
                                    (listViewDevices.Items.Count == 1))
                                {
                                    _Communicator.EnqueuePacket(newSettings, new IPEndPoint(IPAddress.Parse("255.255.255.255"), (Int32)_SelectedDevice.Properties.Port)); // Sends Company ID to every device
                                }
                                else
                                {
                                    _Communicator.EnqueuePacket(newSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                                }
                            }
                        }
                        else
                        {
                            ArtNetPacketSettingsNew newSettings = CreateSettingsNewPacket(_SelectedDevice);
                            if (newSettings != null)
                            {
                                newSettings.Command = SettingsCommand.DoNothing;
                                newSettings.IP = ipConfigControl1.IP;
                                newSettings.SubnetMask = ipConfigControl1.SubnetMask;
                                newSettings.Gateway = ipConfigControl1.DefaultGateway;

                                if (settingsBroadcastToolStripMenuItem.Checked)
                                {
                                    // Same broadcast rule as the MAC-group branch above: a single
                                    // listed device or OldFirmware() false allows the broadcast.
                                    if (listViewDevices.Items.Count == 1 || !OldFirmware())
                                    {
                                        _Communicator.EnqueuePacket(newSettings, new IPEndPoint(IPAddress.Parse("255.255.255.255"), (Int32)_SelectedDevice.Properties.Port)); // Sends Company ID to every device
                                    }
                                    else
                                    {
                                        _Communicator.EnqueuePacket(newSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                                    }
                                }
                                else
                                {
                                    _Communicator.EnqueuePacket(newSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                                }
                            }
                        }

                        // As in the preceding MAC group, removal and the poll flag run even if no
                        // packet was created in either firmware path.
                        _Communicator.RemoveDevice(_SelectedDevice);

                        _ShouldPollDevices = true;

                        UpdateSelectedDevice(null);
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 16)
                    {
                        ArtNetPacketLeDMXSettings newSettings = CreateLeDMXSettingsPacket(_SelectedDevice);
                        if (newSettings != null)
                        {
                            newSettings.Command = SettingsCommand.DoNothing;
                            newSettings.IP = ipConfigControl1.IP;
                            newSettings.SubnetMask = ipConfigControl1.SubnetMask;
                            newSettings.Gateway = ipConfigControl1.DefaultGateway;

                            // The packet is queued before RemoveDevice, so the endpoint still uses
                            // the device's old IP.
                            _Communicator.EnqueuePacket(newSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                            _Communicator.RemoveDevice(_SelectedDevice);

                            _ShouldPollDevices = true;
                            UpdateSelectedDevice(null);
                        }

                    }
                    else if ((_SelectedDevice.Properties.Oem == 0xD22B) || //MAX LINE
                            (_SelectedDevice.Properties.Oem == 0xD32B))
                    {
                        ArtNetPacketSettingsNew newSettings = CreateSettingsNewPacket(_SelectedDevice);
                        if (newSettings != null)
                        {
                            newSettings.Command = SettingsCommand.DoNothing;
                            newSettings.IP = ipConfigControl1.IP;
                            newSettings.SubnetMask = ipConfigControl1.SubnetMask;
                            newSettings.Gateway = ipConfigControl1.DefaultGateway;
                            newSettings.MagicNumber1 = (ArtNetPacketSettingsNew.MagicNumbersMAX)[0];
                            newSettings.MagicNumber2 = (ArtNetPacketSettingsNew.MagicNumbersMAX)[1];

                            // Broadcast only when settings broadcast is checked and either this is
                            // the only listed box or OldFirmware() is false.
                            if (settingsBroadcastToolStripMenuItem.Checked && ((listViewDevices.Items.Count == 1) || (!OldFirmware())))
                            {
                                _Communicator.EnqueuePacket(newSettings, new IPEndPoint(IPAddress.Parse("255.255.255.255"), (Int32)_SelectedDevice.Properties.Port)); // Sends Company ID to every device
                            }
                            else
                            {
                                _Communicator.EnqueuePacket(newSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                            }


                        // Here the removal steps sit inside the null check, so a null packet
                        // leaves the device listed and selected.
                        _Communicator.RemoveDevice(_SelectedDevice);

                        _ShouldPollDevices = true;

                        UpdateSelectedDevice(null);

                        }
                    }
                     else if (_SelectedDevice.Properties.Oem == 0x6c09)      // syvaLor1 PRO
                    {
                        ArtNetPacketSettingsNew newSettings = CreateSettingsNewPacket(_SelectedDevice);
                        if (newSettings != null)
                        {
                            newSettings.Command = SettingsCommand.DoNothing;
                            newSettings.IP = ipConfigControl1.IP;
                            newSettings.SubnetMask = ipConfigControl1.SubnetMask;
                            newSettings.Gateway = ipConfigControl1.DefaultGateway;

                            // As above, broadcast only when settings broadcast is checked.
                            if (settingsBroadcastToolStripMenuItem.Checked &&
                                ((listViewDevices.Items.Count == 1) ||
                                (!OldFirmware())))
                            {
                                _Communicator.EnqueuePacket(newSettings, new IPEndPoint(IPAddress.Parse("255.255.255.255"), (Int32)_SelectedDevice.Properties.Port)); // Sends Company ID to every device
                            }
                            else
                            {
                                _Communicator.EnqueuePacket(newSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                            }


                            _Communicator.RemoveDevice(_SelectedDevice);

                            _ShouldPollDevices = true;

                            UpdateSelectedDevice(null);
                        }
                    }
                }
            }
        }

        private void buttonUpdatePortConfiguration_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Prepares a firmware update in stages. It checks the addressing mode, subnet reachability
        /// and a DHCP warning, then builds a file filter from the MAC bytes. After a second
        /// confirmation it queues an EnterBootloader command and hands the chosen file to a TFTP
        /// dialog. Any early check that fails returns before a packet is sent.
        /// </summary>
        private void buttonEnterBootloader_Click(object sender, EventArgs e)
        {
            
            NetworkAdapterSettings adapterSetting = comboBoxNetworkAdapter.SelectedItem as NetworkAdapterSettings;

            // The update is refused while either of the two preset addressing radio buttons is
            // checked; only the custom IP option passes this test.
            if (radioButton10IP.Checked || radioButton2IP.Checked)
            {

                MessageBox.Show("Firmware update only works with the Custom IP setting, not ArtNet 2.x.y.z or 10.x.y.z setting.\nSee user manual or contact SolnoNex.com support", "Cannot proceed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The subnet test compares the device IP with the adapter chosen in
            // comboBoxNetworkAdapter. It is bypassed entirely when unicast polling is checked in
            // the menu.
            if ((ipConfigControl1.IsInSameSubnet(adapterSetting.IP, adapterSetting.SubnetMask, _SelectedDevice.Properties.IP) == false) && !(unicastPollToolStripMenuItem.Checked))
            {

                MessageBox.Show("Selected device is not accessible from current network subnet\nFirmware update not possible. Change network settings accordingly", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }
            
            // Tests bit 1 of Status2 (mask 2) together with a fourth MAC byte below 0x30. This
            // only shows a message and then continues with the update.
            if ((_SelectedDevice.Properties.Status2 & (1 << 1)) == (1 << 1) && (_SelectedDevice.Properties.MAC[3] < 0x030))
            {
                MessageBox.Show("The device is configured for DHCP addressing\nBoot loader versions prior to December 2016 are not DHCP capable\nFirmware updates might need to be performed over static IP instead.","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
            


            // fileEnding is a file-name pattern used both as the filter label and as the filter
            // itself. Example: MAC[3] 0x20 produces the filter "Firmware
            // (0104-500-*.enc)|0104-500-*.enc".
            String fileEnding = "";

            
            // Only this MAC[3] value looks at the fifth MAC byte as well: 0x11 selects the 500
            // file set, any other value the 501 set.
            if (_SelectedDevice.Properties.MAC[3] == 0x10)
            {
                if (_SelectedDevice.Properties.MAC[4] == 0x11)
                {
                    fileEnding = "0094-500-*.enc";
                }

                else
                {
                    fileEnding = "0094-501-*.enc";
                }
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x20)//syvaLor4
            {
                fileEnding = "0104-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x24)//syvaLor2
            {
                fileEnding = "0105-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x22)//ultraDMX4
            {
                fileEnding = "0107-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x28)//syvaLor4 PRO+
            {
                fileEnding = "0108-500-*.enc";
            }
                      
            else if (_SelectedDevice.Properties.MAC[3] == 0x26)//LeDMX
            {
                fileEnding = "0106-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x2A)//ultraDMX2 PRO
            {
                fileEnding = "0113-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x2C)// syvaLor4 PRO + DIN
            {
                fileEnding = "0118-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x2E)//syvaLor1 PRO
            {
                fileEnding = "0121-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x30) //LeDMX4 MAX,
            {
                fileEnding = "0129-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x32)//LeDMX2 MAX
            {
                fileEnding = "0128-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x34)//syvaLor4 MAX
            {
                fileEnding = "0130-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x36)//syvaLor4 MAX Din
            {
                fileEnding = "0126-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x3C)//syvaLor1 MAX
            {
                fileEnding = "0132-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x3A)//syvaLor1 MAX Din
            {
                fileEnding = "0125-500-*.enc";
            }
            else if (_SelectedDevice.Properties.MAC[3] == 0x40)//syvaLor4 MAX
            {
                fileEnding = "0134-500-*.enc";
            }
            else
            {
               // Any other fourth byte falls back to the high nibble of MAC[4]. Example: MAC[4]
               // 0x47 masks to 0x40 and selects "0091*.enc". Nibbles 0x00, 0x10, 0xE0 and 0xF0
               // reach the default "*.enc", which lists every encrypted file.
               switch (_SelectedDevice.Properties.MAC[4] & 0xF0)   //LeDMX 1/2/4 PRO (Family 100)
                {
                    case 0x20:
                        fileEnding = "0077*.enc";
                        break;
                    case 0x30:
                        fileEnding = "v1.0HW_0083*.enc";
                        break;
                    case 0x40:
                        fileEnding = "0091*.enc";
                        break;
                    case 0x50:
                        fileEnding = "0091*.enc";
                        break;
                    case 0x60:
                        fileEnding = "0091*.enc";
                        break;
                    case 0x70:
                        fileEnding = "0091*.enc";
                        break;
                    case 0x80:
                        fileEnding = "0083*.enc";
                        break;
                    case 0x90:
                        fileEnding = "0083*.enc";
                        break;
                    case 0xA0:
                        fileEnding = "0083*.enc";
                        break;
                    case 0xB0:
                        fileEnding = "0083*.enc";
                        break;
                    case 0xC0:
                        fileEnding = "0093-500-*.enc";
                        break;
                    case 0xD0:
                        fileEnding = "0093-501-*.enc";
                        break;
                    default:
                        fileEnding = "*.enc";
                        break;
                }
            }

            // The dialog opens in the application's startup folder, so firmware files placed
            // beside the executable are found first.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Application.StartupPath;
            openFileDialog.Filter = "Firmware (" + fileEnding + ")|" + fileEnding;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The filter does not stop a user from typing any file name, so the extension is
                // checked again, ignoring case. A name not ending in ".enc" ends the handler
                // silently.
                if (openFileDialog.SafeFileName.EndsWith(".enc", StringComparison.OrdinalIgnoreCase))
                {
                    // deviceName only feeds the confirmation text. A fourth MAC byte not listed
                    // gets the generic fallback name.
                    String deviceName;
                    if (_SelectedDevice.Properties.MAC[3] == 0x10)
                    {
                        deviceName = "LeDMX";
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 0x26)
                    {
                        deviceName = "LeDMX PRO";
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 0x20 ||  // syvaLor4 PRO 
                         _SelectedDevice.Properties.MAC[3] == 0x24  ||     // syvaLor2 PRO
                         _SelectedDevice.Properties.MAC[3] == 0x22  ||     // ultraDMX4 PRO
                         _SelectedDevice.Properties.MAC[3] == 0x28  ||     // syvaLor4 PRO+
                         _SelectedDevice.Properties.MAC[3] == 0x2C  )    // syvaLor4 PRO + DIN
                    {
                        deviceName = "syvaLor PRO";
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 0x2A) //ultraDMX2 PRO 
                    {
                        deviceName = "ultraDMX2 PRO";
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 0x2E)
                    {
                        deviceName = "syvaLor PRO+";
                    }
                      else if (_SelectedDevice.Properties.MAC[3] == 0x30)//LeDMX4 MAX
                    {
                        deviceName = "LeDMX4 MAX";
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 0x32)//LeDMX2 MAX
                    {
                        deviceName = "LeDMX2 MAX";
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 0x34)//syvaLor4 MAX
                    {
                        deviceName = "syvaLor4 MAX ISODIN22";
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 0x36)//syvaLor4 MAX Din
                    {
                        deviceName = "syvaLor4 MAX DIN";
                    }
                     else if (_SelectedDevice.Properties.MAC[3] == 0x3c)//syvaLor1 MAX
                    {
                        deviceName = "syvaLor1 MAX";
                    }
                     else if (_SelectedDevice.Properties.MAC[3] == 0x3a)//syvaLor1 MAX Din
                    {
                        deviceName = "syvaLor1 MAX DIN";
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 0x40)//syvaLor4 MAX 
                    {
                        deviceName = "syvaLor4 MAX";
                    }
                    else
                    {
                        deviceName = "syvaLor";
                    }

                    
                    // The confirmation shows the device name, its IP and the full file path.
                    // Answering No ends the handler with nothing sent.
                    if (MessageBox.Show("Are you sure you want to update " + deviceName + " @ " + _SelectedDevice.Properties.IP  + "? \n\nSelected File: " + openFileDialog.FileName, "Update firmware", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Picks the bootloader packet type by MAC[3]. Zero and the PRO group use
                        // ArtNetPacketSettings.MagicNumbers, the MAX group uses
                        // ArtNetPacketSettingsNew.MagicNumbersMAX, and 0x10 and 0x26 use the LeDMX
                        // packet; all four magic fields are set in each. A MAC[3] matched by none
                        // queues no command but still goes on to the TFTP step.
                        if (_SelectedDevice.Properties.MAC[3] == 0x00)
                        {
                            ArtNetPacketSettings newPacket = new ArtNetPacketSettings();
                            newPacket.MagicNumber1 = ArtNetPacketSettings.MagicNumbers[0];
                            newPacket.MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1];
                            newPacket.MagicNumber3 = ArtNetPacketSettings.MagicNumbers[2];
                            newPacket.MagicNumber4 = ArtNetPacketSettings.MagicNumbers[3];
                            newPacket.Command = SettingsCommand.EnterBootloader;

                            _Communicator.EnqueuePacket(newPacket, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                        }
                        else if(((_SelectedDevice.Properties.MAC[3] == 0x30) || 
                            (_SelectedDevice.Properties.MAC[3] == 0x32) || 
                            (_SelectedDevice.Properties.MAC[3] == 0x34) || 
                            (_SelectedDevice.Properties.MAC[3] == 0x36) || 
                            (_SelectedDevice.Properties.MAC[3] == 0x3C) || 
                            (_SelectedDevice.Properties.MAC[3] == 0x3A) || 
                            (_SelectedDevice.Properties.MAC[3] == 0x40)))   //LeDMX4 MAX, LeDMX2 MAX  syvaLor 4 MAX , syvaLor 1 MAX
                        {
                            ArtNetPacketSettingsNew newPacket = new ArtNetPacketSettingsNew();
                            newPacket.MagicNumber1 = ArtNetPacketSettingsNew.MagicNumbersMAX[0];
                            newPacket.MagicNumber2 = ArtNetPacketSettingsNew.MagicNumbersMAX[1];
                            newPacket.MagicNumber3 = ArtNetPacketSettingsNew.MagicNumbersMAX[2];
                            newPacket.MagicNumber4 = ArtNetPacketSettingsNew.MagicNumbersMAX[3];
                            newPacket.Command = SettingsCommand.EnterBootloader;

                            _Communicator.EnqueuePacket(newPacket, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                        }

                        else if (_SelectedDevice.Properties.MAC[3] == 0x20  ||  //syvaLor4 PRO
                            _SelectedDevice.Properties.MAC[3] == 0x24  ||      //syvaLor2 PRO
                            _SelectedDevice.Properties.MAC[3] == 0x22  ||      //ultraDMX4 PRO
                            _SelectedDevice.Properties.MAC[3] == 0x28  ||      //syvaLor4 PRO+
                            _SelectedDevice.Properties.MAC[3] == 0x2A  ||      //ultraDMX2 PRO
                            _SelectedDevice.Properties.MAC[3] == 0x2C  ||      //syvaLor4 PRO + DIN
                            _SelectedDevice.Properties.MAC[3] == 0x2E )      //syvaLor1 PRO
                        {
                            ArtNetPacketSettings newPacket = new ArtNetPacketSettings();
                            newPacket.MagicNumber1 = ArtNetPacketSettings.MagicNumbers[0];
                            newPacket.MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1];
                            newPacket.MagicNumber3 = ArtNetPacketSettings.MagicNumbers[2];
                            newPacket.MagicNumber4 = ArtNetPacketSettings.MagicNumbers[3];
                            newPacket.Command = SettingsCommand.EnterBootloader;

                            _Communicator.EnqueuePacket(newPacket, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                        }
                        
                        else if (_SelectedDevice.Properties.MAC[3] == 0x10) // LEDMX
                        {
                            ArtNetPacketLeDMXSettings newPacket = new ArtNetPacketLeDMXSettings();
                            newPacket.MagicNumber1 = ArtNetPacketLeDMXSettings.MagicNumbers[0];
                            newPacket.MagicNumber2 = ArtNetPacketLeDMXSettings.MagicNumbers[1];
                            newPacket.MagicNumber3 = ArtNetPacketLeDMXSettings.MagicNumbers[2];
                            newPacket.MagicNumber4 = ArtNetPacketLeDMXSettings.MagicNumbers[3];
                            newPacket.Command = SettingsCommand.EnterBootloader;

                            _Communicator.EnqueuePacket(newPacket, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                        }
                        else if (_SelectedDevice.Properties.MAC[3] == 0x26)  //PRO LEDMX
                        {
                            ArtNetPacketLeDMXSettings newPacket = new ArtNetPacketLeDMXSettings();
                            newPacket.MagicNumber1 = ArtNetPacketLeDMXSettings.MagicNumbers[0];
                            newPacket.MagicNumber2 = ArtNetPacketLeDMXSettings.MagicNumbers[1];
                            newPacket.MagicNumber3 = ArtNetPacketLeDMXSettings.MagicNumbers[2];
                            newPacket.MagicNumber4 = ArtNetPacketLeDMXSettings.MagicNumbers[3];
                            newPacket.Command = SettingsCommand.EnterBootloader;

                            _Communicator.EnqueuePacket(newPacket, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                        }



                        // RemoveDevice runs after the bootloader command has been queued. The
                        // _SelectedDevice object is still read afterwards for the TFTP endpoint.
                        _Communicator.RemoveDevice(_SelectedDevice);

                        // The TFTP dialog gets the full path of the chosen file and the device's
                        // IP on port 69, the standard TFTP port. The endpoint is taken from
                        // _SelectedDevice before UpdateSelectedDevice(null) is called.
                        TFTPUpdate tftpUpdate = new TFTPUpdate();
                        tftpUpdate.FileName = openFileDialog.FileName;

                        tftpUpdate.DestIPEndPoint = new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)69);
                        UpdateSelectedDevice(null);
                        // ShowDialog blocks until the TFTP window closes. A form shown modally is
                        // not disposed when closed, so Dispose is called explicitly.
                        tftpUpdate.ShowDialog();
                        tftpUpdate.Dispose();

                        
                    }
                }
            }
        }

        private void radioButtonCustomIP_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each helper window is told to exit before it is closed, and the application exits
            // last. With no adapter the windows were never created.
            if (_DMXDataDisplay != null)
            {
                // _DiagnosticsLog and _Recorder are handled under the same null test on
                // _DMXDataDisplay, so all three are treated as created together.
                _DMXDataDisplay.exitApp();
                _DMXDataDisplay.Close();
                _DiagnosticsLog.exitApp();
                _DiagnosticsLog.Close();
                _Recorder.exitApp();
                _Recorder.Close();
            }
            // Application.Exit runs whether or not the helper windows existed.
            Application.Exit();
        }

        /// <summary>
        /// Factory reset by broadcast: two prompts must both be answered Yes; No or Cancel at
        /// either stops it. The packet from CreateResetIPPacket gets fixed default address settings
        /// and is sent to the limited broadcast address on port 6454, the standard Art-Net port.
        /// This does not depend on the selected device, so nothing needs to be selected.
        /// </summary>
        private void syvaLor1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Factory Reset will apply to ALL syvaLor devices on your network!\n" +
                "Connect 1x syvaLor1 device directly to your computer!\n" + 
                "**NOT RECOMMENDED FOR syvaLor PRO DEVICES - Use Settings Broadcast**\n" +
                "PROCEED WITH FACTORY RESET?",
                "Factory Reset syvaLor1", 
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you absolutely sure? Just checking!\n**NOT RECOMMENDED FOR syvaLor PRO DEVICES - Use Settings Broadcast**",
                "Factory Reset syvaLor1",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // The argument to CreateResetIPPacket differs only for syvaLor1, which uses 0x01
                    // where the other reset handlers use 0x04.
                    ArtNetPacketSettings packet = CreateResetIPPacket(0x01);
                    if (packet != null)
                    {
                        packet.Command = SettingsCommand.DoNothing;
                        // Each reset handler writes its own fixed default IP; the subnet mask and
                        // gateway values are the same in all of them.
                        packet.IP = IPAddress.Parse("192.168.0.111");  // Updates IP settings to default
                        packet.SubnetMask = IPAddress.Parse("255.255.255.0");
                        packet.Gateway = IPAddress.Parse("192.168.0.254");

                        // The port is fixed at 6454 here instead of being taken from a device's
                        // Properties.Port, since no selected device is involved.
                        _Communicator.EnqueuePacket(packet, new IPEndPoint(IPAddress.Parse("255.255.255.255"), 6454)); // Sends Company ID to every device

                        // Unlike the network-settings handler, nothing is removed from
                        // _Communicator; only the poll flag is set.
                        _ShouldPollDevices = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same two-prompt broadcast reset as the handler above, but CreateResetIPPacket receives
        /// 0x04 and a different default IP is written.
        /// </summary>
        private void syvaLor4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Factory Reset will apply to ALL syvaLor devices on your network!\n" +
                "Connect 1x syvaLor4 device directly to your computer!\n" +
                "**NOT RECOMMENDED FOR syvaLor PRO DEVICES - Use Settings Broadcast**\n" +
                "PROCEED WITH FACTORY RESET?",
                "Factory Reset syvaLor4",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you absolutely sure? Just checking!\n**NOT RECOMMENDED FOR syvaLor PRO DEVICES - Use Settings Broadcast**",
                "Factory Reset syvaLor4",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ArtNetPacketSettings packet = CreateResetIPPacket(0x04);
                    if (packet != null)
                    {
                        packet.Command = SettingsCommand.DoNothing;
                        packet.IP = IPAddress.Parse("192.168.0.112");  //Updates IP settings to default
                        packet.SubnetMask = IPAddress.Parse("255.255.255.0");
                        packet.Gateway = IPAddress.Parse("192.168.0.254");

                        _Communicator.EnqueuePacket(packet, new IPEndPoint(IPAddress.Parse("255.255.255.255"), 6454)); // Sends Company ID to every device

                        _ShouldPollDevices = true;
                    }
                }
            }
        }

        private void factoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same sequence again, using the same argument and default IP as the previous handler;
        /// only the prompt text differs.
        /// </summary>
        private void syvaLor2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Factory Reset will apply to ALL syvaLor devices on your network!\n" +
                "Connect 1x syvaLor2 device directly to your computer!\n" +
                "**NOT RECOMMENDED FOR syvaLor PRO/MAX DEVICES - Use Settings Broadcast**\n" +
                "PROCEED WITH FACTORY RESET?",
                "Factory Reset syvaLor2",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you absolutely sure? Just checking!\n**NOT RECOMMENDED FOR syvaLor PRO/MAX DEVICES - Use Settings Broadcast**",
                "Factory Reset syvaLor2",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ArtNetPacketSettings packet = CreateResetIPPacket(0x04);
                    if (packet != null)
                    {
                        packet.Command = SettingsCommand.DoNothing;
                        packet.IP = IPAddress.Parse("192.168.0.112");  //Updates IP Settings to default
                        packet.SubnetMask = IPAddress.Parse("255.255.255.0");
                        packet.Gateway = IPAddress.Parse("192.168.0.254");

                        _Communicator.EnqueuePacket(packet, new IPEndPoint(IPAddress.Parse("255.255.255.255"), 6454)); // Sends Company ID to every device

                        _ShouldPollDevices = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the per-port settings block built by CreateLeDMXSettingsPacket. Before sending it
        /// rewrites the OutputType entries by MAC[3] and follows the same broadcast rule as the
        /// network handler. Nothing happens when no device is selected or the packet is null.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (_SelectedDevice != null)
            {
                ArtNetPacketLeDMXSettings packet = CreateLeDMXSettingsPacket(_SelectedDevice);
                if (packet != null)
                {
                    if (_SelectedDevice.Properties.MAC[3] == 0x26) //PRO LEDMX Settings
                    {
                        // For MAC[3] 0x26 only the second entry is made equal to the first; any
                        // further entries are left as built.
                        packet.OutputType[1] = packet.OutputType[0];
                    }
                    else if (_SelectedDevice.Properties.MAC[3] == 0x10) // LEDMX
                    {
                        if (packet.OutputType[0] == 0x45)   //Replaces E with C
                        {
                            packet.OutputType[0] = 0x43;
                        }

                        // Copies entry 0 into entries 1 to _LeDMXPortConfiguration.Count - 1, so
                        // every port gets the first port's type. Example: Count 4 sets indices 1,
                        // 2 and 3; a Count of 0 or 1 copies nothing.
                        for (int i = 1; i < _LeDMXPortConfiguration.Count; i++)
                        {
                            packet.OutputType[i] = packet.OutputType[0];
                        }

                        // SyncMode is capped at 1 for this MAC[3] value: 2 or higher becomes 1,
                        // while 0 and 1 pass unchanged.
                        if (packet.SyncMode > 1)
                        {
                            packet.SyncMode = 1;
                        }
                    }

                    // Broadcast only with the menu item checked and either a single listed device
                    // or OldFirmware() false; otherwise the device's own IP is used.
                    if (settingsBroadcastToolStripMenuItem.Checked)
                    {
                        if (listViewDevices.Items.Count == 1 || !OldFirmware())
                        {
                            _Communicator.EnqueuePacket(packet, new IPEndPoint(IPAddress.Parse("255.255.255.255"), (Int32)_SelectedDevice.Properties.Port)); // Sends Company ID to every device
                        }
                        else
                        {
                            _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                        }
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                    }
                }
            }
        }

        /// <summary>
        /// A fourth broadcast reset with the same two prompts and argument 0x04, writing yet
        /// another fixed default IP.
        /// </summary>
        private void LeDMXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Factory Reset will apply to ALL syvaLor devices on your network!\n" +
                "Connect 1x LeDMX device directly to your computer!\n" +
                "**NOT RECOMMENDED FOR LeDMX PRO/MAX DEVICES - Use Settings Broadcast**\n" +
                "PROCEED WITH FACTORY RESET?",
                "Factory Reset LeDMX",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you absolutely sure? Just checking!\n**NOT RECOMMENDED FOR LeDMX PRO/MAX DEVICES - Use Settings Broadcast**",
                "Factory Reset LeDMX",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ArtNetPacketSettings packet = CreateResetIPPacket(0x04);
                    if (packet != null)
                    {
                        packet.Command = SettingsCommand.DoNothing;
                        packet.IP = IPAddress.Parse("192.168.0.113");  //Updates IP Settings to default
                        packet.SubnetMask = IPAddress.Parse("255.255.255.0");
                        packet.Gateway = IPAddress.Parse("192.168.0.254");

                        _Communicator.EnqueuePacket(packet, new IPEndPoint(IPAddress.Parse("255.255.255.255"), 6454)); // Sends Company ID to every device

                        _ShouldPollDevices = true;
                    }
                }
            }
        }


        /// <summary>
        /// Sends the short and long names typed into the form to the selected device. This uses
        /// CreateArtAddressPacket and always sends by unicast.
        /// </summary>
        private void buttonUpdateName_Click(object sender, EventArgs e)
        {
            NetworkAdapterSettings adapterSetting = comboBoxNetworkAdapter.SelectedItem as NetworkAdapterSettings;

            if (_SelectedDevice != null)
            {
                // The subnet test runs only when a device is selected. As in the bootloader
                // handler, it is skipped when unicast polling is checked.
                if ((ipConfigControl1.IsInSameSubnet(adapterSetting.IP, adapterSetting.SubnetMask, _SelectedDevice.Properties.IP) == false) && !(unicastPollToolStripMenuItem.Checked))
                {

                     MessageBox.Show("Selected device is not accessible from current network subnet\nName update not possible. Change network settings accordingly", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return;
                }


                // The typed names are written into _SelectedDevice.Properties before
                // CreateArtAddressPacket, which takes no argument, is called. The stored names
                // keep the new text even if no packet is produced.
                _SelectedDevice.Properties.ShortName = textBoxShortName.Text;
                _SelectedDevice.Properties.LongName = textBoxLongName.Text;

                ArtNetPacketAddress packet = CreateArtAddressPacket();
                if (packet != null)
                {
                    _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                }
            }
        }

        /// <summary>
        /// Sends the newer settings packet only when the byte-swapped firmware version is at least
        /// 0x0300. Example: FirmwareVersion 0x0203 gives 0x0302 and sends, while 0x0102 gives
        /// 0x0201 and nothing is sent.
        /// </summary>
        private void buttonUpdateRP_Click(object sender, EventArgs e)
        {
            if ((((Int32)_SelectedDevice.Properties.FirmwareVersion & 0xFF) << 8) + ((Int32)_SelectedDevice.Properties.FirmwareVersion >> 8) >= 0x0300)
            {
                ArtNetPacketSettingsNew packet = CreateSettingsNewPacket(_SelectedDevice);
                if (packet != null)
                {
                    // Same broadcast rule as the other handlers: with the menu item checked,
                    // broadcast needs a single listed device or OldFirmware() false, else unicast
                    // to the selected device.
                    if(settingsBroadcastToolStripMenuItem.Checked)
                    {
                        if (listViewDevices.Items.Count == 1 || !OldFirmware())
                        {
                            _Communicator.EnqueuePacket(packet, new IPEndPoint(IPAddress.Parse("255.255.255.255"), (Int32)_SelectedDevice.Properties.Port)); // Sends Company ID to every device
                        }
                        else
                        {
                            _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                        }
                    }
                    else
                    {
                        _Communicator.EnqueuePacket(packet, new IPEndPoint(_SelectedDevice.Properties.IP, (Int32)_SelectedDevice.Properties.Port));
                    }
                }
            }
        }
    }
}
