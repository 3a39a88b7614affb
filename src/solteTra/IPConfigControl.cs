/*
 * A WinForms user control that edits an IPv4 address, subnet mask and default gateway, one octet
 * per text box. Three IPAddress fields hold the accepted values. Each property setter ignores
 * non-IPv4 values and otherwise refills all twelve boxes from the fields. The shared Validating
 * handler rebuilds dotted strings from the boxes, stores those that parse, and then refills the
 * boxes, so rejected input reverts to the last accepted octets. KeyDown filters keys and moves
 * focus between boxes.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace solteTra
{
    public partial class IPConfigControl : UserControl
    {
        /// <summary>
        /// All three fields must be non-null before UpdateTextBoxes runs, because it dereferences
        /// each of them; the boxes are first filled on Load.
        /// </summary>
        public IPConfigControl()
        {
            InitializeComponent();
            _IP = IPAddress.Parse("192.168.0.1");
            _SubnetMask = IPAddress.Parse("255.255.255.0");
            _DefaultGateway = IPAddress.Parse("192.168.0.254");
        }

        private void IPConfigControl_Load(object sender, EventArgs e)
        {
            UpdateTextBoxes();
        }

        private IPAddress _IP;
        public IPAddress IP {
            get { return _IP;  }
            set {
                if (value.AddressFamily == AddressFamily.InterNetwork) {
                    _IP = value;
                    UpdateTextBoxes();
                }
            }
        }

        private IPAddress _SubnetMask;
        public IPAddress SubnetMask
        {
            get { return _SubnetMask; }
            set
            {
                if (value.AddressFamily == AddressFamily.InterNetwork)
                {
                    _SubnetMask = value;
                    UpdateTextBoxes();
                }
            }
        }

        private IPAddress _DefaultGateway;
        public IPAddress DefaultGateway
        {
            get { return _DefaultGateway; }
            set
            {
                if (value.AddressFamily == AddressFamily.InterNetwork)
                {
                    _DefaultGateway = value;
                    UpdateTextBoxes();
                }
            }
        }

        private void UpdateTextBoxes() {
            string[] ip = _IP.ToString().Split('.');
            textBoxIP1.Text = ip[0];
            textBoxIP2.Text = ip[1];
            textBoxIP3.Text = ip[2];
            textBoxIP4.Text = ip[3];

            string[] sub = _SubnetMask.ToString().Split('.');
            textBoxSubnet1.Text = sub[0];
            textBoxSubnet2.Text = sub[1];
            textBoxSubnet3.Text = sub[2];
            textBoxSubnet4.Text = sub[3];

            string[] gateway = _DefaultGateway.ToString().Split('.');
            textBoxGateway1.Text = gateway[0];
            textBoxGateway2.Text = gateway[1];
            textBoxGateway3.Text = gateway[2];
            textBoxGateway4.Text = gateway[3];
        }
        
        public bool IsInSameSubnet(IPAddress IP, IPAddress SubnetMask, IPAddress CompareIP)
        {
            bool result = true;

            byte[] addr = IP.GetAddressBytes();
            byte[] mask = SubnetMask.GetAddressBytes();
            byte[] comp = CompareIP.GetAddressBytes();

            for (int i = 0; i < 4; i++) {
                if ((addr[i] & mask[i]) != (comp[i] & mask[i]))
                    result = false;
            }

            return result;


        }

        private bool IsValidSubnetMask(IPAddress Subnet) {
            byte[] mask = Subnet.GetAddressBytes();
            bool seenZero = false;
            bool result = true;

            foreach (byte octet in mask)
            {
                for (int i = 7; i >= 0; i--) // bit order: 7-6-5-4-3-2-1-0
                {
                    // Shift binds tighter than &, so this tests bit i of the octet.
                    if ((octet & 1 << i) == 0)
                        seenZero = true;
                    else if (seenZero) // bit is 1
                        result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// All three strings are built before any setter runs, because each setter calls
        /// UpdateTextBoxes, which would overwrite the boxes not yet read. e.Cancel is never set, so
        /// focus always leaves.
        /// </summary>
        private void textBoxIP_Validating(object sender, CancelEventArgs e)
        {
            string IPAddr = textBoxIP1.Text + "." + textBoxIP2.Text + "." + textBoxIP3.Text + "." + textBoxIP4.Text;
            string GatewayAddr = textBoxGateway1.Text + "." + textBoxGateway2.Text + "." + textBoxGateway3.Text + "." + textBoxGateway4.Text;
            string SubnetMask = textBoxSubnet1.Text + "." + textBoxSubnet2.Text + "." + textBoxSubnet3.Text + "." + textBoxSubnet4.Text;
            IPAddress tmpIP = null;

            // check if valid IP
            if (IPAddress.TryParse(IPAddr, out tmpIP))
            {
                IP = tmpIP;
            }
            
            // check if valid Gateway
            if (IPAddress.TryParse(GatewayAddr, out tmpIP))
            {
                DefaultGateway = tmpIP;
            }
            
            // check if valid Subnet Mask
            if (IPAddress.TryParse(SubnetMask, out tmpIP) && IsValidSubnetMask(tmpIP))
            {
                // The qualifier is needed because the local string SubnetMask hides the property.
                this.SubnetMask = tmpIP;
            }

            // Typing 300 in a box makes that address fail to parse, so this puts the previous
            // octet back.
            UpdateTextBoxes();
        }

        private void textBoxIP_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox me = (TextBox)sender;
            // Delete, Home, End, the arrows, Shift and Ctrl shortcuts edit or move inside the box.
            bool editKey = e.KeyCode == Keys.Delete || e.KeyCode == Keys.ShiftKey || (e.KeyCode >= Keys.End && e.KeyCode <= Keys.Down) || e.Control;

            // KeyValue 190 is the period key; it moves to the next box without inserting a dot,
            // but only when no text is selected.
            if (e.KeyValue == 190 && me.SelectionLength == 0) // skip to next control on DOT
            {
                e.SuppressKeyPress = true; // eat the DOT keypress
                e.Handled = true;
                me.Parent.SelectNextControl(this.ActiveControl, true, true, false, true);
            }
            else if (me.Text.Length >= 3 && me.SelectionLength == 0 && e.KeyValue != 8 && !editKey) { // skip to next when 3 digits are entered (except backspace)
                me.Parent.SelectNextControl(this.ActiveControl, true, true, false, true);
                e.Handled = true;
            }
            
            // don't allow non-digit characters
            char charValue = (char)e.KeyValue;
            // 96 to 105 are the numpad digit codes; Char.IsDigit accepts the top-row codes 48 to
            // 57.
            if ((e.KeyValue < 96 || e.KeyValue > 105) && !Char.IsDigit(charValue) && charValue != 8 && !editKey)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }

        }
        
    }
}
