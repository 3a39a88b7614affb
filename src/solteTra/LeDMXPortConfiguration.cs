/*
 * A WinForms user control that shows and edits the pixel output settings for one port. It is laid
 * out as a pixel group, a primary mapping and an alternate mapping. Each public property reads
 * from or writes to a designer control, and the getters clamp the typed text and write it back, so
 * the controls hold all state. UpdateFromSettingsPacket fills every field from an
 * ArtNetPacketLeDMXSettings packet, taking primary values at index Port and alternate values at
 * Port + 4. The Update button raises UpdateClickedEvent so the host can read the properties back.
 * InitializeComponent must run before any property is touched, which the constructor ensures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ArtNet;

namespace solteTra
{
    /// <summary>
    /// Per-port editor control; several instances can exist side by side, each fed with its own
    /// Port index.
    /// </summary>
    public class LeDMXPortConfiguration : UserControl
    {
        // Designer
        private IContainer components;
        /// <summary>
        /// The masked text boxes below all use a space as PromptChar, which is why the getters
        /// strip spaces before parsing the digits.
        /// </summary>
        private ComboBox comboBoxOutputType;
        private MaskedTextBox maskedTextBoxLengthPixels;
        private MaskedTextBox maskedTextBoxGroupSize;
        private ComboBox comboBoxColourOrder;
        private MaskedTextBox maskedTextBoxStartUniverse;
        private MaskedTextBox maskedTextBoxStartChannel;
        private CheckBox checkBoxReverse;
        private MaskedTextBox maskedTextBoxZigZag;
        private MaskedTextBox maskedTextBoxNullPixels;
        private Label labelPixelType;
        private Label labelPixelCount;
        private Label labelGroupSize;
        private Label labelColourOrder;
        private Label labelStartUniverse;
        private Label labelStartChannel;
        private Label labelZigZag;
        private Label labelReverse;
        private Label labelNullPixels;
        private Button buttonDisableFullMapping;
        private CheckBox checkBoxReverseAlt;
        private MaskedTextBox maskedTextBoxZigZagAlt;
        private MaskedTextBox maskedTextBoxGroupSizeAlt;
        private MaskedTextBox maskedTextBoxStartChannelAlt;
        private Label labelDirectionAlt;
        private Label labelZigZagAlt;
        private Label labelPixelGroupSizeAlt;
        private Label labelStartChannelAlt;
        private MaskedTextBox maskedTextBoxStartUniverseAlt;
        private Label labelStartUniverseAlt;
        private GroupBox groupBoxAlternateMapping;
        private GroupBox groupBoxPrimaryMapping;
        private GroupBox groupBoxPixels;
        private Button buttonUpdate;
        private Label labelSupportedPixelNote;
        private Label labelPort1Port2;
        private Label labelNotAllSupported;

        /// <summary>
        /// Disabling the group box also disables every child control in it, so the alternate fields
        /// become read-only for the user. Their values can still be read and set through the *Alt
        /// properties.
        /// </summary>
        public bool DisplayAlternate
        {
            get { return groupBoxAlternateMapping.Enabled; }
            set
            {
                if (value == true)
                {
                    groupBoxAlternateMapping.Enabled = true;
                }
                else
                {
                    groupBoxAlternateMapping.Enabled = false;
                }
            }
        }


        /// <summary>
        /// The label starts hidden in InitializeComponent, so the host must set this to true to
        /// show it.
        /// </summary>
        public bool DisplayPort1Port2LockMessage
        {
            get { return labelPort1Port2.Visible; }
            set
            {
                if (value == true)
                {
                    labelPort1Port2.Visible = true;
                }
                else
                {
                    labelPort1Port2.Visible = false;
                }

            }

        }



        /// <summary>
        /// Translates between the combo box position and a byte code. The getter and setter are
        /// exact inverses for the 44 listed entries. The getter's default covers SelectedIndex -1
        /// or any index past 43 and returns the same code as index 1. The setter sends any unlisted
        /// code to index 1, so a round trip of an unknown code yields 67.
        /// </summary>
        public byte OutputType
        {
            get
            {
                switch (comboBoxOutputType.SelectedIndex)
                {
                    case 0: return 3;
                    case 1: return 67;
                    case 2: return 71;
                    case 3: return 72;
                    case 4: return 73;
                    case 5: return 74;
                    case 6: return 75;
                    case 7: return 82;
                    case 8: return 83;
                    case 9: return 76;
                    case 10: return 81;
                    case 11: return 69;
                    case 12: return 77;
                    case 13: return 78;
                    case 14: return 79;
                    case 15: return 80;
                    case 16: return 70;
                    case 17: return 85;
                    case 18: return 88;
                    case 19: return 0;
                    case 20: return 64;
                    case 21: return 128;
                    case 22: return 192;
                    case 23: return 4;
                    case 24: return 68;
                    case 25: return 132;
                    case 26: return 196;
                    case 27: return 2;
                    case 28: return 66;
                    case 29: return 130;
                    case 30: return 194;
                    case 31: return 1;
                    case 32: return 65;
                    case 33: return 129;
                    case 34: return 193;
                    case 35: return 20;
                    case 36: return 84;
                    case 37: return 148;
                    case 38: return 22;
                    case 39: return 86;
                    case 40: return 23;
                    case 41: return 87;
                    case 42: return 151;
                    case 43: return 215;
                    default: return 67;
                }
            }
            // Matches the byte code, not the combo position. For example, value 128 selects index
            // 21 and reading back then returns 128.
            set
            {
                 switch (value)
                {
                    case 3: comboBoxOutputType.SelectedIndex = 0; break;
                    case 67: comboBoxOutputType.SelectedIndex = 1; break;
                    case 71: comboBoxOutputType.SelectedIndex = 2; break;
                    case 72: comboBoxOutputType.SelectedIndex = 3; break;
                    case 73: comboBoxOutputType.SelectedIndex = 4; break;
                    case 74: comboBoxOutputType.SelectedIndex = 5; break;
                    case 75: comboBoxOutputType.SelectedIndex = 6; break;
                    case 82: comboBoxOutputType.SelectedIndex = 7; break;
                    case 83: comboBoxOutputType.SelectedIndex = 8; break;
                    case 76: comboBoxOutputType.SelectedIndex = 9; break;
                    case 81: comboBoxOutputType.SelectedIndex = 10; break;
                    case 69: comboBoxOutputType.SelectedIndex = 11; break;
                    case 77: comboBoxOutputType.SelectedIndex = 12; break;
                    case 78: comboBoxOutputType.SelectedIndex = 13; break;
                    case 79: comboBoxOutputType.SelectedIndex = 14; break;
                    case 80: comboBoxOutputType.SelectedIndex = 15; break;
                    case 70: comboBoxOutputType.SelectedIndex = 16; break;
                    case 85: comboBoxOutputType.SelectedIndex = 17; break;
                    case 88: comboBoxOutputType.SelectedIndex = 18; break;
                    case 0: comboBoxOutputType.SelectedIndex = 19; break;
                    case 64: comboBoxOutputType.SelectedIndex = 20; break;
                    case 128: comboBoxOutputType.SelectedIndex = 21; break;
                    case 192: comboBoxOutputType.SelectedIndex = 22; break;
                    case 4: comboBoxOutputType.SelectedIndex = 23; break;
                    case 68: comboBoxOutputType.SelectedIndex = 24; break;
                    case 132: comboBoxOutputType.SelectedIndex = 25; break;
                    case 196: comboBoxOutputType.SelectedIndex = 26; break;
                    case 2: comboBoxOutputType.SelectedIndex = 27; break;
                    case 66: comboBoxOutputType.SelectedIndex = 28; break;
                    case 130: comboBoxOutputType.SelectedIndex = 29; break;
                    case 194: comboBoxOutputType.SelectedIndex = 30; break;
                    case 1: comboBoxOutputType.SelectedIndex = 31; break;
                    case 65: comboBoxOutputType.SelectedIndex = 32; break;
                    case 129: comboBoxOutputType.SelectedIndex = 33; break;
                    case 193: comboBoxOutputType.SelectedIndex = 34; break;
                    case 20: comboBoxOutputType.SelectedIndex = 35; break;
                    case 84: comboBoxOutputType.SelectedIndex = 36; break;
                    case 148: comboBoxOutputType.SelectedIndex = 37; break;
                    case 22: comboBoxOutputType.SelectedIndex = 38; break;
                    case 86: comboBoxOutputType.SelectedIndex = 39; break;
                    case 23: comboBoxOutputType.SelectedIndex = 40; break;
                    case 87: comboBoxOutputType.SelectedIndex = 41; break;
                    case 151: comboBoxOutputType.SelectedIndex = 42; break;
                    case 215: comboBoxOutputType.SelectedIndex = 43; break;
                    default: comboBoxOutputType.SelectedIndex = 1; break;
                }
            }
        }

        /// <summary>
        /// Reading has a side effect: an empty box is rewritten to "0" and an over-range value to
        /// "9999". After a read, the box shows the value that was returned.
        /// </summary>
        public ushort LengthPixels
        {
            get
            {
                // The four-digit mask already caps input at 9999, so this clamp only restates the
                // upper bound for ushort conversion.
                if (maskedTextBoxLengthPixels.Text != "")
                {
                    if (System.Convert.ToUInt32(maskedTextBoxLengthPixels.Text.Replace(" ", "")) > 9999)
                    {
                        maskedTextBoxLengthPixels.Text = "9999";
                    }
                    if (System.Convert.ToUInt32(maskedTextBoxLengthPixels.Text.Replace(" ", "")) < 0)
                    {
                        maskedTextBoxLengthPixels.Text = "0";
                    }
                }
                else
                {
                    maskedTextBoxLengthPixels.Text = "0";
                }
                return System.Convert.ToUInt16(maskedTextBoxLengthPixels.Text);
            }
            set
            {
                maskedTextBoxLengthPixels.Text = value.ToString();
            }
        }

        /// <summary>
        /// The "000" mask accepts up to 999, which does not fit a byte. For example, typed "300" is
        /// rewritten to "255" before Convert.ToByte, which would otherwise throw OverflowException.
        /// </summary>
        public byte GroupSize
        {
            get
            {
                if (maskedTextBoxGroupSize.Text != "")
                {
                    if (System.Convert.ToUInt32(maskedTextBoxGroupSize.Text.Replace(" ", "")) > 255)
                    {
                        maskedTextBoxGroupSize.Text = "255";
                    }
                    if (System.Convert.ToUInt32(maskedTextBoxGroupSize.Text.Replace(" ", "")) < 0)
                    {
                        maskedTextBoxGroupSize.Text = "0";
                    }
                }
                else
                {
                    maskedTextBoxGroupSize.Text = "0";
                }
                return System.Convert.ToByte(maskedTextBoxGroupSize.Text);
            }
            set
            {
                maskedTextBoxGroupSize.Text = value.ToString();
            }
        }

        /// <summary>
        /// Same clamping as GroupSize, applied to the alternate mapping box. Empty becomes "0" and
        /// anything over 255 becomes "255".
        /// </summary>
        public byte GroupSizeAlt
        {
            get
            {
                if (maskedTextBoxGroupSizeAlt.Text != "")
                {
                    if (System.Convert.ToUInt32(maskedTextBoxGroupSizeAlt.Text.Replace(" ", "")) > 255)
                    {
                        maskedTextBoxGroupSizeAlt.Text = "255";
                    }
                    if (System.Convert.ToUInt32(maskedTextBoxGroupSizeAlt.Text.Replace(" ", "")) < 0)
                    {
                        maskedTextBoxGroupSizeAlt.Text = "0";
                    }
                }
                else
                {
                    maskedTextBoxGroupSizeAlt.Text = "0";
                }
                return System.Convert.ToByte(maskedTextBoxGroupSizeAlt.Text);
            }
            set
            {
                maskedTextBoxGroupSizeAlt.Text = value.ToString();
            }
        }

        /// <summary>
        /// The combo index is the value itself. Position 0 is the first list entry and position 20
        /// is the last of the 21 entries.
        /// </summary>
        public byte ColourOrder
        {
            get
            {
                // Convert.ToByte throws OverflowException if SelectedIndex is -1. The constructor
                // selects index 0 so that this cannot happen before the user picks an entry.
                return System.Convert.ToByte(comboBoxColourOrder.SelectedIndex);
            }
            set
            {
                // Only 0–20 map onto an existing list entry; any other value falls back to the
                // first entry.
                if (((value >= 0) & (value <= 20)))
                {
                    comboBoxColourOrder.SelectedIndex = (int)System.Convert.ToUInt16(value);
                }
                else comboBoxColourOrder.SelectedIndex = 0;

            }
        }

        /// <summary>
        /// The box shows a one-based universe number while the property is zero-based. Text is
        /// clamped to 1..63999, then one is subtracted. For example, "1" returns 0, "63999" returns
        /// 63998, and an empty box is rewritten to "1" and returns 0.
        /// </summary>
        public ushort StartUniverse
        {
            get
            {
                if (maskedTextBoxStartUniverse.Text != "")
                {
                    // The "00000" mask allows up to 99999, beyond the 63999 limit kept here.
                    if (System.Convert.ToUInt32(maskedTextBoxStartUniverse.Text.Replace(" ", "")) > 63999)
                    {
                        maskedTextBoxStartUniverse.Text = "63999";
                    }
                    // Zero is lifted to one so the subtraction below cannot go below zero.
                    if (System.Convert.ToUInt32(maskedTextBoxStartUniverse.Text.Replace(" ", "")) == 0)
                    {
                        maskedTextBoxStartUniverse.Text = "1";
                    }
                }
                else
                {
                    maskedTextBoxStartUniverse.Text = "1";
                }
                return System.Convert.ToUInt16(System.Convert.ToUInt16(maskedTextBoxStartUniverse.Text) - 1);
            }
            // Adds one for display. For example, a packet value of 0 shows as "1", and 65535 shows
            // as "65536", which the getter later clamps to "63999".
            set
            {
                maskedTextBoxStartUniverse.Text = (value + 1).ToString();
            }
        }

        /// <summary>
        /// Alternate-mapping twin of StartUniverse, with the same one-based display and zero-based
        /// value. It is clamped to 1..63999 on read.
        /// </summary>
        public ushort StartUniverseAlt
        {
            get
            {
                if (maskedTextBoxStartUniverseAlt.Text != "")
                {
                    if (System.Convert.ToUInt32(maskedTextBoxStartUniverseAlt.Text.Replace(" ", "")) > 63999)
                    {
                        maskedTextBoxStartUniverseAlt.Text = "63999";
                    }
                    if (System.Convert.ToUInt32(maskedTextBoxStartUniverseAlt.Text.Replace(" ", "")) == 0)
                    {
                        maskedTextBoxStartUniverseAlt.Text = "1";
                    }
                }
                else
                {
                    maskedTextBoxStartUniverseAlt.Text = "1";
                }
                return System.Convert.ToUInt16(System.Convert.ToUInt16(maskedTextBoxStartUniverseAlt.Text) - 1);
            }
            set
            {
                maskedTextBoxStartUniverseAlt.Text = (value + 1).ToString();
            }
        }

        /// <summary>
        /// Unlike StartUniverse, the channel is returned exactly as typed with no offset. It is
        /// clamped to 1..508, so "0" or an empty box becomes "1" and "600" becomes "508".
        /// </summary>
        public ushort StartChannel
        {
            get
            {
                if (maskedTextBoxStartChannel.Text != "")
                {
                    if (System.Convert.ToUInt32(maskedTextBoxStartChannel.Text.Replace(" ", "")) > 508)
                    {
                        maskedTextBoxStartChannel.Text = "508";
                    }
                    if (System.Convert.ToUInt32(maskedTextBoxStartChannel.Text.Replace(" ", "")) == 0)
                    {
                        maskedTextBoxStartChannel.Text = "1";
                    }
                }
                else
                {
                    maskedTextBoxStartChannel.Text = "1";
                }
                return System.Convert.ToUInt16(maskedTextBoxStartChannel.Text);
            }
            set
            {
                maskedTextBoxStartChannel.Text = value.ToString();
            }
        }

        /// <summary>
        /// Alternate-mapping twin of StartChannel, with the same 1..508 clamp and no offset.
        /// </summary>
        public ushort StartChannelAlt
        {
            get
            {
                if (maskedTextBoxStartChannelAlt.Text != "")
                {
                    if (System.Convert.ToUInt32(maskedTextBoxStartChannelAlt.Text.Replace(" ", "")) > 508)
                    {
                        maskedTextBoxStartChannelAlt.Text = "508";
                    }
                    if (System.Convert.ToUInt32(maskedTextBoxStartChannelAlt.Text.Replace(" ", "")) == 0)
                    {
                        maskedTextBoxStartChannelAlt.Text = "1";
                    }
                }
                else
                {
                    maskedTextBoxStartChannelAlt.Text = "1";
                }
                return System.Convert.ToUInt16(maskedTextBoxStartChannelAlt.Text);
            }
            set
            {
                maskedTextBoxStartChannelAlt.Text = value.ToString();
            }
        }


        /// <summary>
        /// Exposes the check box as a byte flag, 1 when checked and 0 when not.
        /// </summary>
        public byte Reverse
        {
            get
            {
                if (checkBoxReverse.Checked) return (1);
                else return (0);
            }
            set
            {
                // Only zero clears the box; any nonzero byte, such as 2 or 255, checks it. Reading
                // back then gives 1.
                if (value == 0)
                {
                    checkBoxReverse.Checked = false;
                }
                else
                {
                    checkBoxReverse.Checked = true;
                }
            }
        }

        /// <summary>
        /// Alternate-mapping twin of Reverse, with the same 0/1 encoding and the same treatment of
        /// any nonzero value as checked.
        /// </summary>
        public byte ReverseAlt
        {
            get
            {
                if (checkBoxReverseAlt.Checked) return (1);
                else return (0);
            }
            set
            {
                if (value == 0)
                {
                    checkBoxReverseAlt.Checked = false;
                }
                else
                {
                    checkBoxReverseAlt.Checked = true;
                }
            }
        }



        /// <summary>
        /// The "000" mask accepts up to 999, and this getter caps it at 170. For example, typed
        /// "200" is rewritten to "170". An empty box becomes "0".
        /// </summary>
        public byte ZigZag
        {
            get
            {
                if (maskedTextBoxZigZag.Text != "")
                {
                    if (System.Convert.ToUInt32(maskedTextBoxZigZag.Text.Replace(" ", "")) > 170)
                    {
                        maskedTextBoxZigZag.Text = "170";
                    }
                    if (System.Convert.ToUInt32(maskedTextBoxZigZag.Text.Replace(" ", "")) < 0)
                    {
                        maskedTextBoxZigZag.Text = "0";
                    }
                }
                else
                {
                    maskedTextBoxZigZag.Text = "0";
                }
                return System.Convert.ToByte(maskedTextBoxZigZag.Text);
            }
            set
            {
                maskedTextBoxZigZag.Text = value.ToString();
            }
        }

        /// <summary>
        /// Alternate-mapping twin of ZigZag. It is capped at 170 on read and empty is treated as 0.
        /// </summary>
        public byte ZigZagAlt
        {
            get
            {
                if (maskedTextBoxZigZagAlt.Text != "")
                {
                    if (System.Convert.ToUInt32(maskedTextBoxZigZagAlt.Text.Replace(" ", "")) > 170)
                    {
                        maskedTextBoxZigZagAlt.Text = "170";
                    }
                    if (System.Convert.ToUInt32(maskedTextBoxZigZagAlt.Text.Replace(" ", "")) < 0)
                    {
                        maskedTextBoxZigZagAlt.Text = "0";
                    }
                }
                else
                {
                    maskedTextBoxZigZagAlt.Text = "0";
                }
                return System.Convert.ToByte(maskedTextBoxZigZagAlt.Text);
            }
            set
            {
                maskedTextBoxZigZagAlt.Text = value.ToString();
            }
        }


        /// <summary>
        /// The "00" mask accepts up to 99, and this getter caps it at 16. For example, typed "40"
        /// becomes "16" and an empty box becomes "0".
        /// </summary>
        public byte NullPixels
        {
            get
            {
                if (maskedTextBoxNullPixels.Text != "")
                {
                    if (System.Convert.ToUInt32(maskedTextBoxNullPixels.Text.Replace(" ", "")) > 16)
                    {
                        maskedTextBoxNullPixels.Text = "16";
                    }
                    if (System.Convert.ToUInt32(maskedTextBoxNullPixels.Text.Replace(" ", "")) < 0)
                    {
                        maskedTextBoxNullPixels.Text = "0";
                    }
                }
                else
                {
                    maskedTextBoxNullPixels.Text = "0";
                }
                return System.Convert.ToByte(maskedTextBoxNullPixels.Text);
            }
            set
            {
                maskedTextBoxNullPixels.Text = value.ToString();
            }
        }

        /// <summary>
        /// InitializeComponent must come first because every field is null until it runs. The two
        /// selections that follow give both combo boxes a defined index, so OutputType and
        /// ColourOrder can be read straight away.
        /// </summary>
        public LeDMXPortConfiguration()
        {
            InitializeComponent();
            comboBoxOutputType.SelectedIndex = 0;
            comboBoxColourOrder.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies one port's values out of a settings packet. Primary mapping fields are read at
        /// index Port and alternate mapping fields at Port + 4, so each packet array must have at
        /// least Port + 5 entries. Output type, pixel length, colour order and null pixels have
        /// only a primary entry. Values are written through the setters without clamping; the
        /// limits apply only when the properties are next read.
        /// </summary>
        public void UpdateFromSettingsPacket(ArtNet.ArtNetPacketLeDMXSettings Packet, int Port)
        {
            OutputType = Packet.OutputType[Port];
            LengthPixels = Packet.LengthPixels[Port];
            GroupSize = Packet.GroupSize[Port];
            ColourOrder = Packet.ColourOrder[Port];
            StartUniverse = Packet.StartUniverse[Port];
            StartChannel = Packet.StartChannel[Port];
            Reverse = Packet.Reverse[Port];
            ZigZag = Packet.ZigZag[Port];
            NullPixels = Packet.NullPixels[Port];
            // Alternate mapping values sit four slots after the primary ones. For example, Port 1
            // reads its alternate group size from GroupSize[5].
            GroupSizeAlt = Packet.GroupSize[Port + 4];
            StartUniverseAlt = Packet.StartUniverse[Port + 4];
            StartChannelAlt = Packet.StartChannel[Port + 4];
            ReverseAlt = Packet.Reverse[Port + 4];
            ZigZagAlt = Packet.ZigZag[Port + 4];

        }


        /// <summary>
        /// Writes the text boxes and check boxes directly rather than going through the properties.
        /// In both mappings it sets start channel 1, group size 1, zigzag 0 and no reverse. Start
        /// universes, pixel type, pixel count, colour order and null pixels are left as they are.
        /// </summary>
        private void buttonDisableFullMapping_Click(object sender, EventArgs e)
        {
            maskedTextBoxStartChannel.Text = "1";
            maskedTextBoxGroupSize.Text = "1";
            maskedTextBoxZigZag.Text = "0";
            checkBoxReverse.Checked = false;
            maskedTextBoxStartChannelAlt.Text = "1";
            maskedTextBoxGroupSizeAlt.Text = "1";
            maskedTextBoxZigZagAlt.Text = "0";
            checkBoxReverseAlt.Checked = false;
        }

        /// <summary>
        /// Raised by the Update button; the event arguments carry this control, so a handler can
        /// read its properties.
        /// </summary>
        public event ControlEventHandler UpdateClickedEvent;

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing.
            if (UpdateClickedEvent != null)
            {
                UpdateClickedEvent(this, new ControlEventArgs(this));
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only during explicit disposal, not when called from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code
        /// <summary>
        /// Builds and positions every child control. The order of the output-type items must match
        /// the index table in OutputType, and the 21 colour-order items must match the 0–20 range
        /// check in ColourOrder. Both start-universe boxes begin at "1", which the getters read as
        /// universe 0. Layout is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxOutputType = new System.Windows.Forms.ComboBox();
            this.maskedTextBoxLengthPixels = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxGroupSize = new System.Windows.Forms.MaskedTextBox();
            this.comboBoxColourOrder = new System.Windows.Forms.ComboBox();
            this.maskedTextBoxStartUniverse = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxStartChannel = new System.Windows.Forms.MaskedTextBox();
            this.checkBoxReverse = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxZigZag = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxNullPixels = new System.Windows.Forms.MaskedTextBox();
            this.labelPixelType = new System.Windows.Forms.Label();
            this.labelPixelCount = new System.Windows.Forms.Label();
            this.labelGroupSize = new System.Windows.Forms.Label();
            this.labelColourOrder = new System.Windows.Forms.Label();
            this.labelStartUniverse = new System.Windows.Forms.Label();
            this.labelStartChannel = new System.Windows.Forms.Label();
            this.labelZigZag = new System.Windows.Forms.Label();
            this.labelDirectionAlt = new System.Windows.Forms.Label();
            this.labelZigZagAlt = new System.Windows.Forms.Label();
            this.labelPixelGroupSizeAlt = new System.Windows.Forms.Label();
            this.labelStartChannelAlt = new System.Windows.Forms.Label();
            this.checkBoxReverseAlt = new System.Windows.Forms.CheckBox();
            this.maskedTextBoxZigZagAlt = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxGroupSizeAlt = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxStartChannelAlt = new System.Windows.Forms.MaskedTextBox();
            this.labelReverse = new System.Windows.Forms.Label();
            this.buttonDisableFullMapping = new System.Windows.Forms.Button();
            this.labelNullPixels = new System.Windows.Forms.Label();
            this.maskedTextBoxStartUniverseAlt = new System.Windows.Forms.MaskedTextBox();
            this.labelStartUniverseAlt = new System.Windows.Forms.Label();
            this.groupBoxAlternateMapping = new System.Windows.Forms.GroupBox();
            this.groupBoxPrimaryMapping = new System.Windows.Forms.GroupBox();
            this.groupBoxPixels = new System.Windows.Forms.GroupBox();
            this.labelNotAllSupported = new System.Windows.Forms.Label();
            this.labelPort1Port2 = new System.Windows.Forms.Label();
            this.labelSupportedPixelNote = new System.Windows.Forms.Label();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.groupBoxAlternateMapping.SuspendLayout();
            this.groupBoxPrimaryMapping.SuspendLayout();
            this.groupBoxPixels.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxOutputType
            // 
            this.comboBoxOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputType.FormattingEnabled = true;
            this.comboBoxOutputType.Items.AddRange(new object[] {
            "WS2811 - 400kHz",
            "WS2811",
            "WS2812",
            "WS2812B",
            "WS2813/WS2815",
            "UCS1903/UCS2903",
            "UCS2912",
            "UCS8903",
            "UCS8904",
            "PL9823",
            "TM1934",
            "APA104",
            "APA106",
            "INK1002",
            "INK1003",
            "SM16703/GS8208",
            "SK6812/SK6813",
            "TM1814",
            "TM1914A",
            "WS2801 - 0.5MHz",
            "WS2801 - 1.0MHz",
            "WS2801 - 2.0MHz",
            "WS2801 - 4.0MHz",
            "APA102/107/SK9822 - 0.5MHz",
            "APA102/107/SK9822 - 1.0MHz",
            "APA102/107/SK9822 - 2.0MHz",
            "APA102/107/SK9822 - 4.0MHz",
            "LPD6803 - 0.5MHz",
            "LPD6803 - 1.0MHz",
            "LPD6803 - 2.0MHz",
            "LPD6803 - 4.0MHz",
            "LPD8806 - 0.5MHz",
            "LPD8806 - 1.0MHz",
            "LPD8806 - 2.0MHz",
            "LPD8806 - 4.0MHz",
            "DMX512P/WS2822S - 250kbps",
            "DMX512P/WS2822S - 500kbps",
            "DMX512P/WS2822S - 750kbps",
            "TLS3001 - 0.5MHz",
            "TLS3001 - 1.0MHz",
            "P9813 - 0.5MHz",
            "P9813 - 1.0MHz",
            "P9813 - 2.0MHz",
            "P9813 - 4.0MHz"});
            this.comboBoxOutputType.Location = new System.Drawing.Point(117, 19);
            this.comboBoxOutputType.Name = "comboBoxOutputType";
            this.comboBoxOutputType.Size = new System.Drawing.Size(175, 21);
            this.comboBoxOutputType.TabIndex = 0;
            // 
            // maskedTextBoxLengthPixels
            // 
            this.maskedTextBoxLengthPixels.Location = new System.Drawing.Point(117, 46);
            this.maskedTextBoxLengthPixels.Mask = "0000";
            this.maskedTextBoxLengthPixels.PromptChar = ' ';
            this.maskedTextBoxLengthPixels.Name = "maskedTextBoxLengthPixels";
            this.maskedTextBoxLengthPixels.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxLengthPixels.TabIndex = 1;
            // 
            // maskedTextBoxGroupSize
            // 
            this.maskedTextBoxGroupSize.Location = new System.Drawing.Point(116, 71);
            this.maskedTextBoxGroupSize.Mask = "000";
            this.maskedTextBoxGroupSize.PromptChar = ' ';
            this.maskedTextBoxGroupSize.Name = "maskedTextBoxGroupSize";
            this.maskedTextBoxGroupSize.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxGroupSize.TabIndex = 6;
            // 
            // comboBoxColourOrder
            // 
            this.comboBoxColourOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColourOrder.FormattingEnabled = true;
            this.comboBoxColourOrder.Items.AddRange(new object[] {
            "RGB",
            "RBG",
            "GRB",
            "GBR",
            "BRG",
            "BGR",
            "Raw 1ch",
            "Raw 2ch",
            "Raw 3ch",
            "Raw 4ch",
            "Raw 5ch",
            "2ch swapped",
            "RGBW",
            "WRGB",
            "WRBG",
            "GRBW",
            "Raw Intensity+3ch",
            "Raw 3ch 16bit",
            "Raw 4ch 16bit",
            "RGB 16bit",
            "RGBW 16bit"});
            this.comboBoxColourOrder.Location = new System.Drawing.Point(117, 98);
            this.comboBoxColourOrder.Name = "comboBoxColourOrder";
            this.comboBoxColourOrder.Size = new System.Drawing.Size(175, 21);
            this.comboBoxColourOrder.TabIndex = 3;
            // 
            // maskedTextBoxStartUniverse
            // 
            this.maskedTextBoxStartUniverse.Location = new System.Drawing.Point(116, 19);
            this.maskedTextBoxStartUniverse.Mask = "00000";
            this.maskedTextBoxStartUniverse.PromptChar = ' ';
            this.maskedTextBoxStartUniverse.Name = "maskedTextBoxStartUniverse";
            this.maskedTextBoxStartUniverse.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxStartUniverse.TabIndex = 4;
            this.maskedTextBoxStartUniverse.Text = "1";
            this.maskedTextBoxStartUniverse.ValidatingType = typeof(int);
            // 
            // maskedTextBoxStartChannel
            // 
            this.maskedTextBoxStartChannel.Location = new System.Drawing.Point(116, 45);
            this.maskedTextBoxStartChannel.Mask = "000";
            this.maskedTextBoxStartChannel.PromptChar = ' ';
            this.maskedTextBoxStartChannel.Name = "maskedTextBoxStartChannel";
            this.maskedTextBoxStartChannel.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxStartChannel.TabIndex = 5;
            // 
            // checkBoxReverse
            // 
            this.checkBoxReverse.AutoSize = true;
            this.checkBoxReverse.Location = new System.Drawing.Point(116, 123);
            this.checkBoxReverse.Name = "checkBoxReverse";
            this.checkBoxReverse.Size = new System.Drawing.Size(66, 17);
            this.checkBoxReverse.TabIndex = 8;
            this.checkBoxReverse.Text = "Reverse";
            this.checkBoxReverse.UseVisualStyleBackColor = true;
            // 
            // maskedTextBoxZigZag
            // 
            this.maskedTextBoxZigZag.Location = new System.Drawing.Point(116, 97);
            this.maskedTextBoxZigZag.Mask = "000";
            this.maskedTextBoxZigZag.PromptChar = ' ';
            this.maskedTextBoxZigZag.Name = "maskedTextBoxZigZag";
            this.maskedTextBoxZigZag.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxZigZag.TabIndex = 7;
            // 
            // maskedTextBoxNullPixels
            // 
            this.maskedTextBoxNullPixels.Location = new System.Drawing.Point(117, 72);
            this.maskedTextBoxNullPixels.Mask = "00";
            this.maskedTextBoxNullPixels.PromptChar = ' ';
            this.maskedTextBoxNullPixels.Name = "maskedTextBoxNullPixels";
            this.maskedTextBoxNullPixels.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxNullPixels.TabIndex = 2;
            // 
            // labelPixelType
            // 
            this.labelPixelType.AutoSize = true;
            this.labelPixelType.Location = new System.Drawing.Point(35, 22);
            this.labelPixelType.Name = "labelPixelType";
            this.labelPixelType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelPixelType.Size = new System.Drawing.Size(56, 13);
            this.labelPixelType.TabIndex = 12;
            this.labelPixelType.Text = "Pixel Type";
            // 
            // labelPixelCount
            // 
            this.labelPixelCount.AutoSize = true;
            this.labelPixelCount.Location = new System.Drawing.Point(31, 49);
            this.labelPixelCount.Name = "labelPixelCount";
            this.labelPixelCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelPixelCount.Size = new System.Drawing.Size(60, 13);
            this.labelPixelCount.TabIndex = 13;
            this.labelPixelCount.Text = "Pixel Count";
            // 
            // labelGroupSize
            // 
            this.labelGroupSize.AutoSize = true;
            this.labelGroupSize.Location = new System.Drawing.Point(6, 74);
            this.labelGroupSize.Name = "labelGroupSize";
            this.labelGroupSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelGroupSize.Size = new System.Drawing.Size(84, 13);
            this.labelGroupSize.TabIndex = 14;
            this.labelGroupSize.Text = "Pixel Group Size";
            // 
            // labelColourOrder
            // 
            this.labelColourOrder.AutoSize = true;
            this.labelColourOrder.Location = new System.Drawing.Point(25, 101);
            this.labelColourOrder.Name = "labelColourOrder";
            this.labelColourOrder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelColourOrder.Size = new System.Drawing.Size(66, 13);
            this.labelColourOrder.TabIndex = 15;
            this.labelColourOrder.Text = "Colour Order";
            // 
            // labelStartUniverse
            // 
            this.labelStartUniverse.AutoSize = true;
            this.labelStartUniverse.Location = new System.Drawing.Point(16, 22);
            this.labelStartUniverse.Name = "labelStartUniverse";
            this.labelStartUniverse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelStartUniverse.Size = new System.Drawing.Size(74, 13);
            this.labelStartUniverse.TabIndex = 16;
            this.labelStartUniverse.Text = "Start Universe";
            // 
            // labelStartChannel
            // 
            this.labelStartChannel.AutoSize = true;
            this.labelStartChannel.Location = new System.Drawing.Point(19, 48);
            this.labelStartChannel.Name = "labelStartChannel";
            this.labelStartChannel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelStartChannel.Size = new System.Drawing.Size(71, 13);
            this.labelStartChannel.TabIndex = 17;
            this.labelStartChannel.Text = "Start Channel";
            // 
            // labelZigZag
            // 
            this.labelZigZag.AutoSize = true;
            this.labelZigZag.Location = new System.Drawing.Point(49, 100);
            this.labelZigZag.Name = "labelZigZag";
            this.labelZigZag.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelZigZag.Size = new System.Drawing.Size(41, 13);
            this.labelZigZag.TabIndex = 18;
            this.labelZigZag.Text = "ZigZag";
            // 
            // labelDirectionAlt
            // 
            this.labelDirectionAlt.AutoSize = true;
            this.labelDirectionAlt.Location = new System.Drawing.Point(41, 124);
            this.labelDirectionAlt.Name = "labelDirectionAlt";
            this.labelDirectionAlt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelDirectionAlt.Size = new System.Drawing.Size(49, 13);
            this.labelDirectionAlt.TabIndex = 27;
            this.labelDirectionAlt.Text = "Direction";
            // 
            // labelZigZagAlt
            // 
            this.labelZigZagAlt.AutoSize = true;
            this.labelZigZagAlt.Location = new System.Drawing.Point(49, 100);
            this.labelZigZagAlt.Name = "labelZigZagAlt";
            this.labelZigZagAlt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelZigZagAlt.Size = new System.Drawing.Size(41, 13);
            this.labelZigZagAlt.TabIndex = 26;
            this.labelZigZagAlt.Text = "ZigZag";
            // 
            // labelPixelGroupSizeAlt
            // 
            this.labelPixelGroupSizeAlt.AutoSize = true;
            this.labelPixelGroupSizeAlt.Location = new System.Drawing.Point(6, 74);
            this.labelPixelGroupSizeAlt.Name = "labelPixelGroupSizeAlt";
            this.labelPixelGroupSizeAlt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelPixelGroupSizeAlt.Size = new System.Drawing.Size(84, 13);
            this.labelPixelGroupSizeAlt.TabIndex = 25;
            this.labelPixelGroupSizeAlt.Text = "Pixel Group Size";
            // 
            // labelStartChannelAlt
            // 
            this.labelStartChannelAlt.AutoSize = true;
            this.labelStartChannelAlt.Location = new System.Drawing.Point(19, 48);
            this.labelStartChannelAlt.Name = "labelStartChannelAlt";
            this.labelStartChannelAlt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelStartChannelAlt.Size = new System.Drawing.Size(71, 13);
            this.labelStartChannelAlt.TabIndex = 24;
            this.labelStartChannelAlt.Text = "Start Channel";
            // 
            // checkBoxReverseAlt
            // 
            this.checkBoxReverseAlt.AutoSize = true;
            this.checkBoxReverseAlt.Location = new System.Drawing.Point(116, 123);
            this.checkBoxReverseAlt.Name = "checkBoxReverseAlt";
            this.checkBoxReverseAlt.Size = new System.Drawing.Size(66, 17);
            this.checkBoxReverseAlt.TabIndex = 23;
            this.checkBoxReverseAlt.Text = "Reverse";
            this.checkBoxReverseAlt.UseVisualStyleBackColor = true;
            // 
            // maskedTextBoxZigZagAlt
            // 
            this.maskedTextBoxZigZagAlt.Location = new System.Drawing.Point(116, 97);
            this.maskedTextBoxZigZagAlt.Mask = "000";
            this.maskedTextBoxZigZagAlt.PromptChar = ' ';
            this.maskedTextBoxZigZagAlt.Name = "maskedTextBoxZigZagAlt";
            this.maskedTextBoxZigZagAlt.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxZigZagAlt.TabIndex = 22;
            // 
            // maskedTextBoxGroupSizeAlt
            // 
            this.maskedTextBoxGroupSizeAlt.Location = new System.Drawing.Point(116, 71);
            this.maskedTextBoxGroupSizeAlt.Mask = "000";
            this.maskedTextBoxGroupSizeAlt.PromptChar = ' ';
            this.maskedTextBoxGroupSizeAlt.Name = "maskedTextBoxGroupSizeAlt";
            this.maskedTextBoxGroupSizeAlt.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxGroupSizeAlt.TabIndex = 21;
            // 
            // maskedTextBoxStartChannelAlt
            // 
            this.maskedTextBoxStartChannelAlt.Location = new System.Drawing.Point(116, 45);
            this.maskedTextBoxStartChannelAlt.Mask = "000";
            this.maskedTextBoxStartChannelAlt.PromptChar = ' ';
            this.maskedTextBoxStartChannelAlt.Name = "maskedTextBoxStartChannelAlt";
            this.maskedTextBoxStartChannelAlt.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxStartChannelAlt.TabIndex = 20;
            // 
            // labelReverse
            // 
            this.labelReverse.AutoSize = true;
            this.labelReverse.Location = new System.Drawing.Point(41, 124);
            this.labelReverse.Name = "labelReverse";
            this.labelReverse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelReverse.Size = new System.Drawing.Size(49, 13);
            this.labelReverse.TabIndex = 19;
            this.labelReverse.Text = "Direction";
            // 
            // buttonDisableFullMapping
            // 
            this.buttonDisableFullMapping.Location = new System.Drawing.Point(11, 297);
            this.buttonDisableFullMapping.Name = "buttonDisableFullMapping";
            this.buttonDisableFullMapping.Size = new System.Drawing.Size(127, 26);
            this.buttonDisableFullMapping.TabIndex = 20;
            this.buttonDisableFullMapping.Text = "Disable Full Mapping";
            this.buttonDisableFullMapping.UseVisualStyleBackColor = true;
            this.buttonDisableFullMapping.Click += new System.EventHandler(this.buttonDisableFullMapping_Click);
            // 
            // labelNullPixels
            // 
            this.labelNullPixels.AutoSize = true;
            this.labelNullPixels.Location = new System.Drawing.Point(36, 75);
            this.labelNullPixels.Name = "labelNullPixels";
            this.labelNullPixels.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelNullPixels.Size = new System.Drawing.Size(55, 13);
            this.labelNullPixels.TabIndex = 20;
            this.labelNullPixels.Text = "Null Pixels";
            // 
            // maskedTextBoxStartUniverseAlt
            // 
            this.maskedTextBoxStartUniverseAlt.Location = new System.Drawing.Point(116, 19);
            this.maskedTextBoxStartUniverseAlt.Mask = "00000";
            this.maskedTextBoxStartUniverseAlt.PromptChar = ' ';
            this.maskedTextBoxStartUniverseAlt.Name = "maskedTextBoxStartUniverseAlt";
            this.maskedTextBoxStartUniverseAlt.Size = new System.Drawing.Size(50, 20);
            this.maskedTextBoxStartUniverseAlt.TabIndex = 22;
            this.maskedTextBoxStartUniverseAlt.Text = "1";
            this.maskedTextBoxStartUniverseAlt.ValidatingType = typeof(int);
            // 
            // labelStartUniverseAlt
            // 
            this.labelStartUniverseAlt.AutoSize = true;
            this.labelStartUniverseAlt.Location = new System.Drawing.Point(16, 22);
            this.labelStartUniverseAlt.Name = "labelStartUniverseAlt";
            this.labelStartUniverseAlt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelStartUniverseAlt.Size = new System.Drawing.Size(74, 13);
            this.labelStartUniverseAlt.TabIndex = 23;
            this.labelStartUniverseAlt.Text = "Start Universe";
            // 
            // groupBoxAlternateMapping
            // 
            this.groupBoxAlternateMapping.Controls.Add(this.labelDirectionAlt);
            this.groupBoxAlternateMapping.Controls.Add(this.maskedTextBoxStartUniverseAlt);
            this.groupBoxAlternateMapping.Controls.Add(this.checkBoxReverseAlt);
            this.groupBoxAlternateMapping.Controls.Add(this.labelZigZagAlt);
            this.groupBoxAlternateMapping.Controls.Add(this.labelStartUniverseAlt);
            this.groupBoxAlternateMapping.Controls.Add(this.labelPixelGroupSizeAlt);
            this.groupBoxAlternateMapping.Controls.Add(this.maskedTextBoxZigZagAlt);
            this.groupBoxAlternateMapping.Controls.Add(this.maskedTextBoxStartChannelAlt);
            this.groupBoxAlternateMapping.Controls.Add(this.labelStartChannelAlt);
            this.groupBoxAlternateMapping.Controls.Add(this.maskedTextBoxGroupSizeAlt);
            this.groupBoxAlternateMapping.Location = new System.Drawing.Point(293, 137);
            this.groupBoxAlternateMapping.Name = "groupBoxAlternateMapping";
            this.groupBoxAlternateMapping.Size = new System.Drawing.Size(266, 154);
            this.groupBoxAlternateMapping.TabIndex = 24;
            this.groupBoxAlternateMapping.TabStop = false;
            this.groupBoxAlternateMapping.Text = "Alternate Mapping";
            // 
            // groupBoxPrimaryMapping
            // 
            this.groupBoxPrimaryMapping.Controls.Add(this.labelReverse);
            this.groupBoxPrimaryMapping.Controls.Add(this.maskedTextBoxStartUniverse);
            this.groupBoxPrimaryMapping.Controls.Add(this.checkBoxReverse);
            this.groupBoxPrimaryMapping.Controls.Add(this.labelZigZag);
            this.groupBoxPrimaryMapping.Controls.Add(this.maskedTextBoxGroupSize);
            this.groupBoxPrimaryMapping.Controls.Add(this.maskedTextBoxZigZag);
            this.groupBoxPrimaryMapping.Controls.Add(this.labelGroupSize);
            this.groupBoxPrimaryMapping.Controls.Add(this.labelStartUniverse);
            this.groupBoxPrimaryMapping.Controls.Add(this.maskedTextBoxStartChannel);
            this.groupBoxPrimaryMapping.Controls.Add(this.labelStartChannel);
            this.groupBoxPrimaryMapping.Location = new System.Drawing.Point(11, 137);
            this.groupBoxPrimaryMapping.Name = "groupBoxPrimaryMapping";
            this.groupBoxPrimaryMapping.Size = new System.Drawing.Size(266, 154);
            this.groupBoxPrimaryMapping.TabIndex = 25;
            this.groupBoxPrimaryMapping.TabStop = false;
            this.groupBoxPrimaryMapping.Text = "Primary Mapping";
            // 
            // groupBoxPixels
            // 
            this.groupBoxPixels.Controls.Add(this.labelNotAllSupported);
            this.groupBoxPixels.Controls.Add(this.labelPort1Port2);
            this.groupBoxPixels.Controls.Add(this.labelSupportedPixelNote);
            this.groupBoxPixels.Controls.Add(this.comboBoxOutputType);
            this.groupBoxPixels.Controls.Add(this.comboBoxColourOrder);
            this.groupBoxPixels.Controls.Add(this.labelPixelType);
            this.groupBoxPixels.Controls.Add(this.labelColourOrder);
            this.groupBoxPixels.Controls.Add(this.maskedTextBoxNullPixels);
            this.groupBoxPixels.Controls.Add(this.labelPixelCount);
            this.groupBoxPixels.Controls.Add(this.labelNullPixels);
            this.groupBoxPixels.Controls.Add(this.maskedTextBoxLengthPixels);
            this.groupBoxPixels.Location = new System.Drawing.Point(11, 3);
            this.groupBoxPixels.Name = "groupBoxPixels";
            this.groupBoxPixels.Size = new System.Drawing.Size(548, 128);
            this.groupBoxPixels.TabIndex = 26;
            this.groupBoxPixels.TabStop = false;
            this.groupBoxPixels.Text = "Pixels";
            // 
            // labelNotAllSupported
            // 
            this.labelNotAllSupported.AutoSize = true;
            this.labelNotAllSupported.Location = new System.Drawing.Point(298, 46);
            this.labelNotAllSupported.Name = "labelNotAllSupported";
            this.labelNotAllSupported.Size = new System.Drawing.Size(226, 13);
            this.labelNotAllSupported.TabIndex = 23;
            this.labelNotAllSupported.Text = "Earlier firmware may not support all Pixel Types";
            // 
            // labelPort1Port2
            // 
            this.labelPort1Port2.AutoSize = true;
            this.labelPort1Port2.Location = new System.Drawing.Point(298, 72);
            this.labelPort1Port2.Name = "labelPort1Port2";
            this.labelPort1Port2.Size = new System.Drawing.Size(230, 13);
            this.labelPort1Port2.TabIndex = 22;
            this.labelPort1Port2.Text = "Port 1 and 2 must have same Pixel Type/Count";
            this.labelPort1Port2.Visible = false;
            // 
            // labelSupportedPixelNote
            // 
            this.labelSupportedPixelNote.AutoSize = true;
            this.labelSupportedPixelNote.Location = new System.Drawing.Point(298, 22);
            this.labelSupportedPixelNote.Name = "labelSupportedPixelNote";
            this.labelSupportedPixelNote.Size = new System.Drawing.Size(247, 13);
            this.labelSupportedPixelNote.TabIndex = 21;
            this.labelSupportedPixelNote.Text = "Use latest firmware for complete Pixel Type support";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(493, 297);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(76, 26);
            this.buttonUpdate.TabIndex = 27;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // LeDMXPortConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.groupBoxPixels);
            this.Controls.Add(this.groupBoxPrimaryMapping);
            this.Controls.Add(this.groupBoxAlternateMapping);
            this.Controls.Add(this.buttonDisableFullMapping);
            this.Name = "LeDMXPortConfiguration";
            this.Size = new System.Drawing.Size(572, 329);
            this.groupBoxAlternateMapping.ResumeLayout(false);
            this.groupBoxAlternateMapping.PerformLayout();
            this.groupBoxPrimaryMapping.ResumeLayout(false);
            this.groupBoxPrimaryMapping.PerformLayout();
            this.groupBoxPixels.ResumeLayout(false);
            this.groupBoxPixels.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
