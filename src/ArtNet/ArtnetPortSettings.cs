/*
 * Stores one port's settings in private fields behind read-write properties; the class itself does
 * no encoding.
 */
using System.Net;
using System.Net.Sockets;

namespace ArtNet
{
    /// <summary>
    /// Per-port settings record. SizeInBytes is the size of one port's block in a settings
    /// packet, which ArtNetPacketSettings reads and writes.
    /// </summary>
    public class ArtnetPortSettings
    {
        private byte[] _SingleIP = new byte[4];

        private byte _OperationMode;
        private byte _MergeMode;
        private ushort _DiscoveryPacketSpacing;
        private ushort _DiscoveryPeriod;
        private ushort _UpdateRate;
        private ushort _DMXUniverse;

        public const int SizeInBytes = 10;

        public OperationMode OperationMode
        {
            // The byte is cast without a check, so values beyond ReceivesACN (2) read back as bare
            // numbers.
            get => (OperationMode) _OperationMode;
            set => _OperationMode = (byte)value;
        }

        /// <summary>
        /// Exposed as a raw byte, not the MergeMode enum, where HTP is 0 and LTP is 1.
        /// </summary>
        public byte MergeMode
        {
            get => _MergeMode;
            set => _MergeMode = value;
        }

        public ushort DiscoveryPacketSpacing { get => _DiscoveryPacketSpacing;
            set => _DiscoveryPacketSpacing = value; }

        public ushort DiscoveryPeriod { get => _DiscoveryPeriod;
            set => _DiscoveryPeriod = value; }

        public ushort UpdateRate { get => _UpdateRate;
            set => _UpdateRate = value; }

        public ushort DMXUniverse { get => _DMXUniverse;
            set => _DMXUniverse = value; }

        /// <summary>
        /// Only an IPv4 address replaces the four stored bytes; anything else is ignored. Each read
        /// builds a new IPAddress from those bytes.
        /// </summary>
        public IPAddress SingleIP
        {
            get => new IPAddress(_SingleIP);
            set
            {
                if (value.AddressFamily == AddressFamily.InterNetwork)
                {
                    _SingleIP = value.GetAddressBytes();
                }
            }
        }
    }
}
