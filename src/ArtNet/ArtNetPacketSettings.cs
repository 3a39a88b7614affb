/*
 * Builds and parses a settings packet with a fixed 50-byte header followed by one block per port.
 * The header holds the identifier, opcode, version, command, four 32-bit magic numbers, MAC, IPv4
 * address, subnet mask, gateway, network mode and broadcast threshold. The number of port entries
 * is fixed at construction: one by default, a chosen count, or as many complete blocks as a
 * received array contains. Properties then edit the fields in place. GetBytes writes the same
 * offsets the byte constructor reads, with byte 13 written as zero and skipped on parse.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System;


namespace ArtNet
{
    public class ArtNetPacketSettings : ArtNetPacket
    {
        UInt16 _ProtocolVersion;

        Byte _Command;
        /// <summary>
        /// Four 32-bit values at offsets 14-29, each big-endian on the wire. Nothing here compares
        /// them with MagicNumbers.
        /// </summary>
        UInt32 _MagicNumber1;
        UInt32 _MagicNumber2;
        UInt32 _MagicNumber3;
        UInt32 _MagicNumber4;
        /// <summary>
        /// Fixed-size buffers. GetBytes reads exactly six bytes and four bytes from them by index,
        /// so they must keep these lengths.
        /// </summary>
        Byte[] _MAC = new Byte[6];
        Byte[] _IP = new Byte[4];
        Byte[] _SubnetMask = new Byte[4];
        Byte[] _Gateway = new Byte[4];

        Byte _NetworkMode = 0;

        Byte _ArtNetBroadcastThreshold = 0;

        /// <summary>
        /// One entry per port, serialised after the 50-byte header. The array length is set when
        /// the packet is constructed.
        /// </summary>
        ArtnetPortSettings[] _PortSettings;


        /// <summary>
        /// The official magic numbers
        /// </summary>
        public static uint[] MagicNumbers { get { return new uint[] { 0x12345678, 0x87654321, 0, 0 }; } }

        /// <summary>
        /// MagicNumbers returns a new array on every read, so changing the returned array does not
        /// affect later reads.
        /// </summary>
        public UInt16 ProtocolVersion { get { return _ProtocolVersion; } }
        public SettingsCommand Command { get { return (SettingsCommand)_Command; } set { _Command = (Byte)value; } }
        public UInt32 MagicNumber1 { get { return _MagicNumber1; } set { _MagicNumber1 = value; } }
        public UInt32 MagicNumber2 { get { return _MagicNumber2; } set { _MagicNumber2 = value; } }
        public UInt32 MagicNumber3 { get { return _MagicNumber3; } set { _MagicNumber3 = value; } }
        public UInt32 MagicNumber4 { get { return _MagicNumber4; } set { _MagicNumber4 = value; } }
        /// <summary>
        /// The setter copies at most six bytes into a fresh array, so shorter input leaves the
        /// remaining bytes zero and extra bytes are dropped. The getter returns the internal array,
        /// so writes to it change the packet.
        /// </summary>
        public Byte[] MAC { get { return _MAC; } set { Byte[] NewMAC = new Byte[6]; for (int i = 0; i < 6 && i < value.Length; i++) { NewMAC[i] = value[i]; } _MAC = NewMAC; } }
        /// <summary>
        /// These setters ignore any address that is not IPv4 and keep the previous four bytes. The
        /// getters build a new IPAddress on each read.
        /// </summary>
        public IPAddress IP { get { return new IPAddress(_IP); } set { if (value.AddressFamily == AddressFamily.InterNetwork) { _IP = value.GetAddressBytes(); } } }
        public IPAddress SubnetMask { get { return new IPAddress(_SubnetMask); } set { if (value.AddressFamily == AddressFamily.InterNetwork) { _SubnetMask = value.GetAddressBytes(); } } }
        public IPAddress Gateway { get { return new IPAddress(_Gateway); } set { if (value.AddressFamily == AddressFamily.InterNetwork) { _Gateway = value.GetAddressBytes(); } } }

        public NetworkMode NetworkMode { get { return (NetworkMode)_NetworkMode; } set { _NetworkMode = (Byte)value; } }
        public Byte ArtNetBroadcastThreshold { get { return _ArtNetBroadcastThreshold; } set { _ArtNetBroadcastThreshold = value; } }
        /// <summary>
        /// The array itself is returned, so entries can be edited in place, but the number of
        /// entries stays as constructed.
        /// </summary>
        public ArtnetPortSettings[] PortSettings { get { return _PortSettings; } }


        /// <summary>
        /// The default packet carries a single port entry.
        /// </summary>
        public ArtNetPacketSettings() : base(ArtNetPacketOpcode.Settings)
        {
            _ProtocolVersion = 14;
            _PortSettings = new ArtnetPortSettings[1];
            _PortSettings[0] = new ArtnetPortSettings();
        }
        /// <summary>
        /// Creates NumberPorts default entries. Zero gives an empty array, and GetBytes then writes
        /// only the 50-byte header.
        /// </summary>
        public ArtNetPacketSettings(Byte NumberPorts) : base(ArtNetPacketOpcode.Settings)
        {
            _ProtocolVersion = 14;
            _PortSettings = new ArtnetPortSettings[NumberPorts];
            for (int i = 0; i < _PortSettings.Length; i++)
            {
                _PortSettings[i] = new ArtnetPortSettings();
            }
        }

        /// <summary>
        /// Decodes a received settings packet. At least 50 bytes are required because every fixed
        /// field, up to the broadcast threshold at offset 49, is read unconditionally.
        /// </summary>
        public ArtNetPacketSettings(Byte[] Bytes) : base(ArtNetPacketOpcode.Settings)
        {
            if (Bytes == null)
            {
                throw new ArgumentNullException("Bytes");
            }
            if (Bytes.Length < 50)
            {
                throw new ArgumentException("Packet is too short for a settings packet.", "Bytes");
            }

            _ID = new Byte[8];
            for (int i = 0; i < 8; i++)
            {
                _ID[i] = Bytes[i];
            }

            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16((Bytes[8]) + ((Bytes[9]) << 8));
            _ProtocolVersion = Convert.ToUInt16((Bytes[10]) * 0x100 + (Bytes[11]));

            // Byte 13 is not read; GetBytes always writes it as zero.
            _Command = Bytes[12];
            /*
             Byte 14-17 - magic number 1
            Byte 18-21 - magic number 2
            Byte 22-25 - magic number 3
            Byte 26-29 - magic number 4
            */
            _MagicNumber1 = (UInt32)((Bytes[14] << 24) + (Bytes[15] << 16) + (Bytes[16] << 8) + Bytes[17]);
            // Each magic number is assembled high byte first; for example, bytes 0x01, 0x02, 0x03,
            // 0x04 give 0x01020304.
            _MagicNumber2 = (UInt32)((Bytes[18] << 24) + (Bytes[19] << 16) + (Bytes[20] << 8) + Bytes[21]);
            _MagicNumber3 = (UInt32)((Bytes[22] << 24) + (Bytes[23] << 16) + (Bytes[24] << 8) + Bytes[25]);
            _MagicNumber4 = (UInt32)((Bytes[26] << 24) + (Bytes[27] << 16) + (Bytes[28] << 8) + Bytes[29]);

            // MAC, IP, subnet mask and gateway follow back to back at offsets 30, 36, 40 and 44.
            // They are copied into the arrays allocated when the fields are initialised.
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

            _NetworkMode = Bytes[48];
            _ArtNetBroadcastThreshold = Bytes[49];
            // Each complete block of ArtnetPortSettings.SizeInBytes after offset 50 becomes one
            // port entry. Integer division drops a trailing partial block, and a packet of exactly
            // 50 bytes gives no ports.
            Int16 NumberPortSettings = Convert.ToInt16((Bytes.Length - 50) / ArtnetPortSettings.SizeInBytes);
            _PortSettings = new ArtnetPortSettings[NumberPortSettings];
            for (int i = 0; i < NumberPortSettings; i++)
            {
                _PortSettings[i] = new ArtnetPortSettings();
                // Skip is the block's start relative to offset 50. Within the block come operation
                // mode, merge mode, then four 16-bit values, each high byte first.
                int Skip = (i * ArtnetPortSettings.SizeInBytes);
                _PortSettings[i].OperationMode = (OperationMode)Bytes[50 + Skip];
                _PortSettings[i].MergeMode = Bytes[51 + Skip];
                _PortSettings[i].DiscoveryPacketSpacing = Convert.ToUInt16(((Bytes[52 + Skip]) << 8) + (Bytes[53 + Skip]));
                _PortSettings[i].DiscoveryPeriod = Convert.ToUInt16(((Bytes[54 + Skip]) << 8) + (Bytes[55 + Skip]));
                _PortSettings[i].UpdateRate = Convert.ToUInt16(((Bytes[56 + Skip]) << 8) + (Bytes[57 + Skip]));
                _PortSettings[i].DMXUniverse = Convert.ToUInt16(((Bytes[58 + Skip]) << 8) + (Bytes[59 + Skip]));
            }
        }

        /// <summary>
        /// Writes 50 header bytes, then ten bytes per port entry; for example, two ports give 70
        /// bytes.
        /// </summary>
        public override List<Byte> GetBytes()
        {
            List<Byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte((((UInt16)_OpCode) & 0xFF)));
            Bytes.Add(Convert.ToByte((((UInt16)_OpCode) >> 8)));

            Bytes.Add(Convert.ToByte(ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(ProtocolVersion & 0xFF));

            Bytes.Add(_Command);
            // Padding at offset 13, which the parser skips.
            Bytes.Add(0x0);


            /*
             Byte 14-17 - magic number 1
            Byte 18-21 - magic number 2
            Byte 22-25 - magic number 3
            Byte 26-29 - magic number 4
            */

            Bytes.Add(Convert.ToByte((_MagicNumber1 & 0xFF000000) >> 24));
            // Each magic number is split high byte first, mirroring the parser, so a round trip
            // keeps the value.
            Bytes.Add(Convert.ToByte((_MagicNumber1 & 0x00FF0000) >> 16));
            Bytes.Add(Convert.ToByte((_MagicNumber1 & 0x0000FF00) >> 8));
            Bytes.Add(Convert.ToByte((_MagicNumber1 & 0x000000FF)));

            Bytes.Add(Convert.ToByte((_MagicNumber2 & 0xFF000000) >> 24));
            Bytes.Add(Convert.ToByte((_MagicNumber2 & 0x00FF0000) >> 16));
            Bytes.Add(Convert.ToByte((_MagicNumber2 & 0x0000FF00) >> 8));
            Bytes.Add(Convert.ToByte((_MagicNumber2 & 0x000000FF)));

            Bytes.Add(Convert.ToByte((_MagicNumber3 & 0xFF000000) >> 24));
            Bytes.Add(Convert.ToByte((_MagicNumber3 & 0x00FF0000) >> 16));
            Bytes.Add(Convert.ToByte((_MagicNumber3 & 0x0000FF00) >> 8));
            Bytes.Add(Convert.ToByte((_MagicNumber3 & 0x000000FF)));

            Bytes.Add(Convert.ToByte((_MagicNumber4 & 0xFF000000) >> 24));
            Bytes.Add(Convert.ToByte((_MagicNumber4 & 0x00FF0000) >> 16));
            Bytes.Add(Convert.ToByte((_MagicNumber4 & 0x0000FF00) >> 8));
            Bytes.Add(Convert.ToByte((_MagicNumber4 & 0x000000FF)));

            Bytes.Add(_MAC[0]);
            Bytes.Add(_MAC[1]);
            Bytes.Add(_MAC[2]);
            Bytes.Add(_MAC[3]);
            Bytes.Add(_MAC[4]);
            Bytes.Add(_MAC[5]);

            Bytes.Add(_IP[0]);
            Bytes.Add(_IP[1]);
            Bytes.Add(_IP[2]);
            Bytes.Add(_IP[3]);

            Bytes.Add(_SubnetMask[0]);
            Bytes.Add(_SubnetMask[1]);
            Bytes.Add(_SubnetMask[2]);
            Bytes.Add(_SubnetMask[3]);

            Bytes.Add(_Gateway[0]);
            Bytes.Add(_Gateway[1]);
            Bytes.Add(_Gateway[2]);
            Bytes.Add(_Gateway[3]);

            Bytes.Add(_NetworkMode);
            Bytes.Add(_ArtNetBroadcastThreshold);

            // The parser steps through port blocks by ArtnetPortSettings.SizeInBytes, so this
            // ten-byte block must match that size for entries to decode back at the same offsets.
            for (int i = 0; i < _PortSettings.Length; i++)
            {
                Bytes.Add((Byte)_PortSettings[i].OperationMode);
                Bytes.Add(_PortSettings[i].MergeMode);
                Bytes.Add(Convert.ToByte(_PortSettings[i].DiscoveryPacketSpacing >> 8));
                Bytes.Add(Convert.ToByte(_PortSettings[i].DiscoveryPacketSpacing & 0xFF));
                Bytes.Add(Convert.ToByte(_PortSettings[i].DiscoveryPeriod >> 8));
                Bytes.Add(Convert.ToByte(_PortSettings[i].DiscoveryPeriod & 0xFF));
                Bytes.Add(Convert.ToByte(_PortSettings[i].UpdateRate >> 8));
                Bytes.Add(Convert.ToByte(_PortSettings[i].UpdateRate & 0xFF));
                Bytes.Add(Convert.ToByte(_PortSettings[i].DMXUniverse >> 8));
                Bytes.Add(Convert.ToByte(_PortSettings[i].DMXUniverse & 0xFF));
            }
            return Bytes;
        }
    }
}
