using System;
using System.Windows.Forms;

namespace solteTra
{
    public partial class UniverseInput : UserControl
    {
        /// <summary>
        /// The field shows a 1-based number, and this returns it 0-based, from 0 to 63998. Reading
        /// it also rewrites an empty, zero or too-large entry, and that rewrite raises TextChanged.
        /// </summary>
        public ushort DMXUniverse {
            get {
                // enforce mask 
                if (maskedTextBoxUniverse.Text != "")
                {
                    // check that value isn't bigger then 
                    if (Convert.ToUInt32(maskedTextBoxUniverse.Text.Replace(" ", "")) > 63999)
                    {
                        // correct it!
                        maskedTextBoxUniverse.Text = "63999";
                    }
                    // check that value isn't zero
                    if (Convert.ToUInt32(maskedTextBoxUniverse.Text.Replace(" ", "")) == 0)
                    {
                        // correct it!
                        maskedTextBoxUniverse.Text = "1";
                    }
                }
                else {
                    maskedTextBoxUniverse.Text = "1";
                }

                return (ushort)(Convert.ToUInt16(maskedTextBoxUniverse.Text.Replace(" ", "")) - 1);
            }

            set {
                // Shown 1-based. Anything past 63999 is cut back by the TextChanged handler.
                maskedTextBoxUniverse.Text = (value + 1).ToString();
            }
        }

        private int CurrentUniverse;

        public UniverseInput()
        {
            InitializeComponent();
        }

        private void maskedTextBoxUniverse_TextChanged(object sender, EventArgs e)
        {
            // enforce mask 
            if (maskedTextBoxUniverse.Text.Trim() != "")
            {
                // check that value isn't bigger then 
                if (Convert.ToUInt32(maskedTextBoxUniverse.Text.Replace(" ", "")) > 63999)
                {
                    // correct it!
                    maskedTextBoxUniverse.Text = "63999";
                }
                // check that value isn't zero
                if (Convert.ToUInt32(maskedTextBoxUniverse.Text.Replace(" ", "")) == 0)
                {
                    // correct it!
                    maskedTextBoxUniverse.Text = "1";
                }

                int Universe = 0;
                // get lower universe number


                Universe = Convert.ToInt32(maskedTextBoxUniverse.Text.Replace(" ", "")) - 1;

                // Keeps 15 bits: net in bits 8-14, subnet in bits 4-7, universe in bits 0-3.
                // Example: entry 291 gives 290 = 0x122, shown as 01, 2, 2. Entry 63999 gives
                // 0xF9FE, cut to 0x79FE.
                Universe &= 0x7FFF; // cut of rest...

                // build "nice" strings
                textBoxNet.Text = String.Format("{0:X2}", Universe >> 8);
                textBoxSubnet.Text = String.Format("{0:X1}", (Universe & 0xF0) >> 4);
                textBoxUniverse.Text = String.Format("{0:X1}", Universe & 0xF);

                // remeber that... needed for future use
                CurrentUniverse = Universe;
            }
        }


    }
}
