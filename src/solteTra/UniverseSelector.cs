/*
 * Lets the user pick a universe address as three hex drop-downs, Net 00–7F, SubNet 0–F and
 * Universe 0–F, packed into one ushort held in _Universe. Setting Universe selects the matching
 * items; any selection change recomputes _Universe, shows it plus one in the label and raises
 * UniverseChangedEvent.
 */
using System;
using System.Windows.Forms;

namespace solteTra
{
    public partial class UniverseSelector : UserControl
    {
        private ushort _Universe;
        public  ushort Universe
        {
            set
            {
                _Universe = value;
                // update combo boxes
                comboBoxNet.SelectedIndex = (value >> 8) & 0x7F;
                comboBoxSubNet.SelectedIndex = (value >> 4) & 0x0F;
                comboBoxUniverse.SelectedIndex = (value) & 0x0F;

            }
            get
            {
                return _Universe;
            }
        }

        public UniverseSelector()
        {
            InitializeComponent();
            for (char i = '0'; i <= '9'; i++)
            {
                comboBoxSubNet.Items.Add(i.ToString());
                comboBoxUniverse.Items.Add(i.ToString());
            }
            for (char i = 'A'; i <= 'F'; i++)
            {
                comboBoxSubNet.Items.Add(i.ToString());
                comboBoxUniverse.Items.Add(i.ToString());
            }
            for (byte i = 0; i < 128; i++)
            {
                comboBoxNet.Items.Add(String.Format("{0:X2}", i));
            }

            // These defaults are set before the handlers are attached, so construction raises no
            // event.
            comboBoxNet.SelectedIndex = 0;
            comboBoxSubNet.SelectedIndex = 0;
            comboBoxUniverse.SelectedIndex = 0;
 
            comboBoxNet.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            comboBoxSubNet.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            comboBoxUniverse.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);

            labelUniverse.Text = (_Universe + 1).ToString();
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item texts are hex digits, so AllowHexSpecifier parses them; for example, Net "01",
            // SubNet "2" and Universe "3" give (1<<8)|(2<<4)|3 = 0x123 = 291, and the label shows
            // 292.
            ushort Universe     = byte.Parse(comboBoxUniverse.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
            ushort Subnet       = byte.Parse(comboBoxSubNet.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
            ushort Net          = byte.Parse(comboBoxNet.Text, System.Globalization.NumberStyles.AllowHexSpecifier);

            ushort Final = (ushort)((Net << 8) | (Subnet << 4) | Universe);

            _Universe = Final;
            labelUniverse.Text = (_Universe + 1).ToString();

            // trigger event
            if (UniverseChangedEvent != null)
            {
                UniverseChangedEvent(this, _Universe);
            }
        }

        /// <summary>
        /// Subscribers receive the zero-based packed value, not the one-based label number.
        /// </summary>
        public delegate void UniverseChangedEventDelegate(UniverseSelector Source, ushort Universe);
        public event         UniverseChangedEventDelegate UniverseChangedEvent;

    }
}
