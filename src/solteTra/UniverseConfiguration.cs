/*
 * Binds one Art-Net port's settings to the controls laid out in the designer part. Typed
 * properties convert between control states and packet values, and the two UpdateFrom methods fill
 * every control from a received settings packet for a given port index. The Update and Snapshot
 * buttons raise events carrying this control, so a listener reads the values back through the same
 * properties. MergeMode packs the merge, timeout, startup snapshot, full frame and failsafe
 * choices into one byte. Picking a mode also sets whether the unicast IP box is visible and
 * relabels the RDM slider for sACN.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace solteTra
{
    public partial class UniverseConfiguration : UserControl
    {
        #region Properties

        /// <summary>
        /// Maps the three mode radio buttons to ArtNet.OperationMode; any value other than Receive
        /// or ReceivesACN is shown as Transmit.
        /// </summary>
        public ArtNet.OperationMode OperationMode
        {
            get
            {
                if (this.radioButtonReceive.Checked == true)
                    return ArtNet.OperationMode.Receive;
                else if (this.radioButtonReceivesACN.Checked == true)
                    return ArtNet.OperationMode.ReceivesACN;
                else
                    return ArtNet.OperationMode.Transmit;

            }
            set
            {
                // Checking a radio button also fires its CheckedChanged handler and that of the
                // button being unchecked, so those handlers run before the visibility code below.
                if (value == ArtNet.OperationMode.Receive)
                    this.radioButtonReceive.Checked = true;
                else if (value == ArtNet.OperationMode.ReceivesACN)
                    this.radioButtonReceivesACN.Checked = true;
                else
                    this.radioButtonTransmit.Checked = true;

                // The unicast IP box appears only when it already holds text and a receive mode is
                // chosen; with an empty SingleIP it is hidden in every mode.
                if (SingleIP != "")
                {
                    this.textBoxSingleIP.Visible = radioButtonReceive.Checked || radioButtonReceivesACN.Checked;
                }
                else
                {
                    this.textBoxSingleIP.Visible = false;
                }

                // Relabels the slider group for the new mode, and the label then follows the text
                // box so the two always show or hide together.
                UpdateDiscoveryPeriodLabel();
                labelSingleIP.Visible = this.textBoxSingleIP.Visible;
            }
        }

        /// <summary>
        /// Packs the options into one byte: bit 0 is LTP, bit 1 timeout all sources, bit 2 recall
        /// snapshot at startup, bit 3 full frame, and bits 4 to 5 select the failsafe. Example:
        /// LTP, timeout all and Outputs Full give 1 | 2 | 32 = 35.
        /// </summary>
        public byte MergeMode
        {
            get
            {
                byte Temp = 0;

                if (this.radioButtonHTP.Checked == true)
                    Temp = 0;
                else
                    Temp = 1;

                if (this.checkBoxTimeoutAll.Checked == true)
                    Temp |= 2;

                if (this.checkBoxSnapshotStartup.Checked == true)
                    Temp |= 4;

                if (this.checkBoxFullFrame.Checked == true)
                    Temp |= 8;

                // Hold Last leaves bits 4 to 5 at zero. If no failsafe button is checked at all,
                // nothing is added either, so the byte reads the same as Hold Last.
                if (this.radioButtonFailSafeHold.Checked != true)
                    if (this.radioButtonFailSafeZero.Checked == true)
                        Temp |= 16;
                    else if (this.radioButtonFailSafeFull.Checked == true)
                        Temp |= 32;
                    else if (this.radioButtonFailSafeSnapshot.Checked == true)
                        Temp |= 48;

                return Temp;

            }
            set
            {
                // Each bit is tested alone, so bits 6 and 7 are ignored. Example: 35 selects LTP,
                // ticks timeout all, clears startup snapshot and full frame, and 35 & 48 = 32
                // selects Outputs Full.
                if ((value & 1) == 0)
                    this.radioButtonHTP.Checked = true;
                else
                    this.radioButtonLTP.Checked = true;

                if ((value & 2) == 0)
                    this.checkBoxTimeoutAll.Checked = false;
                else
                    this.checkBoxTimeoutAll.Checked = true;

                if ((value & 4) == 0)
                    this.checkBoxSnapshotStartup.Checked = false;
                else
                    this.checkBoxSnapshotStartup.Checked = true;

                if ((value & 8) == 0)
                    this.checkBoxFullFrame.Checked = false;
                else
                    this.checkBoxFullFrame.Checked = true;

                // The two-bit failsafe field has four values and each selects exactly one radio
                // button, so the chain of tests covers every case.
                if ((value & 48) == 0)
                    this.radioButtonFailSafeHold.Checked = true;
                else if ((value & 48) == 16)
                    this.radioButtonFailSafeZero.Checked = true;
                else if ((value & 48) == 32)
                    this.radioButtonFailSafeFull.Checked = true;
                else if ((value & 48) == 48)
                    this.radioButtonFailSafeSnapshot.Checked = true;
            }
        }

        /// <summary>
        /// Unlike MergeMode, this only touches the HTP button. Setting false unchecks it without
        /// checking LTP, so the pair may then read as neither mode.
        /// </summary>
        public Boolean MergeHTP
        {
            get
            {
                if (this.radioButtonHTP.Checked == true)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.radioButtonHTP.Checked = true;
                else
                    this.radioButtonHTP.Checked = false;
            }
        }

        public Boolean MergeLTP
        {
            get
            {
                if (this.radioButtonLTP.Checked == true)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.radioButtonLTP.Checked = true;
                else
                    this.radioButtonLTP.Checked = false;
            }
        }

        public Boolean TimeoutAllSources
        {
            get
            {
                if (this.checkBoxTimeoutAll.Checked == true)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.checkBoxTimeoutAll.Checked = true;
                else
                    this.checkBoxTimeoutAll.Checked = false;
            }
        }

        public Boolean RecallSnapshotAtStartup
        {
            get
            {
                if (this.checkBoxSnapshotStartup.Checked == true)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.checkBoxSnapshotStartup.Checked = true;
                else
                    this.checkBoxSnapshotStartup.Checked = false;
            }
        }

        /// <summary>
        /// This reads only the DMX-IN checkbox, but its handler keeps the DMX-OUT checkbox in step,
        /// so setting it changes both.
        /// </summary>
        public Boolean FullDMXFrame
        {
            get
            {
                if (this.checkBoxFullFrame.Checked == true)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.checkBoxFullFrame.Checked = true;
                else
                    this.checkBoxFullFrame.Checked = false;
            }
        }

        public Boolean FailSafeHoldLast
        {
            get
            {
                if (this.radioButtonFailSafeHold.Checked == true)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.radioButtonFailSafeHold.Checked = true;
                else
                    this.radioButtonFailSafeHold.Checked = false;
            }
        }

        public Boolean FailSafeZero
        {
            get
            {
                if (this.radioButtonFailSafeZero.Checked == true)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.radioButtonFailSafeZero.Checked = true;
                else
                    this.radioButtonFailSafeZero.Checked = false;
            }
        }

        public Boolean FailSafeFull
        {
            get
            {
                if (this.radioButtonFailSafeFull.Checked == true)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.radioButtonFailSafeFull.Checked = true;
                else
                    this.radioButtonFailSafeFull.Checked = false;
            }
        }

        /// <summary>
        /// Setting true selects the snapshot failsafe and, as a radio button, unchecks the other
        /// failsafe choices in the group.
        /// </summary>
        public Boolean FailSafeSnapshop
        {
            get
            {
                if (this.radioButtonFailSafeSnapshot.Checked == true)
                    return true;
                else
                    return false;
            }
            set
            {
                if (value == true)
                    this.radioButtonFailSafeSnapshot.Checked = true;
                else
                    this.radioButtonFailSafeSnapshot.Checked = false;
            }
        }

        /// <summary>
        /// Convert.ToUInt16 rounds the slider's double to the nearest integer, with halves going to
        /// even, and throws OverflowException outside 0 to 65535.
        /// </summary>
        public UInt16 UpdateRate
        {
            get
            {
                return Convert.ToUInt16(this.customSilderUpdateRate.DisplayValue);
            }
            set
            {
                this.customSilderUpdateRate.DisplayValue = value;
            }
        }

        public UInt16 DiscoveryPeriod
        {
            get
            {
                return Convert.ToUInt16(this.customSilderDiscoveryPeriod.DisplayValue);
            }
            set
            {
                this.customSilderDiscoveryPeriod.DisplayValue = value;
            }
        }

        public UInt16 PacketSpacing
        {
            get
            {
                return Convert.ToUInt16(this.customSilderPacketSpacing.DisplayValue);
            }
            set
            {
                this.customSilderPacketSpacing.DisplayValue = value;
            }
        }

        /// <summary>
        /// Convert.ToByte throws for values above 255; the slider's designer range is 0 to 20.
        /// </summary>
        public Byte BroadcastThreshold
        {
            get
            {
                return Convert.ToByte(this.customSilderBroadcastThreshold.DisplayValue);
            }
            set
            {
                this.customSilderBroadcastThreshold.DisplayValue = value;
            }
        }

        public Boolean BroadcastThresholdVisible
        {
            get
            {
                return this.customSilderBroadcastThreshold.Visible;
            }
            set
            {
                this.customSilderBroadcastThreshold.Visible = value;
            }
        }

        /// <summary>
        /// The box shows a 1-based universe, while the property holds the 0-based value. The getter
        /// clamps the text to 1 to 63999 and writes the clamped text back before converting, so
        /// reading it can change the box. Example: "0" becomes "1" and returns 0; an empty box also
        /// returns 0.
        /// </summary>
        public UInt16 DMXUniverse
        {
            get
            {
                if (this.maskedTextBoxUniverse.Text != "")
                {
                    // Spaces are removed because the mask's prompt character is a space, so
                    // unfilled positions can remain in Text.
                    if (Convert.ToUInt32(this.maskedTextBoxUniverse.Text.Replace(" ", "")) > 63999)
                        this.maskedTextBoxUniverse.Text = "63999";

                    if (Convert.ToUInt32(this.maskedTextBoxUniverse.Text.Replace(" ", "")) == 0)
                        this.maskedTextBoxUniverse.Text = "1";
                }
                else
                {
                    this.maskedTextBoxUniverse.Text = "1";
                }


                return (UInt16)(Convert.ToUInt16(this.maskedTextBoxUniverse.Text.Replace(" ", "")) - 1);
            }
            set
            {
                // The value is shown as value + 1; the TextChanged handler then clamps it and
                // refreshes the Net, Subnet and Universe fields.
                this.maskedTextBoxUniverse.Text = (value + 1).ToString();
            }
        }

        public String SingleIP
        {
            get
            {
                return this.textBoxSingleIP.Text;
            }
            set
            {
                this.textBoxSingleIP.Text = value;
            }
        }

        /// <summary>
        /// Clamps the three-digit entry to 511 and writes the result back, so reading the property
        /// can rewrite the box. An empty box becomes "0" and returns 0.
        /// </summary>
        public UInt16 ChannelOffset
        {
            get
            {
                if (this.maskedTextBoxChannelOffset.Text != "")
                {
                    if (Convert.ToUInt32(this.maskedTextBoxChannelOffset.Text.Replace(" ", "")) > 511)
                        this.maskedTextBoxChannelOffset.Text = "511";

                    if (Convert.ToUInt32(this.maskedTextBoxChannelOffset.Text.Replace(" ", "")) < 0)
                        this.maskedTextBoxChannelOffset.Text = "0";
                }
                else
                {
                    this.maskedTextBoxChannelOffset.Text = "0";
                }

                return Convert.ToUInt16(this.maskedTextBoxChannelOffset.Text.Replace(" ", ""));
            }
            set
            {
                this.maskedTextBoxChannelOffset.Text = value.ToString();
            }
        }

        #endregion

        #region Events and Handlers

        /// <summary>
        /// Both events pass this control as the ControlEventArgs control, so a subscriber reads the
        /// settings through the properties above.
        /// </summary>
        public event ControlEventHandler UpdateClickedEvent;
        public event ControlEventHandler SnapshotClickedEvent;

        #endregion

        #region Constructor

        public UniverseConfiguration()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the controls from the older settings packet for the given port index. SingleIP is
        /// cleared first, so the OperationMode setter hides the unicast IP box. The IP and channel
        /// offset fields are then hidden explicitly, and ChannelOffset is not set from this packet.
        /// </summary>
        public void UpdateFromSettingsPacket(ArtNet.ArtNetPacketSettings Packet, int Port)
                {
            SingleIP = "";

            OperationMode = Packet.PortSettings[Port].OperationMode;
            MergeMode = Packet.PortSettings[Port].MergeMode;
            
            UpdateRate = Packet.PortSettings[Port].UpdateRate;
            BroadcastThreshold = Packet.ArtNetBroadcastThreshold;
            
            DiscoveryPeriod = Packet.PortSettings[Port].DiscoveryPeriod;
            PacketSpacing = Packet.PortSettings[Port].DiscoveryPacketSpacing;
            
            // Goes through the property setter, so the packet's 0-based universe is shown 1-based
            // and the derived Net, Subnet and Universe fields refresh.
            DMXUniverse = Packet.PortSettings[Port].DMXUniverse;
            
            this.textBoxSingleIP.Visible = false;
            this.labelSingleIP.Visible = false;
            
            this.maskedTextBoxChannelOffset.Visible = false;
            this.labelChannelOffset.Visible = false;
        }

        /// <summary>
        /// Fills the controls from the newer settings packet, which also carries a unicast IP and
        /// per-port channel offsets.
        /// </summary>
        public void UpdateFromSettingsNewPacket(ArtNet.ArtNetPacketSettingsNew Packet, int Port)
        {
            // This runs before SingleIP is loaded, so the setter still sees the previous text. The
            // visibility block at the end overrides whatever the setter decided.
            OperationMode = Packet.PortSettings[Port].OperationMode;
            MergeMode = Packet.PortSettings[Port].MergeMode;

            UpdateRate = Packet.PortSettings[Port].UpdateRate;
            // One threshold per packet rather than per port, so the slider is shown only on the
            // control for port 0.
            BroadcastThreshold = Packet.ArtNetBroadcastThreshold;         

            if (Port == 0)
                this.BroadcastThresholdVisible = true;
            else
                this.BroadcastThresholdVisible = false;

            DiscoveryPeriod = Packet.PortSettings[Port].DiscoveryPeriod;
            PacketSpacing = (UInt16)Packet.PortSettings[Port].DiscoveryPacketSpacing;

            DMXUniverse = Packet.PortSettings[Port].DMXUniverse;

            SingleIP = Packet.PortSettings[Port].SingleIP.ToString();

            ChannelOffset = Packet.ChannelOffset[Port];

            // Unlike the mode handlers, the IP box is shown in both receive modes even when its
            // text is empty.
            if (this.OperationMode == ArtNet.OperationMode.Transmit)
            {
                this.textBoxSingleIP.Visible = false;
                this.labelSingleIP.Visible = false;
            }
            else
            {
                this.textBoxSingleIP.Visible = true;
                this.labelSingleIP.Visible = true;
            }

            this.maskedTextBoxChannelOffset.Visible = true;
            this.labelChannelOffset.Visible = true;
        }

        #endregion
        
        #region Event Handlers

        /// <summary>
        /// Keeps the entry within 1 to 63999 and derives the Net, Subnet and Universe fields from
        /// the 0-based value. Assigning Text inside the handler raises TextChanged again; the
        /// second pass finds the value in range and only refreshes the fields.
        /// </summary>
        private void maskedTextBoxUniverse_TextChanged(object sender, EventArgs e)
        {
            if (this.maskedTextBoxUniverse.Text.Trim() != "")
            {
                if (Convert.ToUInt32(this.maskedTextBoxUniverse.Text.Replace(" ", "")) > 63999)
                    this.maskedTextBoxUniverse.Text = "63999";

                if (Convert.ToUInt32(this.maskedTextBoxUniverse.Text.Replace(" ", "")) == 0)
                    this.maskedTextBoxUniverse.Text = "1";

                Int32 Temp = 0;

                Temp = Convert.ToInt32(this.maskedTextBoxUniverse.Text.Replace(" ", "")) - 1;
                // Bit 15 is dropped and Net takes the remaining high byte, Subnet the high nibble
                // of the low byte, and Universe the low nibble, all in hex. Example: "17" gives
                // 16, shown as Net 00, Subnet 1, Universe 0. "63999" gives 63998 = 0xF9FE, masked
                // to 0x79FE, shown as Net 79, Subnet F, Universe E.
                Temp = Temp & 0x7FFF;

                this.textBoxNet.Text = String.Format("{0:X2}", Temp >> 8);
                this.textBoxSubnet.Text = String.Format("{0:X1}", (Temp & 0xF0) >> 4);
                this.textBoxUniverse.Text = String.Format("{0:X1}", (Temp & 0x0F));
            }
        }

        /// <summary>
        /// Only the upper limit takes effect here: the mask allows up to 999, so entries above 511
        /// are rewritten to "511".
        /// </summary>
        private void maskedTextBoxChannelOffset_TextChanged(object sender, EventArgs e)
        {
            if (this.maskedTextBoxChannelOffset.Text.Trim() != "")
            {
                if (Convert.ToUInt32(this.maskedTextBoxChannelOffset.Text.Replace(" ", "")) > 511)
                    this.maskedTextBoxChannelOffset.Text = "511";

                if (Convert.ToUInt32(this.maskedTextBoxChannelOffset.Text.Replace(" ", "")) < 0)
                    this.maskedTextBoxChannelOffset.Text = "0";
            }
        }

        private void UniverseConfiguration_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised only when there are subscribers, because invoking a null delegate would throw.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (this.UpdateClickedEvent != null)
                this.UpdateClickedEvent(this, new ControlEventArgs(this));
        }

        private void groupBoxRDM_Enter(object sender, EventArgs e)
        {

        }

        private void buttonSnapshot_Click(object sender, EventArgs e)
        {
            if (this.SnapshotClickedEvent != null)
                this.SnapshotClickedEvent(this, new ControlEventArgs(this));
        }

        /// <summary>
        /// CheckedChanged fires when a button is checked and also when it is unchecked, so leaving
        /// a receive mode runs this too. Visibility is left alone while SingleIP is empty.
        /// </summary>
        private void radioButtonReceive_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SingleIP != "")
            {
                this.textBoxSingleIP.Visible = !this.radioButtonTransmit.Checked;
                this.labelSingleIP.Visible = this.textBoxSingleIP.Visible;
            }


            UpdateDiscoveryPeriodLabel();
        }

        private void radioButtonReceivesACN_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SingleIP != "")
            {
                this.textBoxSingleIP.Visible = !this.radioButtonTransmit.Checked;
                this.labelSingleIP.Visible = this.textBoxSingleIP.Visible;
            }

            UpdateDiscoveryPeriodLabel();
        }

        /// <summary>
        /// In sACN receive mode the discovery slider is reused as a priority slider from 0 to 200
        /// and the packet spacing slider is hidden. In the other modes it goes back to a discovery
        /// period of up to 600 seconds.
        /// </summary>
        private void UpdateDiscoveryPeriodLabel()
        {
            if (this.radioButtonReceivesACN.Checked == true)
            {
                this.customSilderDiscoveryPeriod.DisplayName = "sACN Priority";
                this.customSilderDiscoveryPeriod.Unit = "";
                // The value is clamped to 200 before the maximum is lowered, so a stored discovery
                // period such as 300 becomes priority 200. Switching back raises the maximum but
                // leaves the value at 200.
                if(customSilderDiscoveryPeriod.DisplayValue > 200.00)
                {
                    this.customSilderDiscoveryPeriod.DisplayValue = 200.00;
                }
                this.customSilderDiscoveryPeriod.DisplayMaximum = 200.00;
                this.customSilderDiscoveryPeriod.Maximum = 200;
                this.customSilderPacketSpacing.Visible = false;
                this.groupBoxRDM.Text = "DMX-IN sACN Priority";
            }
            else
            {
                this.customSilderDiscoveryPeriod.DisplayName = "Discovery Period";
                this.customSilderDiscoveryPeriod.Unit = "s";
                this.customSilderDiscoveryPeriod.DisplayMaximum = 600.00;
                this.customSilderDiscoveryPeriod.Maximum = 600;
                this.customSilderPacketSpacing.Visible = true;
                this.groupBoxRDM.Text = "DMX-OUT RDM Settings";
            }
        }

        /// <summary>
        /// Only the labels need updating here, because the receive handlers, which also fire when
        /// their buttons are unchecked, handle the IP box.
        /// </summary>
        private void radioButtonTransmit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDiscoveryPeriodLabel();
        }

        #endregion

        /// <summary>
        /// The DMX-IN and DMX-OUT full frame checkboxes mirror each other. Each handler changes the
        /// other only when the two differ, so the echoed event from that change finds them equal
        /// and stops.
        /// </summary>
        private void checkBoxFullFrame_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxFullFrame.Checked==true)
            {
                if (checkBoxFullFrameTx.Checked==false)
                {
                    checkBoxFullFrameTx.Checked = true;
                }
            }
            else
            {
                if (checkBoxFullFrameTx.Checked == true)
                {
                    checkBoxFullFrameTx.Checked = false;
                }
            }
        }

        /// <summary>
        /// Mirror of the handler above, so ticking either box sets the full frame bit that
        /// MergeMode reads from the DMX-IN checkbox.
        /// </summary>
        private void checkBoxFullFrameTx_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxFullFrameTx.Checked == true)
            {
                if (checkBoxFullFrame.Checked == false)
                {
                    checkBoxFullFrame.Checked = true;
                }
            }
            else
            {
                if (checkBoxFullFrame.Checked == true)
                {
                    checkBoxFullFrame.Checked = false;
                }
            }
        }
    }
}
