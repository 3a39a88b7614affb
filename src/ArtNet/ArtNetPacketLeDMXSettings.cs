/*
 * Holds a LeDMX settings packet and converts it to and from bytes. One constructor builds an empty
 * packet for sending, the other reads each field from fixed offsets in a received buffer, and
 * GetBytes writes the same fields back in the same order, giving a 286-byte packet when the ID is
 * 8 bytes. Network settings, sixteen-entry per-output tables and spare bytes are kept as raw bytes
 * or ushorts with thin properties over them, and every multi-byte value other than the opcode is
 * big-endian.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace ArtNet
{
    public class ArtNetPacketLeDMXSettings : ArtNetPacket
    {
        /// <summary>
        /// These array sizes are the layout's sizes; the setters and the byte constructor keep
        /// these lengths so GetBytes can index them directly.
        /// </summary>
        private byte[] _MAC = new byte[6];
        private byte[] _IP = new byte[4];
        private byte[] _SubnetMask = new byte[4];
        private byte[] _Gateway = new byte[4];

        private ushort _ProtocolVersion;
        private byte _Command;
        private uint _MagicNumber1;
        private uint _MagicNumber2;
        private uint _MagicNumber3;
        private uint _MagicNumber4;
        private byte _SyncMode;
        private byte _OutputRate;
        private byte _MappingMode;
        private byte _MasterLevel;
        private byte _AlternateMappingPriority;
        private byte _AlternateMappingMasterLevel;
        private byte _Spare4;
        private byte _Spare5;
        private byte _Spare6;
        private byte _Spare7;
        private byte _Spare8;
        private byte _Spare9;
        private byte _Spare10;
        private byte _Spare11;
        /// <summary>
        /// Each per-output table has sixteen entries, and GetBytes writes them table by table, not
        /// output by output: all sixteen Universe values, then all sixteen OutputType bytes, and so
        /// on.
        /// </summary>
        private ushort[] _Universe = new ushort[16];
        private byte[] _OutputType = new byte[16];
        private ushort[] _LengthPixels = new ushort[16];
        private byte[] _GroupSize = new byte[16];
        private byte[] _ColourOrder = new byte[16];
        private ushort[] _StartUniverse = new ushort[16];
        private ushort[] _StartChannel = new ushort[16];
        private byte[] _Reverse = new byte[16];
        private byte[] _ZigZag = new byte[16];
        private byte[] _NullPixels = new byte[16];

        /// <summary>
        /// Both return a new four-element array on every read, so writing into one does not change
        /// what later reads return.
        /// </summary>
        public static uint[] MagicNumbers => new uint[] {0x12345678, 0x87654321, 0, 0};
        public static uint[] MagicNumbersMAX => new uint[] {0x4DF0404A, 0x4742400F, 0, 0};

        public ushort ProtocolVersion => _ProtocolVersion;
        /// <summary>
        /// Stored as the raw byte from the packet; a byte with no SettingsCommand member still
        /// casts and reads back as its number.
        /// </summary>
        public SettingsCommand Command
        {
            get => (SettingsCommand) _Command;
            set => _Command = (byte) value;
        }

        public uint MagicNumber1 { get => _MagicNumber1;
            set => _MagicNumber1 = value; }

        public uint MagicNumber2 { get => _MagicNumber2;
            set => _MagicNumber2 = value; }

        public uint MagicNumber3 { get => _MagicNumber3;
            set => _MagicNumber3 = value; }

        public uint MagicNumber4 { get => _MagicNumber4;
            set => _MagicNumber4 = value; }

        /// <summary>
        /// The getter hands out the stored array itself, so element writes change the packet. The
        /// setter copies at most six bytes into a fresh array and leaves the rest zero: a four-byte
        /// value gives a MAC ending in two zero bytes, and bytes past the sixth are dropped.
        /// </summary>
        public byte[] MAC
        {
            get => _MAC;
            set
            {
                byte[] NewMAC = new byte[6];
                for (int i = 0; i < 6 && i < value.Length; i++)
                {
                    NewMAC[i] = value[i];
                }

                _MAC = NewMAC;
            }
        }

        /// <summary>
        /// Non-IPv4 addresses are ignored and the old value kept; the getter builds a new IPAddress
        /// from the four stored bytes on each read.
        /// </summary>
        public IPAddress IP
        {
            get => new IPAddress(_IP);
            set
            {
                if (value.AddressFamily == AddressFamily.InterNetwork)
                {
                    _IP = value.GetAddressBytes();
                }
            }
        }

        /// <summary>
        /// Same rule as IP: only an IPv4 mask replaces the stored bytes.
        /// </summary>
        public IPAddress SubnetMask
        {
            get => new IPAddress(_SubnetMask);
            set
            {
                if (value.AddressFamily == AddressFamily.InterNetwork)
                {
                    _SubnetMask = value.GetAddressBytes();
                }
            }
        }

        public IPAddress Gateway
        {
            get => new IPAddress(_Gateway);
            set
            {
                if (value.AddressFamily == AddressFamily.InterNetwork)
                {
                    _Gateway = value.GetAddressBytes();
                }
            }
        }

        /// <summary>
        /// Kept as a raw byte, not the SyncMode enum, so any value 0-255 is stored and sent
        /// unchanged.
        /// </summary>
        public byte SyncMode { get => _SyncMode;
            set => _SyncMode = value; }

        public byte OutputRate { get => _OutputRate;
            set => _OutputRate = value; }

        /// <summary>
        /// Raw byte as well; the MappingMode enum values are not enforced here.
        /// </summary>
        public byte MappingMode { get => _MappingMode;
            set => _MappingMode = value; }

        public byte MasterLevel { get => _MasterLevel;
            set => _MasterLevel = value; }

        public byte AlternateMappingPriority { get => _AlternateMappingPriority;
            set => _AlternateMappingPriority = value; }

        public byte AlternateMappingMasterLevel { get => _AlternateMappingMasterLevel;
            set => _AlternateMappingMasterLevel = value; }

        /// <summary>
        /// Spare4 to Spare11 fill bytes 54 to 61 and are read and written like any other field, so
        /// their values survive a round trip.
        /// </summary>
        public byte Spare4 { get => _Spare4;
            set => _Spare4 = value; }

        public byte Spare5 { get => _Spare5;
            set => _Spare5 = value; }

        public byte Spare6 { get => _Spare6;
            set => _Spare6 = value; }

        public byte Spare7 { get => _Spare7;
            set => _Spare7 = value; }

        public byte Spare8 { get => _Spare8;
            set => _Spare8 = value; }

        public byte Spare9 { get => _Spare9;
            set => _Spare9 = value; }

        public byte Spare10 { get => _Spare10;
            set => _Spare10 = value; }

        public byte Spare11 { get => _Spare11;
            set => _Spare11 = value; }

        /// <summary>
        /// As with every per-output table, the setter copies into a new sixteen-entry array: three
        /// values fill outputs 0-2 and the other thirteen become zero; extra values are dropped.
        /// The getter returns the live array.
        /// </summary>
        public ushort[] Universe
        {
            get => _Universe;
            set
            {
                ushort[] NewUniverse = new ushort[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewUniverse[i] = value[i];
                }

                _Universe = NewUniverse;
            }
        }

        public byte[] OutputType
        {
            get => _OutputType;
            set
            {
                byte[] NewOutputType = new byte[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewOutputType[i] = value[i];
                }

                _OutputType = NewOutputType;
            }
        }

        /// <summary>
        /// Each value is sent as two big-endian bytes, so a length of 300 (0x012C) is written as
        /// 0x01, 0x2C.
        /// </summary>
        public ushort[] LengthPixels
        {
            get => _LengthPixels;
            set
            {
                ushort[] NewLengthPixels = new ushort[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewLengthPixels[i] = value[i];
                }

                _LengthPixels = NewLengthPixels;
            }
        }

        public byte[] GroupSize
        {
            get => _GroupSize;
            set
            {
                byte[] NewGroupSize = new byte[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewGroupSize[i] = value[i];
                }

                _GroupSize = NewGroupSize;
            }
        }

        public byte[] ColourOrder
        {
            get => _ColourOrder;
            set
            {
                byte[] NewColourOrder = new byte[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewColourOrder[i] = value[i];
                }

                _ColourOrder = NewColourOrder;
            }
        }

        public ushort[] StartUniverse
        {
            get => _StartUniverse;
            set
            {
                ushort[] NewStartUniverse = new ushort[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewStartUniverse[i] = value[i];
                }

                _StartUniverse = NewStartUniverse;
            }
        }

        /// <summary>
        /// Stored whole as a ushort; the byte constructor and GetBytes both use two big-endian
        /// bytes per entry, at 206 + 2i.
        /// </summary>
        public ushort[] StartChannel
        {
            get => _StartChannel;
            set
            {
                ushort[] NewStartChannel = new ushort[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewStartChannel[i] = value[i];
                }

                _StartChannel = NewStartChannel;
            }
        }

        public byte[] Reverse
        {
            get => _Reverse;
            set
            {
                byte[] NewReverse = new byte[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewReverse[i] = value[i];
                }

                _Reverse = NewReverse;
            }
        }

        public byte[] ZigZag
        {
            get => _ZigZag;
            set
            {
                byte[] NewZigZag = new byte[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewZigZag[i] = value[i];
                }

                _ZigZag = NewZigZag;
            }
        }

        public byte[] NullPixels
        {
            get => _NullPixels;
            set
            {
                byte[] NewNullPixels = new byte[16];
                for (int i = 0; i < 16 && i < value.Length; i++)
                {
                    NewNullPixels[i] = value[i];
                }

                _NullPixels = NewNullPixels;
            }
        }

        /// <summary>
        /// Sets only the opcode and protocol version 14; every other field stays zero until set,
        /// including the magic numbers.
        /// </summary>
        public ArtNetPacketLeDMXSettings() : base(ArtNetPacketOpcode.LeDMXSettings)
        {
            _ProtocolVersion = 14;
        }

        /// <summary>
        /// Precondition: Bytes holds at least 286 bytes, since offsets are read with no length
        /// check and a shorter buffer throws IndexOutOfRangeException at the first missing offset.
        /// The base gets Settings, but the opcode is then overwritten with the one in the buffer.
        /// </summary>
        public ArtNetPacketLeDMXSettings(byte[] Bytes) : base(ArtNetPacketOpcode.Settings)
        {
            _ID = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                _ID[i] = Bytes[i];
            }

            // The opcode is little-endian: bytes 0xF0, 0xFA give 0xFAF0, LeDMXSettings.
            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));

            // The protocol version is big-endian, the reverse of the opcode: bytes 0x00, 0x0E give
            // 14. Byte 13 is skipped; GetBytes writes it as zero.
            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            _Command = Bytes[12];
            // Each magic number is four big-endian bytes. When the first byte is 0x80 or more the
            // int sum is negative, and the unchecked cast to UInt32 keeps the bit pattern, so
            // 0x87, 0x65, 0x43, 0x21 read back as 0x87654321.
            _MagicNumber1 = (UInt32)((Bytes[14] << 24) + (Bytes[15] << 16) + (Bytes[16] << 8) + Bytes[17]);
            _MagicNumber2 = (UInt32)((Bytes[18] << 24) + (Bytes[19] << 16) + (Bytes[20] << 8) + Bytes[21]);
            _MagicNumber3 = (UInt32)((Bytes[22] << 24) + (Bytes[23] << 16) + (Bytes[24] << 8) + Bytes[25]);
            _MagicNumber4 = (UInt32)((Bytes[26] << 24) + (Bytes[27] << 16) + (Bytes[28] << 8) + Bytes[29]);
            // MAC at 30-35, IP at 36-39, subnet mask at 40-43 and gateway at 44-47, copied into
            // the arrays created by the field initialisers.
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

            // Bytes 48 to 61 are single-byte settings read one for one, ending with the spares.
            _SyncMode = Bytes[48];
            _OutputRate = Bytes[49];
            _MappingMode = Bytes[50];
            _MasterLevel = Bytes[51];
            _AlternateMappingPriority = Bytes[52];
            _AlternateMappingMasterLevel = Bytes[53];
            _Spare4 = Bytes[54];
            _Spare5 = Bytes[55];
            _Spare6 = Bytes[56];
            _Spare7 = Bytes[57];
            _Spare8 = Bytes[58];
            _Spare9 = Bytes[59];
            _Spare10 = Bytes[60];
            _Spare11 = Bytes[61];

            // Universe i sits at 62 + 2i with its high byte first; output 15 is at 92-93, right
            // before OutputType at 94.
            for (int i = 0; i < 16; i++)
            {
                _Universe[i] = Convert.ToUInt16((Bytes[62 + i * 2] << 8) + Bytes[63 + i * 2]);
            }

            for (int i = 0; i < 16; i++)
            {
                _OutputType[i] = Bytes[94 + i];
            }

            // Each table starts where the previous one ends: 16 bytes for byte tables and 32 for
            // ushort tables, so LengthPixels covers 110-141 and GroupSize starts at 142.
            for (int i = 0; i < 16; i++)
            {
                _LengthPixels[i] = Convert.ToUInt16((Bytes[110 + i * 2] << 8) + Bytes[111 + i * 2]);
            }

            for (int i = 0; i < 16; i++)
            {
                _GroupSize[i] = Bytes[142 + i];
            }

            for (int i = 0; i < 16; i++)
            {
                _ColourOrder[i] = Bytes[158 + i];
            }

            for (int i = 0; i < 16; i++)
            {
                _StartUniverse[i] = Convert.ToUInt16((Bytes[174 + i * 2] << 8) + Bytes[175 + i * 2]);
            }

            for (int i = 0; i < 16; i++)
            {
                _StartChannel[i] = Convert.ToUInt16((Bytes[206 + i * 2] << 8) + Bytes[207 + i * 2]);
            }

            for (int i = 0; i < 16; i++)
            {
                _Reverse[i] = Bytes[238 + i];
            }

            for (int i = 0; i < 16; i++)
            {
                _ZigZag[i] = Bytes[254 + i];
            }

            // NullPixels ends at 285, the last byte read.
            for (int i = 0; i < 16; i++)
            {
                _NullPixels[i] = Bytes[270 + i];
            }
        }


        /// <summary>
        /// Writes fields in the order the byte constructor reads them, so bytes produced here parse
        /// back into the same values.
        /// </summary>
        public override List<byte> GetBytes()
        {
            List<byte> packet = new List<byte>();

            packet.AddRange(_ID);

            // Opcode low byte first; 0xFAF0 gives 0xF0 then 0xFA.
            packet.Add(Convert.ToByte(((ushort) _OpCode & 0x00ff)));
            packet.Add(Convert.ToByte(((ushort) _OpCode) >> 8));
            packet.Add(Convert.ToByte(_ProtocolVersion >> 8));
            packet.Add(Convert.ToByte(_ProtocolVersion & 0x00ff));
            packet.Add(_Command);
            // Byte 13 is always zero.
            packet.Add(0x00);
            // Magic numbers go out high byte first, matching the reader: 0x12345678 gives 0x12,
            // 0x34, 0x56, 0x78.
            packet.Add(Convert.ToByte(_MagicNumber1 >> 24));
            packet.Add(Convert.ToByte((_MagicNumber1 & 0x00ff0000) >> 16));
            packet.Add(Convert.ToByte((_MagicNumber1 & 0x0000ff00) >> 8));
            packet.Add(Convert.ToByte((_MagicNumber1 & 0x000000ff)));
            packet.Add(Convert.ToByte(_MagicNumber2 >> 24));
            packet.Add(Convert.ToByte((_MagicNumber2 & 0x00ff0000) >> 16));
            packet.Add(Convert.ToByte((_MagicNumber2 & 0x0000ff00) >> 8));
            packet.Add(Convert.ToByte((_MagicNumber2 & 0x000000ff)));
            packet.Add(Convert.ToByte(_MagicNumber3 >> 24));
            packet.Add(Convert.ToByte((_MagicNumber3 & 0x00ff0000) >> 16));
            packet.Add(Convert.ToByte((_MagicNumber3 & 0x0000ff00) >> 8));
            packet.Add(Convert.ToByte((_MagicNumber3 & 0x000000ff)));
            packet.Add(Convert.ToByte(_MagicNumber4 >> 24));
            packet.Add(Convert.ToByte((_MagicNumber4 & 0x00ff0000) >> 16));
            packet.Add(Convert.ToByte((_MagicNumber4 & 0x0000ff00) >> 8));
            packet.Add(Convert.ToByte((_MagicNumber4 & 0x000000ff)));
            // Written element by element, so each array must keep its full six or four bytes,
            // which the setters ensure by padding the MAC and accepting only IPv4 addresses.
            packet.Add(_MAC[0]);
            packet.Add(_MAC[1]);
            packet.Add(_MAC[2]);
            packet.Add(_MAC[3]);
            packet.Add(_MAC[4]);
            packet.Add(_MAC[5]);
            packet.Add(_IP[0]);
            packet.Add(_IP[1]);
            packet.Add(_IP[2]);
            packet.Add(_IP[3]);
            packet.Add(_SubnetMask[0]);
            packet.Add(_SubnetMask[1]);
            packet.Add(_SubnetMask[2]);
            packet.Add(_SubnetMask[3]);
            packet.Add(_Gateway[0]);
            packet.Add(_Gateway[1]);
            packet.Add(_Gateway[2]);
            packet.Add(_Gateway[3]);
            packet.Add(_SyncMode);
            packet.Add(_OutputRate);
            packet.Add(_MappingMode);
            packet.Add(_MasterLevel);
            packet.Add(_AlternateMappingPriority);
            packet.Add(_AlternateMappingMasterLevel);
            packet.Add(_Spare4);
            packet.Add(_Spare5);
            packet.Add(_Spare6);
            packet.Add(_Spare7);
            packet.Add(_Spare8);
            packet.Add(_Spare9);
            packet.Add(_Spare10);
            packet.Add(_Spare11);

            // Sixteen-bit tables are split high byte first; Convert.ToByte cannot overflow here
            // because the shift and the 0x00ff mask each leave at most eight bits.
            for (int i = 0; i < 16; i++)
            {
                packet.Add(Convert.ToByte(_Universe[i] >> 8));
                packet.Add(Convert.ToByte(_Universe[i] & 0x00ff));
            }

            for (int i = 0; i < 16; i++)
            {
                packet.Add(_OutputType[i]);
            }

            for (int i = 0; i < 16; i++)
            {
                packet.Add(Convert.ToByte(_LengthPixels[i] >> 8));
                packet.Add(Convert.ToByte(_LengthPixels[i] & 0x00ff));
            }

            for (int i = 0; i < 16; i++)
            {
                packet.Add(_GroupSize[i]);
            }

            for (int i = 0; i < 16; i++)
            {
                packet.Add(_ColourOrder[i]);
            }

            for (int i = 0; i < 16; i++)
            {
                packet.Add(Convert.ToByte(_StartUniverse[i] >> 8));
                packet.Add(Convert.ToByte(_StartUniverse[i] & 0x00ff));
            }

            for (int i = 0; i < 16; i++)
            {
                packet.Add(Convert.ToByte(_StartChannel[i] >> 8));
                packet.Add(Convert.ToByte(_StartChannel[i] & 0x00ff));
            }

            for (int i = 0; i < 16; i++)
            {
                packet.Add(_Reverse[i]);
            }

            for (int i = 0; i < 16; i++)
            {
                packet.Add(_ZigZag[i]);
            }

            for (int i = 0; i < 16; i++)
            {
                packet.Add(_NullPixels[i]);
            }
            
            // Returns a new list each call, so the caller may change it freely.
            return packet;
        }
    }
}
