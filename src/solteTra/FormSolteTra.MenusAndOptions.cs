/*
 * Event handlers and helpers for the main form's menus and option controls. Several checkboxes and
 * menu items act as mutually exclusive choices: a handler only clears the others when its own item
 * becomes checked, so setting a sibling to false does not trigger a further round of clearing.
 * Menu actions build Art-Net packets, either a time sync broadcast or a settings packet for the
 * selected device, and pass them to the shared _Communicator queue. Three poll options are written
 * to application settings when the form closes. The trailing helpers turn text values into the
 * bytes those packets and checkboxes use.
 */
using ArtNet;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

namespace solteTra {
    public partial class FormSolteTra : Form {
        /// <summary>
        /// Checking this box unchecks the other two trigger choices; unchecking it leaves them as
        /// they are, so all three can end up unchecked.
        /// </summary>
        private void checkBoxPlaybackTriggerUniverse_CheckedChanged(object sender, EventArgs e) {
            //Radio Style choice Checkbox
            if (checkBoxPlaybackTriggerUniverse.Checked) {
                checkBoxPlaybackExternalTrigger.Checked = false;
                checkBoxSYVALORControlExternalTrigger.Checked = false;
            }
        }

        /// <summary>
        /// Same exclusive-choice rule as the universe trigger box, applied from this checkbox's
        /// side.
        /// </summary>
        private void checkBoxPlaybackExternalTrigger_CheckedChanged(object sender, EventArgs e) {
            //Radio Style choice Checkbox
            if (checkBoxPlaybackExternalTrigger.Checked) {
                checkBoxPlaybackTriggerUniverse.Checked = false;
                checkBoxSYVALORControlExternalTrigger.Checked = false;
            }
        }

        /// <summary>
        /// Same exclusive-choice rule as the other two trigger boxes.
        /// </summary>
        private void checkBoxSYVALORControlExternalTrigger_CheckedChanged(object sender, EventArgs e) {
            //Radio Style choice Checkbox
            if (checkBoxSYVALORControlExternalTrigger.Checked) {
                checkBoxPlaybackExternalTrigger.Checked = false;
                checkBoxPlaybackTriggerUniverse.Checked = false;
            }
        }

        private void checkBoxMuteResponses_CheckedChanged(object sender, EventArgs e) {

        }

        private void recorderControlsToolStripMenuItem_Click(object sender, EventArgs e) {
            // Auto device polling is switched on before the recorder window is shown, which also
            // fires that menu item's CheckedChanged and turns off unicast polling.
            autoDevicePollToolStripMenuItem.Checked = true;
            _Recorder.Show();
            _Recorder.BringToFront();
        }

        /// <summary>
        /// Both the DST begin and DST end groups follow one rule: a specified date shows the day
        /// text box and hides the weekday and week-number combos, and the other choice shows the
        /// combos instead.
        /// </summary>
        private void radioButtonSpecifiedDate_CheckedChanged(object sender, EventArgs e) {
            //When full date or NTH weekday date
            labelDSTBeginDay.Visible = radioButtonSpecifiedDate.Checked;
            maskedTextBoxDSTBeginDay.Visible = radioButtonSpecifiedDate.Checked;

            labelDSTBeginWeekDay.Visible = !radioButtonSpecifiedDate.Checked;
            comboBoxDSTBeginWeekDay.Visible = !radioButtonSpecifiedDate.Checked;

            labelDSTBeginWeekNumber.Visible = !radioButtonSpecifiedDate.Checked;
            comboBoxDSTBeginWeekDayNumber.Visible = !radioButtonSpecifiedDate.Checked;

            //When full date or NTH weekday date
            labelDSTEndDay.Visible = radioButtonSpecifiedDate.Checked;
            maskedTextBoxDSTEndDay.Visible = radioButtonSpecifiedDate.Checked;

            labelDSTEndWeekDay.Visible = !radioButtonSpecifiedDate.Checked;
            comboBoxDSTEndWeekDay.Visible = !radioButtonSpecifiedDate.Checked;

            labelDSTEndWeekNumber.Visible = !radioButtonSpecifiedDate.Checked;
            comboBoxDSTEndWeekDayNumber.Visible = !radioButtonSpecifiedDate.Checked;
        }

        private void checkBoxIGMPUnsolicited_CheckedChanged(object sender, EventArgs e) {
            if ((checkBoxIGMPUnsolicited.Checked) == true) {
                labelIGMPUnsolicitedPeriod.Visible = true;
                maskedTextBoxIGMPUnsolicitedPeriod.Visible = true;

                // When polling is turned on, a stored period below 5 is replaced with 90, so a
                // previous 0 written by the else branch never carries over.
                if (int.Parse(maskedTextBoxIGMPUnsolicitedPeriod.Text) < 5) {
                    maskedTextBoxIGMPUnsolicitedPeriod.Text = "90";
                }
            } else {
                labelIGMPUnsolicitedPeriod.Visible = false;
                maskedTextBoxIGMPUnsolicitedPeriod.Visible = false;
                // Unchecking writes 0 as well as hiding the field, so the control's text reads as
                // off from then on.
                maskedTextBoxIGMPUnsolicitedPeriod.Text = "0";
            }
        }

        private void FormSolteTra_FormClosing(object sender, FormClosingEventArgs e) {
            //Update persisted settings
            Properties.Settings.Default.UnicastPoll = unicastPollToolStripMenuItem.Checked;
            Properties.Settings.Default.AutoDevicePoll = autoDevicePollToolStripMenuItem.Checked;
            Properties.Settings.Default.ShowAllNetworkAdapters = showAllNetworkAdaptersToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        private void unicastPollToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            // Unicast polling turns off auto polling, muted responses and broadcast settings, then
            // shows the target IP box.
            if (unicastPollToolStripMenuItem.Checked) {
                autoDevicePollToolStripMenuItem.Checked = false;
                checkBoxMuteResponses.Checked = false;
                settingsBroadcastToolStripMenuItem.Checked = false;
            }
            textBoxUnicastPollIP.Visible = unicastPollToolStripMenuItem.Checked;

            // The condition reduces to auto || !unicast, so the broadcast label is hidden only
            // while unicast polling is on and auto polling is off.
            if (autoDevicePollToolStripMenuItem.Checked || (!autoDevicePollToolStripMenuItem.Checked && !unicastPollToolStripMenuItem.Checked)) {
                labelArtPollBroadcast.Visible = true;
            } else {
                labelArtPollBroadcast.Visible = false;
            }
        }

        private void autoDevicePollToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            // Turning auto polling on clears unicast polling, whose own handler then runs with
            // Checked false and only updates visibility.
            if (autoDevicePollToolStripMenuItem.Checked) {
                unicastPollToolStripMenuItem.Checked = false;
                checkBoxMuteResponses.Checked = false;
            }

            // Same label rule as in the unicast handler, repeated here because either item can be
            // changed on its own.
            if (autoDevicePollToolStripMenuItem.Checked || (!autoDevicePollToolStripMenuItem.Checked && !unicastPollToolStripMenuItem.Checked)) {
                labelArtPollBroadcast.Visible = true;
            } else {
                labelArtPollBroadcast.Visible = false;
            }
        }

        private void diagnosticsLogToolStripMenuItem_Click_1(object sender, EventArgs e) {
            // As with the recorder window, auto polling is enabled before the log window opens.
            autoDevicePollToolStripMenuItem.Checked = true;
            _DiagnosticsLog.Show();
            _DiagnosticsLog.BringToFront();
        }

        private void artNetTimeToolStripMenuItem_Click(object sender, EventArgs e) {
            // Fills a time sync packet from local time in the broken-down form its comments
            // describe. For example, a DayOfWeek of Sunday (0) is sent as 1 and Saturday (6) as 7,
            // and the first month of the year (1) is sent as 0.
            ArtNetTimeSync packetTimeSync = new ArtNetTimeSync();

            DateTime currentTime = DateTime.Now;
            packetTimeSync.Prog = 0xAA;
            packetTimeSync.tm_sec = (byte)currentTime.Second;     //local seconds 0-59
            packetTimeSync.tm_min = (byte)currentTime.Minute;     //local minute 0-59
            packetTimeSync.tm_hour = (byte)currentTime.Hour;     //local hour 0-23
            packetTimeSync.tm_mday = (byte)currentTime.Day;      //local day of month 1-31
            packetTimeSync.tm_mon = (byte)(currentTime.Month - 1);        //local month of year 0-11
            // The year is counted from 1900 and split over two bytes, so a count of 300 would send
            // hi 1 and lo 44.
            int Year = currentTime.Year - 1900;
            packetTimeSync.tm_year_hi = (byte)((Year & 0xff00) >> 8);     //Hibyte(local year since 1900)
            packetTimeSync.tm_year_lo = (byte)(Year & 0xff);     //Lobyte(local year since 1900)
            packetTimeSync.tm_wday = (byte)(currentTime.DayOfWeek + 1);     //local day of week 1-7

            // The DST flag is evaluated for the same instant captured above, so it matches the
            // fields already filled.
            if (TimeZoneInfo.Local.IsDaylightSavingTime(currentTime)) {
                packetTimeSync.tm_isdst = 1;     //1 if DST is in effect, otherwise 0
            } else {
                packetTimeSync.tm_isdst = 0;     //1 if DST is in effect, otherwise 0
            }

            // Sent to the adapter's broadcast address on the communicator's Art-Net port, so every
            // device on that subnet receives it.
            _Communicator.EnqueuePacket(packetTimeSync, new IPEndPoint(_Adapter.Broadcast, _Communicator.ArtNetPort));
        }

        private void unicastPollToolStripMenuItem_Click(object sender, EventArgs e) {
            // Only acts when the click has left the item checked. Stopping and then starting the
            // timer restarts its interval, and the selection and detected device list are cleared
            // so that only devices answering the new poll show up.
            if (unicastPollToolStripMenuItem.Checked) {
                checkBoxMuteResponses.Checked = false;
                _PollDevicesTimer.Stop();
                _PollDevicesTimer.Start();
                UpdateSelectedDevice(null);
                _Communicator.ClearDetectedDevices();
            }
        }

        private void showAllNetworkAdaptersToolStripMenuItem_Click(object sender, EventArgs e) {
            MessageBox.Show("Restart syvaLor Configuration to reload Network Adapter List", "Show All Network Adapters", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Sets every port whose type is non-zero to receive mode, then sends the full settings
        /// packet straight to the device's IP and port. _UniverseConfiguration is indexed by port
        /// number and must hold at least as many entries as PortTypes.
        /// </summary>
        private void buttonIN_Click(object sender, EventArgs e) {
            ArtNetPacketSettingsNew PacketSettingsNew;

            if (_SelectedDevice != null) {
                for (int PortCounter = 0; PortCounter < _SelectedDevice.Properties.PortTypes.Length; PortCounter++) {
                    if (_SelectedDevice.Properties.PortTypes[PortCounter] > 0) {
                        _UniverseConfiguration[PortCounter].OperationMode = OperationMode.ReceivesACN;
                    }
                }

                // CreateSettingsNewPacket can return null, in which case nothing is sent, although
                // the port modes above have already been changed.
                PacketSettingsNew = CreateSettingsNewPacket(_SelectedDevice);

                if (PacketSettingsNew != null) {
                    _Communicator.EnqueuePacket(PacketSettingsNew, new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port));
                }
            }
        }

        /// <summary>
        /// Mirror of the IN button: ports with a non-zero type are set to transmit before the
        /// settings packet is built and sent.
        /// </summary>
        private void buttonOUT_Click(object sender, EventArgs e) {
            ArtNetPacketSettingsNew PacketSettingsNew;

            if (_SelectedDevice != null) {
                for (int PortCounter = 0; PortCounter < _SelectedDevice.Properties.PortTypes.Length; PortCounter++) {
                    if (_SelectedDevice.Properties.PortTypes[PortCounter] > 0) {
                        _UniverseConfiguration[PortCounter].OperationMode = OperationMode.Transmit;
                    }
                }

                PacketSettingsNew = CreateSettingsNewPacket(_SelectedDevice);

                if (PacketSettingsNew != null) {
                    _Communicator.EnqueuePacket(PacketSettingsNew, new IPEndPoint(_SelectedDevice.Properties.IP, _SelectedDevice.Properties.Port));
                }
            }
        }
        /// <summary>
        /// The flag is saved right away, then the network adapter selection handler is run again
        /// with this item's sender and arguments.
        /// </summary>
        private void alternateUDPPortToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            Properties.Settings.Default.AlternateUDPPort = alternateUDPPortToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
            comboBoxNetworkAdapter_SelectedIndexChanged(sender, e);
        }

        // Special functions

        private string StripQuotes(string Value) {
            // Returns "" for null-free input shorter than two characters, so "a" gives "". Text
            // that does not start with a quote comes back as is ("abc" gives "abc"). Text starting
            // with a quote needs a closing quote and at least three characters: "\"ab\"" gives
            // "ab", while "\"ab" and "\"\"" give "".
            string ReturnValue = "";

            if (Value.Length > 1) {
                if (Value.Substring(0, 1) != "\"") {
                    ReturnValue = Value;
                } else {
                    if (Value.Length > 2) {
                        if ((Value.Substring(0, 1) == "\"") && (Value.Substring(Value.Length - 1, 1) == "\"")) {
                            ReturnValue = Value.Substring(1, Value.Length - 2);
                        }
                    }
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Only the exact lowercase strings "true" and "false" change the box; any other value
        /// leaves its state alone.
        /// </summary>
        private void UpdateCheckBox(string Value, CheckBox CheckBoxToUpdate) {
            if (Value == "true") {
                CheckBoxToUpdate.Checked = true;
            } else if (Value == "false") {
                CheckBoxToUpdate.Checked = false;
            }
        }

        /// <summary>
        /// Maps a lowercase pixel type name to its index 0 to 24 by exact, case-sensitive
        /// comparison; any name not listed returns 67.
        /// </summary>
        private byte PixelTypeToByte(string PixelType) {
            byte ReturnValue = 67;

            if (PixelType == "ws2801") {
                ReturnValue = 0;
            } else if (PixelType == "lpd8806") {
                ReturnValue = 1;
            }  else if (PixelType == "lpd6803") {
                ReturnValue = 2;
            }  else if (PixelType == "ws2811") {
                ReturnValue = 3;
            } else if (PixelType == "apa102") {
                ReturnValue = 4;
            }  else if (PixelType == "apa104") {
                ReturnValue = 5;
            }  else if (PixelType == "sk6812") {
                ReturnValue = 6;
            }  else if (PixelType == "ws2812") {
                ReturnValue = 7;
            } else if (PixelType == "ws2812b") {
                ReturnValue = 8;
            }  else if (PixelType == "ws2813") {
                ReturnValue = 9;
            }  else if (PixelType == "ucs1903") {
                ReturnValue = 10;
            }  else if (PixelType == "ucs2912") {
                ReturnValue = 11;
            }  else if (PixelType == "pl9823") {
                ReturnValue = 12;
            } else if (PixelType == "apa106") {
                ReturnValue = 13;
            }  else if (PixelType == "ink1002") {
                ReturnValue = 14;
            }  else if (PixelType == "ink1003") {
                ReturnValue = 15;
            }  else if (PixelType == "sm16703") {
                ReturnValue = 16;
            }  else if (PixelType == "tm1934") {
                ReturnValue = 17;
            }  else if (PixelType == "ucs8903") {
                ReturnValue = 18;
            }  else if (PixelType == "ucs8904") {
                ReturnValue = 19;
            } else if (PixelType == "dmx512p") {
                ReturnValue = 20;
            }  else if (PixelType == "tm1814") {
                ReturnValue = 21;
            }  else if (PixelType == "tls3001") {
                ReturnValue = 22;
            }  else if (PixelType == "p9813") {
                ReturnValue = 23;
            } else if (PixelType == "tm1914a") {
                ReturnValue = 24;
            }
            return ReturnValue;
        }

        /// <summary>
        /// Returns a byte with only its top two bits used (0x00, 0x40, 0x80 or 0xC0). 500 depends
        /// on the type: only its low six bits are compared, so a type of 20, or 20 with upper bits
        /// set such as 84, gives 0x40 and all others give 0x00. Frequencies not listed fall back to
        /// 0x40.
        /// </summary>
        private byte PixelFrequencyToByte(byte PixelType, int PixelFrequency) {
            byte ReturnValue = 0x00;

            if (PixelFrequency == 250) {
                ReturnValue = 0x00;
            } else if (PixelFrequency == 400) {
                ReturnValue = 0x00;
            } else if (PixelFrequency == 500) {
                if ((PixelType & 0x3f) == 20) {
                    ReturnValue = 0x40;
                } else {
                    ReturnValue = 0x00;
                }
            } else if (PixelFrequency == 750) {
                ReturnValue = 0x80;
            } else if (PixelFrequency == 800) {
                ReturnValue = 0x40;
            } else if (PixelFrequency == 1000) {
                ReturnValue = 0x40;
            } else if (PixelFrequency == 2000) {
                ReturnValue = 0x80;
            } else if (PixelFrequency == 4000) {
                ReturnValue = 0xc0;
            } else {
                ReturnValue = 0x40;
            }

            return ReturnValue;
        }

        /// <summary>
        /// Maps a lowercase color order string to 0 to 20 by exact match; unknown strings return 0,
        /// the same as "rgb", so a typo cannot be told apart from "rgb" here.
        /// </summary>
        private byte ColorOrderToByte(string ColorOrderString) {
            byte ReturnValue = 0;

            if (ColorOrderString == "rgb") {
                ReturnValue = 0;
            } else if (ColorOrderString == "rbg") {
                ReturnValue = 1;
            }  else if (ColorOrderString == "grb") {
                ReturnValue = 2;
            }  else if (ColorOrderString == "gbr") {
                ReturnValue = 3;
            } else if (ColorOrderString == "brg") {
                ReturnValue = 4;
            }  else if (ColorOrderString == "bgr") {
                ReturnValue = 5;
            }  else if (ColorOrderString == "x") {
                ReturnValue = 6;
            }  else if (ColorOrderString == "xx") {
                ReturnValue = 7;
            } else if (ColorOrderString == "xxx") {
                ReturnValue = 8;
            }  else if (ColorOrderString == "xxxx") {
                ReturnValue = 9;
            }  else if (ColorOrderString == "xxxxx") {
                ReturnValue = 10;
            }  else if (ColorOrderString == "xxswap") {
                ReturnValue = 11;
            } else if (ColorOrderString == "rgbw") {
                ReturnValue = 12;
            }  else if (ColorOrderString == "wrgb") {
                ReturnValue = 13;
            }  else if (ColorOrderString == "wrbg") {
                ReturnValue = 14;
            }  else if (ColorOrderString == "grbw") {
                ReturnValue = 15;
            } else if (ColorOrderString == "ixxx") {
                ReturnValue = 16;
            }  else if (ColorOrderString == "xxx16") {
                ReturnValue = 17;
            }  else if (ColorOrderString == "xxxx16") {
                ReturnValue = 18;
            }  else if (ColorOrderString == "rgb16") {
                ReturnValue = 19;
            } else if (ColorOrderString == "rgbw16") {
                ReturnValue = 20;
            }

            return ReturnValue;
        }

        /// <summary>
        /// Null and empty strings are returned unchanged; otherwise only the first character goes
        /// through char.ToUpper with the current culture, and the rest keep their case.
        /// </summary>
        public string FirstLetterToUpperCase(string s) {
            if (string.IsNullOrEmpty(s))
                return s;

            char[] array = s.ToCharArray();
            array[0] = char.ToUpper(array[0]);
            return new string(array);
        }
    }
}
