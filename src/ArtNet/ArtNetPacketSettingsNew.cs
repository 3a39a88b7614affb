/*
 * Converts a device settings packet between its byte form and typed properties. The byte-array
 * constructor reads a fixed layout of offsets: a common header up to byte 49, then the extended
 * block from byte 50 only when the low byte of Version is 0x51. GetBytes writes the same layout
 * back, always including the extended block and a trailing zero pad, so a full packet is 176
 * bytes. Most multi-byte fields are big-endian; the opcode and the per-port SingleIP values use
 * the reverse byte order. Address fields are stored as raw 4-byte arrays and handed out as new
 * IPAddress objects.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace ArtNet
{
    public class ArtNetPacketSettingsNew : ArtNetPacket
    {
        /// <summary>
        /// Returns a new array on each call, so a caller that changes the returned elements does
        /// not affect later reads. The four values line up with MagicNumber1 to MagicNumber4.
        /// </summary>
        static public uint[] MagicNumbers
        {
            get
            {
                return new uint[] { 0x12345678, 0x87654321, 0x00, 0x00 };;
            }
        }
        /// <summary>
        /// Same shape as MagicNumbers: four values matching MagicNumber1 to MagicNumber4, with a
        /// fresh array each time.
        /// </summary>
        static public uint[] MagicNumbersMAX
        {
            get
            {
                return new uint[] { 0x4DF0404A, 0x4742400F, 0x00, 0x00 };
            }
        }
        /// <summary>
        /// Has a getter only. The default constructor sets it to 0x0E, and the parsing constructor
        /// sets it from bytes 10 and 11.
        /// </summary>
        ushort _ProtocolVersion;
        public ushort ProtocolVersion
        {
            get { return _ProtocolVersion; }
        }
        byte _Command;
        public SettingsCommand Command { get { return (SettingsCommand)_Command; } set { _Command = (byte)value; } }
        uint _MagicNumber1;
        public uint MagicNumber1 { get { return _MagicNumber1; } set { _MagicNumber1 = value; } }
        uint _MagicNumber2;
        public uint MagicNumber2 { get { return _MagicNumber2; } set { _MagicNumber2 = value; } }
        uint _MagicNumber3;
        public uint MagicNumber3 { get { return _MagicNumber3; } set { _MagicNumber3 = value; } }
        uint _MagicNumber4;
        public uint MagicNumber4 { get { return _MagicNumber4; } set { _MagicNumber4 = value; } }
        /// <summary>
        /// The getter returns this array itself, so writes into the returned array change the bytes
        /// that GetBytes emits.
        /// </summary>
        byte[] _MAC = new byte[6];
        public byte[] MAC { get { return _MAC; } set {
                // Always builds a 6-byte array. Shorter input is zero-filled and longer input is
                // cut off; for example, a 4-byte value gives {v0, v1, v2, v3, 0, 0}.
                byte[] newVal = new byte[6];
                for (int i = 0; i < 0x06 && i < value.Length; i++)
                {
                    newVal[i] = value[i];
                }
                _MAC = newVal;
            }
        }
        byte[] _IP = new byte[4];
        /// <summary>
        /// A non-IPv4 address is ignored, leaving the previous four bytes in place. The getter
        /// builds a new IPAddress each time, so changing the returned object does not touch the
        /// packet.
        /// </summary>
        public IPAddress IP { get { return new IPAddress(_IP); } set { if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) _IP = value.GetAddressBytes(); } }
        byte[] _SubnetMask = new byte[4];
        public IPAddress SubnetMask { get { return new IPAddress(_SubnetMask); } set { if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) _SubnetMask = value.GetAddressBytes(); } }
        byte[] _Gateway = new byte[4];
        public IPAddress Gateway { get { return new IPAddress(_Gateway); } set { if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) _Gateway = value.GetAddressBytes(); } }
        ushort _Version;
        public ushort Version { get { return _Version; } set { _Version = value; } }
        byte _NetworkMode;
        public NetworkMode NetworkMode { get { return (NetworkMode)_NetworkMode; } set { _NetworkMode = (byte)value; } }
        byte _ArtNetBroadcastThreshold;
        public byte ArtNetBroadcastThreshold { get { return _ArtNetBroadcastThreshold; } set { _ArtNetBroadcastThreshold = value; } }
        /// <summary>
        /// Has no setter. Callers change the four ArtnetPortSettings objects in place. GetBytes
        /// reads indices 0 to 3.
        /// </summary>
        ArtnetPortSettings[] _PortSettings;
        public ArtnetPortSettings[] PortSettings { get { return _PortSettings; } }
        ushort _RPOptions;
        public ushort RPOptions { get { return _RPOptions; } set { _RPOptions = value; } }
        byte[] _Tftp_Client_IPaddr = new byte[4];
        public IPAddress Tftp_Client_IPaddr { get { return new IPAddress(_Tftp_Client_IPaddr); } set { if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) _Tftp_Client_IPaddr = value.GetAddressBytes(); } }
        ushort _TriggerUniverse;
        public ushort TriggerUniverse { get { return _TriggerUniverse; } set { _TriggerUniverse = value; } }
        ushort _TriggerChannel;
        public ushort TriggerChannel { get { return _TriggerChannel; } set { _TriggerChannel = value; } }
        ushort _PlaybackTriggerUniverse;
        public ushort PlaybackTriggerUniverse { get { return _PlaybackTriggerUniverse; } set { _PlaybackTriggerUniverse = value; } }
        byte _IGMPReportPeriod;
        public byte IGMPReportPeriod { get { return _IGMPReportPeriod; } set { _IGMPReportPeriod = value; } }
        ushort _MasterLevelChannel;
        public ushort MasterLevelChannel { get { return _MasterLevelChannel; } set { _MasterLevelChannel = value; } }
        byte _PlaybackGroup;
        public byte PlaybackGroup { get { return _PlaybackGroup; } set { _PlaybackGroup = value; } }
        ushort _RPOptions2;
        public ushort RPOptions2 { get { return _RPOptions2; } set { _RPOptions2 = value; } }
        /// <summary>
        /// The setter stores the given array as is. GetBytes reads indices 0 to 3, so an assigned
        /// array needs at least four elements.
        /// </summary>
        ushort[] _ChannelOffset = new ushort[4];
        public ushort[] ChannelOffset { get { return _ChannelOffset; } set { _ChannelOffset = value; } }
        byte[] _NTP_Server_IP = new byte[4];
        public IPAddress NTP_Server_IP { get { return new IPAddress(_NTP_Server_IP); } set { if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) _NTP_Server_IP = value.GetAddressBytes(); } }
        byte _NTP_Server_Poll_Interval;
        public byte NTP_Server_Poll_Interval { get { return _NTP_Server_Poll_Interval; } set { _NTP_Server_Poll_Interval = value; } }
        byte _TimeZoneOffset;
        public byte TimeZoneOffset { get { return _TimeZoneOffset; } set { _TimeZoneOffset = value; } }
        byte _DST_Begin_Month;
        public byte DST_Begin_Month { get { return _DST_Begin_Month; } set { _DST_Begin_Month = value; } }
        byte _DST_Begin_Day;
        public byte DST_Begin_Day { get { return _DST_Begin_Day; } set { _DST_Begin_Day = value; } }
        byte _DST_Begin_WeekDay;
        public byte DST_Begin_WeekDay { get { return _DST_Begin_WeekDay; } set { _DST_Begin_WeekDay = value; } }
        byte _DST_Begin_Week;
        public byte DST_Begin_Week { get { return _DST_Begin_Week; } set { _DST_Begin_Week = value; } }
        byte _DST_Begin_Hour;
        public byte DST_Begin_Hour { get { return _DST_Begin_Hour; } set { _DST_Begin_Hour = value; } }
        byte _DST_End_Month;
        public byte DST_End_Month { get { return _DST_End_Month; } set { _DST_End_Month = value; } }
        byte _DST_End_Day;
        public byte DST_End_Day { get { return _DST_End_Day; } set { _DST_End_Day = value; } }
        byte _DST_End_WeekDay;
        public byte DST_End_WeekDay { get { return _DST_End_WeekDay; } set { _DST_End_WeekDay = value; } }
        byte _DST_End_Week;
        public byte DST_End_Week { get { return _DST_End_Week; } set { _DST_End_Week = value; } }
        byte _DST_End_Hour;
        public byte DST_End_Hour { get { return _DST_End_Hour; } set { _DST_End_Hour = value; } }
        /// <summary>
        /// Builds an empty packet for sending. Every numeric field starts at zero, address arrays
        /// are all zero, and the four port entries are created so that GetBytes can walk them.
        /// </summary>
        public ArtNetPacketSettingsNew()
            :base(ArtNetPacketOpcode.SettingsNew)
        {
            _ProtocolVersion = 0x0E;
            _PortSettings = new ArtnetPortSettings[4];
            for (int i = 0; i < _PortSettings.Length; i++)
            {
                _PortSettings[i] = new ArtnetPortSettings();
            }
        }
        /// <summary>
        /// Parses a received packet by fixed offsets, with no length check. Bytes must cover offset
        /// 49 for the header, and offset 149 when the extended block is read.
        /// </summary>
        public ArtNetPacketSettingsNew(byte[] Bytes)
            : base(ArtNetPacketOpcode.SettingsNew)
        {
            _ID = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                _ID[i] = Bytes[i];
            }
            // The opcode is little-endian, low byte first at offset 8. For example, bytes 0x34,
            // 0x12 give 0x1234. Every other 16-bit field here is big-endian.
            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            _Command = Bytes[12];
            // Byte 13 is skipped; GetBytes writes 0x00 there. Each magic number is read big-endian
            // from four bytes, so bytes 14 to 29 hold all four.
            _MagicNumber1 = (UInt32)((Bytes[14] << 24) + (Bytes[15] << 16) + (Bytes[16] << 8) + Bytes[17]);
            _MagicNumber2 = (UInt32)((Bytes[18] << 24) + (Bytes[19] << 16) + (Bytes[20] << 8) + Bytes[21]);
            _MagicNumber3 = (UInt32)((Bytes[22] << 24) + (Bytes[23] << 16) + (Bytes[24] << 8) + Bytes[25]);
            _MagicNumber4 = (UInt32)((Bytes[26] << 24) + (Bytes[27] << 16) + (Bytes[28] << 8) + Bytes[29]);
            for (int i = 0; i < 6; i++)
            {
                _MAC[i] = Bytes[i + 30];
            }
            for (int i = 0; i < 4; i++)
            {
                _IP[i] = Bytes[i + 36];
            }
            for (int i = 0; i < 4; i++)
            {
                _SubnetMask[i] = Bytes[i + 40];
            }
            for (int i = 0; i < 4; i++)
            {
                _Gateway[i] = Bytes[i + 44];
            }
            // Version is big-endian at bytes 48 and 49. Only its low byte (byte 49) decides
            // whether the extended block is parsed.
            _Version = Convert.ToUInt16((Bytes[48] << 8) + Bytes[49]);
            // When the low byte is anything other than 0x51, parsing stops here and every field
            // after Version keeps its default. Those defaults include _PortSettings, which is only
            // assigned inside this branch.
            if ((_Version & 0x00FF) == 0x51)
            {
                _NetworkMode = Bytes[50];
                _ArtNetBroadcastThreshold = Bytes[51];
                _PortSettings = new ArtnetPortSettings[4];
                for (int i = 0; i < 4; i++)
                {
                    _PortSettings[i] = new ArtnetPortSettings();
                }
                // The running offset j starts at 52, after NetworkMode (50) and
                // ArtNetBroadcastThreshold (51). The per-port fields are grouped by field, four of
                // each, rather than by port.
                int j = 52;
                for (int i = 0; i < 4; i++)
                {
                    _PortSettings[i].OperationMode = (OperationMode)Bytes[j++];
                }
                for (int i = 0; i < 4; i++)
                {
                    _PortSettings[i].MergeMode = Bytes[j++];
                }
                for (int i = 0; i < 4; i++)
                {
                    // C# evaluates operands left to right, so the first j++ reads the high byte
                    // and the second reads the low byte. Each call advances j by two.
                    _PortSettings[i].DiscoveryPacketSpacing = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                }
                for (int i = 0; i < 4; i++)
                {
                    _PortSettings[i].DiscoveryPeriod = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                }
                for (int i = 0; i < 4; i++)
                {
                    _PortSettings[i].UpdateRate = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                }
                for (int i = 0; i < 4; i++)
                {
                    _PortSettings[i].DMXUniverse = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                }
                for (int i = 0; i < 4; i++)
                {
                    // The first of the four bytes becomes the low byte of the value passed to
                    // IPAddress, and the loop advances j by 16 across the four ports. GetBytes
                    // reverses this by writing the integer low byte first.
                    _PortSettings[i].SingleIP = new System.Net.IPAddress(Bytes[j++] + (Convert.ToUInt32(Bytes[j++]) << 8) + (Convert.ToUInt32(Bytes[j++]) << 16) + (Convert.ToUInt32(Bytes[j++]) << 24));
                }
                // After the port block, j is 108. RPOptions takes bytes 108 and 109, and the TFTP
                // client address takes bytes 110 to 113.
                _RPOptions = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                for (int i = 0; i < 4; i++)
                {
                    _Tftp_Client_IPaddr[i] = Bytes[j++];
                }
                _TriggerUniverse = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                _TriggerChannel = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                _PlaybackTriggerUniverse = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                // IGMPReportPeriod and PlaybackGroup are single bytes, so the 16-bit fields around
                // them are not aligned to even offsets. For example, MasterLevelChannel sits at
                // bytes 121 and 122.
                _IGMPReportPeriod = Bytes[j++];
                _MasterLevelChannel = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                _PlaybackGroup = Bytes[j++];
                _RPOptions2 = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                for (int i = 0; i < 4; i++)
                {
                    _ChannelOffset[i] = Convert.ToUInt16((Bytes[j++] << 8) + Bytes[j++]);
                }
                // After the four channel offsets (bytes 126 to 133), the NTP server address takes
                // bytes 134 to 137.
                for (int i = 0; i < 4; i++)
                {
                    _NTP_Server_IP[i] = Bytes[j++];
                }
                _NTP_Server_Poll_Interval = Bytes[j++];
                _TimeZoneOffset = Bytes[j++];
                // The five DST-begin bytes are at offsets 140 to 144 and the five DST-end bytes at
                // 145 to 149, which makes offset 149 the last byte this constructor reads.
                _DST_Begin_Month = Bytes[j++];
                _DST_Begin_Day = Bytes[j++];
                _DST_Begin_WeekDay = Bytes[j++];
                _DST_Begin_Week = Bytes[j++];
                _DST_Begin_Hour = Bytes[j++];
                _DST_End_Month = Bytes[j++];
                _DST_End_Day = Bytes[j++];
                _DST_End_WeekDay = Bytes[j++];
                _DST_End_Week = Bytes[j++];
                _DST_End_Hour = Bytes[j++];
            }
        }
        /// <summary>
        /// Serializes in exactly the order the parsing constructor reads. Unlike the parser, it
        /// writes the extended block whatever the value of Version. It also relies on _ID, all four
        /// _PortSettings entries and their SingleIP values being set.
        /// </summary>
        public override List<byte> GetBytes()
        {
            List<byte> BytesList = new List<byte>();
            BytesList.AddRange(_ID);
            // The opcode goes out low byte first, mirroring the parser. The protocol version that
            // follows goes out high byte first; for 0x0E that is 0x00, then 0x0E.
            BytesList.Add(Convert.ToByte(((ushort)_OpCode) & 0x00FF));
            BytesList.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            BytesList.Add(Convert.ToByte(_ProtocolVersion >> 8));
            BytesList.Add(Convert.ToByte(_ProtocolVersion & 0x00FF));
            BytesList.Add(_Command);
            // Fills offset 13, which the parser skips, so the magic numbers start at offset 14.
            BytesList.Add(0x00);
            // Each magic number is written big-endian, most significant byte first. Masking and
            // shifting keep every value within 0 to 255, so Convert.ToByte cannot overflow.
            BytesList.Add(Convert.ToByte(_MagicNumber1 >> 24));
            BytesList.Add(Convert.ToByte((_MagicNumber1 & 0x00FF0000) >> 16));
            BytesList.Add(Convert.ToByte((_MagicNumber1 & 0x0000FF00) >> 8));
            BytesList.Add(Convert.ToByte(_MagicNumber1 & 0x000000FF));
            BytesList.Add(Convert.ToByte(_MagicNumber2 >> 24));
            BytesList.Add(Convert.ToByte((_MagicNumber2 & 0x00FF0000) >> 16));
            BytesList.Add(Convert.ToByte((_MagicNumber2 & 0x0000FF00) >> 8));
            BytesList.Add(Convert.ToByte(_MagicNumber2 & 0x000000FF));
            BytesList.Add(Convert.ToByte(_MagicNumber3 >> 24));
            BytesList.Add(Convert.ToByte((_MagicNumber3 & 0x00FF0000) >> 16));
            BytesList.Add(Convert.ToByte((_MagicNumber3 & 0x0000FF00) >> 8));
            BytesList.Add(Convert.ToByte(_MagicNumber3 & 0x000000FF));
            BytesList.Add(Convert.ToByte(_MagicNumber4 >> 24));
            BytesList.Add(Convert.ToByte((_MagicNumber4 & 0x00FF0000) >> 16));
            BytesList.Add(Convert.ToByte((_MagicNumber4 & 0x0000FF00) >> 8));
            BytesList.Add(Convert.ToByte(_MagicNumber4 & 0x000000FF));
            BytesList.Add(_MAC[0]);
            BytesList.Add(_MAC[1]);
            BytesList.Add(_MAC[2]);
            BytesList.Add(_MAC[3]);
            BytesList.Add(_MAC[4]);
            BytesList.Add(_MAC[5]);
            BytesList.Add(_IP[0]);
            BytesList.Add(_IP[1]);
            BytesList.Add(_IP[2]);
            BytesList.Add(_IP[3]);
            BytesList.Add(_SubnetMask[0]);
            BytesList.Add(_SubnetMask[1]);
            BytesList.Add(_SubnetMask[2]);
            BytesList.Add(_SubnetMask[3]);
            BytesList.Add(_Gateway[0]);
            BytesList.Add(_Gateway[1]);
            BytesList.Add(_Gateway[2]);
            BytesList.Add(_Gateway[3]);
            // Version is written big-endian at offsets 48 and 49. The parser tests its low byte
            // against 0x51.
            BytesList.Add(Convert.ToByte(_Version >> 8));
            BytesList.Add(Convert.ToByte(_Version & 0x00FF));
            BytesList.Add(_NetworkMode);
            BytesList.Add(_ArtNetBroadcastThreshold);
            // The port data is written as grouped arrays: four operation modes, then four merge
            // modes, then each 16-bit field four times. This matches the read order in the
            // constructor.
            for (int i = 0; i < 4; i++)
            {
                BytesList.Add((byte)_PortSettings[i].OperationMode);
            }
            for (int i = 0; i < 4; i++)
            {
                BytesList.Add(_PortSettings[i].MergeMode);
            }
            for (int i = 0; i < 4; i++)
            {
                BytesList.Add(Convert.ToByte(_PortSettings[i].DiscoveryPacketSpacing >> 8));
                BytesList.Add(Convert.ToByte(_PortSettings[i].DiscoveryPacketSpacing & 0x00FF));
            }
            for (int i = 0; i < 4; i++)
            {
                BytesList.Add(Convert.ToByte(_PortSettings[i].DiscoveryPeriod >> 8));
                BytesList.Add(Convert.ToByte(_PortSettings[i].DiscoveryPeriod & 0x00FF));
            }
            for (int i = 0; i < 4; i++)
            {
                BytesList.Add(Convert.ToByte(_PortSettings[i].UpdateRate >> 8));
                BytesList.Add(Convert.ToByte(_PortSettings[i].UpdateRate & 0x00FF));
            }
            for (int i = 0; i < 4; i++)
            {
                BytesList.Add(Convert.ToByte(_PortSettings[i].DMXUniverse >> 8));
                BytesList.Add(Convert.ToByte(_PortSettings[i].DMXUniverse & 0x00FF));
            }
            for (int i = 0; i < 4; i++)
            {
                // BitConverter turns the four address bytes into an int using the host's byte
                // order, and the int is then written low byte first. This is the reverse of how
                // the parser builds the value passed to IPAddress.
                int addr = BitConverter.ToInt32(_PortSettings[i].SingleIP.GetAddressBytes(), 0);
                BytesList.Add(Convert.ToByte((uint)addr & 0x000000FF));
                BytesList.Add(Convert.ToByte(((uint)addr & 0x0000FF00) >> 8));
                BytesList.Add(Convert.ToByte(((uint)addr & 0x00FF0000) >> 16));
                BytesList.Add(Convert.ToByte((uint)addr >> 24));
            }
            // Everything from RPOptions through the DST bytes follows the same offsets the parser
            // uses, 108 through 149.
            BytesList.Add(Convert.ToByte(_RPOptions >> 8));
            BytesList.Add(Convert.ToByte(_RPOptions & 0x00FF));
            BytesList.Add(_Tftp_Client_IPaddr[0]);
            BytesList.Add(_Tftp_Client_IPaddr[1]);
            BytesList.Add(_Tftp_Client_IPaddr[2]);
            BytesList.Add(_Tftp_Client_IPaddr[3]);
            BytesList.Add(Convert.ToByte(_TriggerUniverse >> 8));
            BytesList.Add(Convert.ToByte(_TriggerUniverse & 0x00FF));
            BytesList.Add(Convert.ToByte(_TriggerChannel >> 8));
            BytesList.Add(Convert.ToByte(_TriggerChannel & 0x00FF));
            BytesList.Add(Convert.ToByte(_PlaybackTriggerUniverse >> 8));
            BytesList.Add(Convert.ToByte(_PlaybackTriggerUniverse & 0x00FF));
            BytesList.Add(_IGMPReportPeriod);
            BytesList.Add(Convert.ToByte(_MasterLevelChannel >> 8));
            BytesList.Add(Convert.ToByte(_MasterLevelChannel & 0x00FF));
            BytesList.Add(_PlaybackGroup);
            BytesList.Add(Convert.ToByte(_RPOptions2 >> 8));
            BytesList.Add(Convert.ToByte(_RPOptions2 & 0x00FF));
            for (int i = 0; i < 4; i++)
            {
                BytesList.Add(Convert.ToByte(_ChannelOffset[i] >> 8));
                BytesList.Add(Convert.ToByte(_ChannelOffset[i] & 0x00FF));
            }
            BytesList.Add(_NTP_Server_IP[0]);
            BytesList.Add(_NTP_Server_IP[1]);
            BytesList.Add(_NTP_Server_IP[2]);
            BytesList.Add(_NTP_Server_IP[3]);
            BytesList.Add(_NTP_Server_Poll_Interval);
            BytesList.Add(_TimeZoneOffset);
            BytesList.Add(_DST_Begin_Month);
            BytesList.Add(_DST_Begin_Day);
            BytesList.Add(_DST_Begin_WeekDay);
            BytesList.Add(_DST_Begin_Week);
            BytesList.Add(_DST_Begin_Hour);
            BytesList.Add(_DST_End_Month);
            BytesList.Add(_DST_End_Day);
            BytesList.Add(_DST_End_WeekDay);
            BytesList.Add(_DST_End_Week);
            BytesList.Add(_DST_End_Hour);
            // After 150 bytes of fields, 26 zero bytes are appended, giving 176 bytes in total.
            // The parser never reads this padding.
            for (int i = 0; i < 26; i++)
            {
                BytesList.Add(0x00);
            }
            return BytesList;
        }
    }
}
