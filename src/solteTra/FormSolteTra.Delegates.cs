using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using ArtNet;
using System.Collections.ObjectModel;
using System.Net.Sockets;
using System.Drawing.Drawing2D;

namespace solteTra
{
    /// <summary>
    /// Holds one adapter's addresses as captured at construction; all members are read-only, so a
    /// changed adapter needs a new instance.
    /// </summary>
    public class NetworkAdapterSettings
    {
        private IPAddress _IP;
        private IPAddress _SubnetMask;
        private IPAddress _Broadcast;
        private string _Description;

        public IPAddress IP
        {
            get { return _IP; }
        }

        public IPAddress SubnetMask
        {
            get { return _SubnetMask; }
        }

        public IPAddress Broadcast
        {
            get { return _Broadcast; }
        }

        public string Description
        {
            get { return _Description; }
        }

        public NetworkAdapterSettings(IPAddress IP, IPAddress SubnetMask, IPAddress Broadcast, string Description)
        {
            _IP = IP;
            _SubnetMask = SubnetMask;
            _Broadcast = Broadcast;
            _Description = Description;
        }

        /// <summary>
        /// Only the IP is shown, so lists bound to this object display the address rather than the
        /// description.
        /// </summary>
        public override string ToString()
        {
            return IP.ToString();
        }
    }

    public partial class FormSolteTra : Form
    {
        /// <summary>
        /// Delegates matching the update methods so that work arriving off the UI thread can be
        /// marshalled onto it with Invoke before touching controls.
        /// </summary>
        private delegate void AddMessageDelegate(ListViewItem Message);
        public delegate void UpdateDeviceSettingsDelegate(ArtNetPacketSettings Packet);
        public delegate void UpdateDeviceSettingsNewDelegate(ArtNetPacketSettingsNew Packet);
        public delegate void UpdateDeviceLeDMXSettingsDelegate(ArtNetPacketLeDMXSettings Packet);
        private delegate void UpdateDeviceListDelegate(ReadOnlyCollection<ArtNetDevice> Devices);

        private delegate void UpdateNodeReportDelegate(string NodeReport);
    }
}
