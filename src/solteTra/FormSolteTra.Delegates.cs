/*
 * Declares the form's delegate types, each taking one argument: a list item, one of three ArtNet
 * settings packet types, a read-only collection of devices, or a node report string.
 */
using System.Windows.Forms;
using ArtNet;
using System.Collections.ObjectModel;

namespace solteTra
{
    public partial class FormSolteTra : Form
    {
        private delegate void AddMessageDelegate(ListViewItem Message);
        /// <summary>
        /// These three are public, unlike the others, so code outside the form can use them.
        /// </summary>
        public delegate void UpdateDeviceSettingsDelegate(ArtNetPacketSettings Packet);
        public delegate void UpdateDeviceSettingsNewDelegate(ArtNetPacketSettingsNew Packet);
        public delegate void UpdateDeviceLeDMXSettingsDelegate(ArtNetPacketLeDMXSettings Packet);
        private delegate void UpdateDeviceListDelegate(ReadOnlyCollection<ArtNetDevice> Devices);

        private delegate void UpdateNodeReportDelegate(string NodeReport);
    }
}
