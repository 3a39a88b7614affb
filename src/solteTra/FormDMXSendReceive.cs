/*
 * Drives a window that either listens for Art-Net DMX packets or generates and broadcasts them. In
 * receive mode, the communicator's packet event keeps the latest packet per source IP for the
 * selected port-address. It merges those packets into the channel display by highest or latest
 * value, and counts packets for a once-per-second rate label. In transmit mode, a thread-pool
 * timer asks the current animation mode for a frame, shows it and broadcasts the display's values.
 * Both timers and the network event run off the UI thread, so every window update goes through
 * Invoke, and _IsTransmitting selects which path is active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ArtNet;


namespace solteTra
{
    public partial class FormDMXSendReceive : Form
    {
        /// <summary>
        /// Fires at the chosen update rate. Each tick refreshes the title and, only while
        /// transmitting, sends a frame.
        /// </summary>
        private System.Threading.Timer _UpdateTimer;
        /// <summary>
        /// Fires every 1000 ms to turn the packet counter into a per-second rate.
        /// </summary>
        private System.Threading.Timer _ReceiveRateTimer;
        private bool _IsTransmitting = false;
        /// <summary>
        /// Produces each transmitted frame; every mode button replaces it with a new instance.
        /// </summary>
        private AnimationMode _AnimationMode;
        private ArtnetCommunicator _Communicator;
        /// <summary>
        /// Set by exitApp; lets FormClosing really close the form and stops further title updates.
        /// </summary>
        private bool _ExitApp = false;
        /// <summary>
        /// Designer title, kept so the bind address can be appended on each tick without piling up.
        /// </summary>
        private string _OriginalName;
        /// <summary>
        /// Latest DMX packet per source IP on the receive port-address. It also serves as the lock
        /// shared by the receive path, the device list and universe changes.
        /// </summary>
        private Dictionary<System.Net.IPAddress, ArtNetPacketDMX> _ReceivedPackets;
        /// <summary>
        /// Set when a new source appears or the universe changes, so the device list is rebuilt
        /// once rather than on every packet.
        /// </summary>
        private bool _ShouldUpdateDeviceList = false;
        private int _ReceiveRate;
        /// <summary>
        /// Incremented by the receive path and reset by the rate timer each second.
        /// </summary>
        private int _ReceiveRateCounter;
        /// <summary>
        /// Length of the last merged channel array, shown as Receive Size.
        /// </summary>
        private int _ReceivedLength;
        /// <summary>
        /// Channel count passed to the animation mode; follows the channel track bar, 1 to 512.
        /// </summary>
        private int _DMXLength = 512;
        private bool _AlternateUDP = false;

        /// <summary>
        /// Rebuilds the port note each time it is set. The warning styling here follows this flag,
        /// whereas the constructor decides it by comparing the port with 6454, the standard Art-Net
        /// port.
        /// </summary>
        public bool AlternateUDP 
        {
            get { return _AlternateUDP; }
            set
            {
                _AlternateUDP = value;
                labelBroadcastArtNet.Text = "*Broadcast Art-Net (Port " + _Communicator.ArtNetPort.ToString() + ")";
                if (_AlternateUDP)
                {
                    labelBroadcastArtNet.BackColor = Color.OrangeRed;
                    labelBroadcastArtNet.Text += "  WARNING! Only syvaLor/LeDMX devices firmware v3.12+ will receive Art-Net streams on alternate UDP port";
                }
                else
                {
                    labelBroadcastArtNet.BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first so the labels, selectors and display exist before
        /// they are styled and subscribed. Both timers start at once (due time 0), so ticks can
        /// arrive while the constructor is still running. The form opens in receive mode, with
        /// Manual as the highlighted transmit mode.
        /// </summary>
        public FormDMXSendReceive(ArtnetCommunicator Communicator)
        {
            InitializeComponent();

            _OriginalName = this.Text;
            _Communicator = Communicator;
            labelBroadcastArtNet.Text = "*Broadcast Art-Net (Port " + Communicator.ArtNetPort.ToString() + ")";
            if (Communicator.ArtNetPort != 6454)
            {
                labelBroadcastArtNet.BackColor = Color.OrangeRed;
                labelBroadcastArtNet.Text += "  WARNING! Only syvaLor/LeDMX devices firmware v3.12+ will receive Art-Net streams on alternate UDP port";

            }
            _Communicator.ReceivedArtNetPacketEvent += new ArtnetCommunicator.ArtNetPacketHandler(_Communicator_ReceivedArtNetPacketEvent);
            universeSelectorRX.UniverseChangedEvent += universeSelectorRX_UniverseChangedEvent;

            _AnimationMode = new AnimationModeManual();
            SetButtonColors(Color.LightGreen, buttonManual);

            // The 25 ms period matches the update-rate track bar's default of 40;
            // trackBarAnimationSpeed_ValueChanged changes it later.
            _UpdateTimer = new System.Threading.Timer(_UpdateTimer_Tick, _UpdateTimer, 0, 25); //25 ms = 40Hz
            _ReceiveRateTimer = new System.Threading.Timer(_ReceiveRateTimer_Tick, _ReceiveRateTimer, 0, 1000);
            _ReceivedPackets = new Dictionary<System.Net.IPAddress, ArtNetPacketDMX>();
            SetReceiveMode();
            UpdateReceiveTransmit();
            groupBoxTransmitOptions.Visible = false;
            groupBoxReceiveOptions.Visible = true;
        }

        /// <summary>
        /// Must be called before the owner closes the form for real; otherwise FormClosing only
        /// hides it.
        /// </summary>
        public void exitApp()
        {
            _ExitApp = true;
        }

        //On universe change
        void universeSelectorRX_UniverseChangedEvent(UniverseSelector Source, ushort Universe)
        {
            lock (_ReceivedPackets)
            {
                _ReceivedPackets.Clear();
            }
            _ShouldUpdateDeviceList = true;
            UpdateReceivedDMXDataListBox();
        }

        private delegate void UpdateReceivedDMXDataListBoxDelegate();
        /// <summary>
        /// Rebuilds the whole list on the UI thread, one row per stored source IP. The lock keeps
        /// the receive thread from changing the dictionary while it is enumerated.
        /// </summary>
        private void UpdateReceivedDMXDataListBox()
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateReceivedDMXDataListBoxDelegate(UpdateReceivedDMXDataListBox));
                return;
            }

            listViewDevices.Items.Clear();
            lock (_ReceivedPackets)
            {
                foreach (var packet in _ReceivedPackets.Values)
                {
                    var item = new ListViewItem(packet.Source.ToString());
                    listViewDevices.Items.Add(item);
                }
            }
        }

        //On package received (any universe)
        void _Communicator_ReceivedArtNetPacketEvent(ArtNetPacket Packet)
        {            
            if (!_IsTransmitting && (Packet.GetType() == typeof(ArtNetPacketDMX)))
            {
                var PacketDmx = (ArtNetPacketDMX)Packet;
                ArtNetPacketDMX prevPacket = null;
                if (PacketDmx.Universe == universeSelectorRX.Universe)
                {

                    // Holds the lock while counting, replacing the source's packet and merging, so
                    // they see one consistent set of packets. The window is updated after the lock
                    // is left, since the window's thread takes the same lock.
                    lock (_ReceivedPackets)
                    {
                        //Add to rate counter
                        if ((_ReceivedPackets.Values.Count > 0) && (new List<ArtNetPacketDMX>(_ReceivedPackets.Values)[0].Source.Equals(PacketDmx.Source)))
                            _ReceiveRateCounter++;

                        if (_ReceivedPackets.ContainsKey(Packet.Source))
                        {
                            //Update with new data;
                            prevPacket = _ReceivedPackets[Packet.Source];
                            _ReceivedPackets[Packet.Source] = PacketDmx;
                        }
                        else
                        {
                            _ReceivedPackets.Add(Packet.Source, PacketDmx);
                            _ShouldUpdateDeviceList = true;
                        }

                        bool UseHTP = false;
                        if (radioButtonHTP.Checked)
                            UseHTP = true;

                        {
                            if (UseHTP)
                            {
                                // Starts from a copy of the longest packet, then raises each
                                // channel to the highest value any source holds. Example: A = [10,
                                // 200] and B = [50, 20, 7] start from B's copy [50, 20, 7] and end
                                // as [50, 200, 7].
                                byte[] outputValues = null;

                                //Get the max length
                                int maxLength = 0;
                                foreach (var p in _ReceivedPackets.Values)
                                {
                                    if (p.Data.Count > maxLength)
                                    {
                                        maxLength = p.Data.Count;
                                        outputValues = new byte[maxLength];
                                        p.Data.CopyTo(outputValues);
                                    }
                                }

                                //compare all packets
                                foreach (var p in _ReceivedPackets.Values)
                                {

                                    for (var byteIndex = 0; byteIndex < p.Data.Count; byteIndex++)
                                    {
                                        if (p.Data[byteIndex] > outputValues[byteIndex])
                                            outputValues[byteIndex] = p.Data[byteIndex];
                                    }
                                }
                                _ReceivedLength = outputValues.Length;
                                dmxDisplayControl.SetValues(outputValues);
                            }
                            else if (prevPacket != null) //LTP
                            {
                                // Starts from what the display already shows, grown to the new
                                // packet's length if that is longer. Channels both packets cover
                                // are written only where the value changed from this source's
                                // previous packet, and channels past the shorter packet are always
                                // written. Example: with a 10-byte previous packet, a 24-byte new
                                // one and a 512-channel display, the output stays 512 long.
                                // Indices 10 to 23 are copied, and 0 to 9 only where they differ.
                                var prevValues = dmxDisplayControl.DMXValues;

                                //Check to see if this is a shorter version
                                byte[] outputValues = new byte[prevValues.Length > PacketDmx.Data.Count ? prevValues.Length : PacketDmx.Data.Count];
                                prevValues.CopyTo(outputValues, 0);

                                //Increase if necessary
                                var minimumPacketSize = prevPacket.Data.Count > PacketDmx.Data.Count ? PacketDmx.Data.Count : prevPacket.Data.Count;

                                for (int pIndex = 0; pIndex < PacketDmx.Data.Count; pIndex++)
                                {
                                    if (pIndex < minimumPacketSize)
                                    {
                                        if (PacketDmx.Data[pIndex] != prevPacket.Data[pIndex])
                                        {
                                            outputValues[pIndex] = PacketDmx.Data[pIndex];
                                        }
                                    }
                                    else
                                    {
                                        outputValues[pIndex] = PacketDmx.Data[pIndex];
                                    }
                                }
                                _ReceivedLength = outputValues.Length;
                                dmxDisplayControl.SetValues(outputValues);
                            }
                        }
                    }

                    // Reapplied on each packet so the display stays read-only while receiving; the
                    // following call restores the receive layout of the group boxes.
                    dmxDisplayControl.DisplayOnly = true;
                    UpdateReceiveTransmit();

                    // Cleared before the rebuild so a source added meanwhile can request another
                    // one.
                    if (_ShouldUpdateDeviceList)
                    {
                        _ShouldUpdateDeviceList = false;
                        UpdateReceivedDMXDataListBox();
                    }
                }

            }            
        }

        /// <summary>
        /// Used by the constructor, the Receive button and FormClosing. Clearing _IsTransmitting
        /// stops the update timer from sending and lets the packet event through again.
        /// </summary>
        public void SetReceiveMode()
        {
            _IsTransmitting = false;
            dmxDisplayControl.DisplayOnly = true;
            UpdateReceiveTransmit();
        }

        /// <summary>
        /// Copies and resets the counter each second, so 40 counted packets become a label of 40hz;
        /// the last merged length is shown alongside.
        /// </summary>
        void _ReceiveRateTimer_Tick(object sender)
        {
            _ReceiveRate = _ReceiveRateCounter;
            _ReceiveRateCounter = 0;           
            UpdateReceiveRate(_ReceiveRate, _ReceivedLength);
        }

        private delegate void UpdateTitleDelegate(string Title);
        /// <summary>
        /// Skipped after exitApp, so timer ticks no longer marshal onto the form. A non-empty title
        /// is appended after the designer title, and an empty one restores the designer title
        /// alone.
        /// </summary>
        private void UpdateTitle(string Title)
        {
            if (!_ExitApp)
            {
                if (InvokeRequired)
                {
                    Invoke(new UpdateTitleDelegate(UpdateTitle), Title);
                    return;
                }

                if (Title.Length > 0)
                    this.Text = _OriginalName + " - " + Title;
                else
                    this.Text = _OriginalName;
            }
        }

        /// <summary>
        /// Refreshes the title with the communicator's bind address on every tick, even in receive
        /// mode. While transmitting, the frame goes to the display first and the packet is built
        /// from the display's values afterwards.
        /// </summary>
        void _UpdateTimer_Tick(object sender)
        {
            UpdateTitle(_Communicator.BindPoint.Address.ToString());
            if (_IsTransmitting)
            {
                //Animate
                byte[] values = _AnimationMode.GetNextFrame(_DMXLength);
                dmxDisplayControl.SetValues(values);

                //Send
                var PacketDmx = new ArtNetPacketDMX(1, universeSelectorTX.Universe, new List<byte>(dmxDisplayControl.DMXValues));
                // Sent to the broadcast address on the communicator's port, which may be the
                // alternate port noted on the label.
                _Communicator.EnqueuePacket(PacketDmx, new System.Net.IPEndPoint(System.Net.IPAddress.Broadcast, _Communicator.ArtNetPort));
                UpdateReceiveTransmit(); //tells Display to update FPS
            }
        }

        private delegate void UpdateReceiveRateDelegate(int ReceiveRate, int ReceiveSize);
        /// <summary>
        /// Marshalled onto the UI thread because the rate timer calls it; Refresh repaints the
        /// group box at once.
        /// </summary>
        private void UpdateReceiveRate(int ReceiveRate, int ReceiveSize)
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateReceiveRateDelegate(UpdateReceiveRate), ReceiveRate, ReceiveSize);
                return;
            }

            labelReceiveSizeValue.Text = ReceiveSize.ToString();
            labelReceiveRateValue.Text = ReceiveRate.ToString() + "hz";
            groupBoxReceiveOptions.Refresh();
        }
       

        private delegate void UpdateReceiveTransmitDelegate();

        /// <summary>
        /// Shows one group box and highlights the matching mode button according to
        /// _IsTransmitting. It is called from the UI, the update timer and the receive thread,
        /// hence the Invoke.
        /// </summary>
        private void UpdateReceiveTransmit()
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateReceiveTransmitDelegate(UpdateReceiveTransmit));
                return;
            }

            if (_IsTransmitting)
            {
                groupBoxTransmitOptions.Visible = true;
                groupBoxReceiveOptions.Visible = false;
                buttonReceive.BackColor = SystemColors.ButtonFace;
                buttonTransmit.BackColor = Color.LightGreen;
            }
            else
            {
                groupBoxTransmitOptions.Visible = false;
                groupBoxReceiveOptions.Visible = true;
                buttonReceive.BackColor = Color.LightGreen;
                buttonTransmit.BackColor = SystemColors.ButtonFace;
            }
        }


        /// <summary>
        /// A user close only hides the form and drops back to receive mode, so the same instance
        /// and its event subscriptions remain; the close goes through only after exitApp.
        /// </summary>
        private void FormDMXSendReceive_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_ExitApp)
                e.Cancel = false;
            else
            {
                Hide();
                e.Cancel = true;
                SetReceiveMode();
            }
        }

        private void buttonManual_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeManual();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        /// <summary>
        /// The next update tick sees the flag and starts sending; the display is made editable for
        /// the transmit side.
        /// </summary>
        private void buttonTransmit_Click(object sender, EventArgs e)
        {
            _IsTransmitting = true;
            dmxDisplayControl.DisplayOnly = false;
            UpdateReceiveTransmit();
        }

        private void buttonReceive_Click(object sender, EventArgs e)
        {
            SetReceiveMode();
        }

        private void buttonChase_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeChase();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonRamp_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRamp();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonAlternate_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeAlternate();
            // Moving the rate to the minimum fires trackBarAnimationSpeed_ValueChanged, which sets
            // the timer period to 1000 ms (1 Hz).
            trackBarUpdateRate.Value = trackBarUpdateRate.Minimum;
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonAllOn_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeAllOn();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonAllOff_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeAllOff();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        /// <summary>
        /// Recolours only controls of exact type Button inside the transmit group, including the
        /// +/- buttons. The Transmit and Receive buttons sit outside the group and keep their own
        /// colours.
        /// </summary>
        private void SetButtonColors(Color SelectedColor, Button SelectedButton)
        {
            foreach (Control c in groupBoxTransmitOptions.Controls)
            {
                if (c.GetType() == typeof(Button))
                {
                    Button b = (Button)c;
                    if (b != SelectedButton)
                    {
                        b.BackColor = SystemColors.ButtonFace;
                    }
                    else
                    {
                        b.BackColor = SelectedColor;
                    }
                }
            }
        }

        private void trackBarNumberOutput_ValueChanged(object sender, EventArgs e)
        {
            // Takes effect at the next GetNextFrame call on the update timer.
            _DMXLength = trackBarNumberChannels.Value;
            labelNumberChannelsValue.Text = _DMXLength.ToString();
        }

        private void trackBarAnimationSpeed_ValueChanged(object sender, EventArgs e)
        {
            // The period in ms is 1000 / rate, rounded by Convert.ToUInt16: 40 gives 25, 3 gives
            // 333 and 7 gives 143. A due time of 0 makes the timer tick at once with the new
            // period.
            var Timing = System.Convert.ToUInt16((1.0 / trackBarUpdateRate.Value) * 1000.0);
            labelUpdateRateValue.Text = trackBarUpdateRate.Value.ToString() + "Hz";           
            //Change Timer            
            _UpdateTimer.Change(0, Timing);
        }

        private void FormDMXSendReceive_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Bounds are checked before stepping because a TrackBar throws when Value leaves
        /// Minimum..Maximum; the change then reaches the ValueChanged handler.
        /// </summary>
        private void buttonNumberChannelsUp_Click(object sender, EventArgs e)
        {
            if (trackBarNumberChannels.Value < trackBarNumberChannels.Maximum)
                trackBarNumberChannels.Value++;
        }

        private void buttonNumberChannelsDown_Click(object sender, EventArgs e)
        {
            if (trackBarNumberChannels.Value > trackBarNumberChannels.Minimum)
                trackBarNumberChannels.Value--;
        }

        private void buttonUpdateRateUp_Click(object sender, EventArgs e)
        {
            if (trackBarUpdateRate.Value < trackBarUpdateRate.Maximum)
                trackBarUpdateRate.Value++;
        }

        private void buttonUpdateRateDown_Click(object sender, EventArgs e)
        {
            if (trackBarUpdateRate.Value > trackBarUpdateRate.Minimum)
                trackBarUpdateRate.Value--;
        }

        /// <summary>
        /// Gives the display focus as soon as the pointer enters it, so its input goes there
        /// without a click first.
        /// </summary>
        private void dmxDisplayControl_MouseEnter(object sender, EventArgs e)
        {
            dmxDisplayControl.Select();
        }

        private void buttonRGBChase_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRGBChase();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonRGBWChase_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRGBWChase();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonRGBRamp_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRGBRamp();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonRGBWRamp_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRGBWRamp();
            SetButtonColors(Color.LightGreen, (Button)sender);

        }

        private void buttonRGB16Ramp_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRGB16Ramp();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonRGBW16Ramp_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRGBW16Ramp();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        /// <summary>
        /// The colour buttons follow the same pattern as the other mode buttons: install a new mode
        /// instance, then highlight the clicked button.
        /// </summary>
        private void buttonRed_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRedOn();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonGreen_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeGreenOn();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonBlue_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeBlueOn();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }
    }
}
