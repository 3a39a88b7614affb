/*
 * Builds and parses ArtNet table-of-devices control packets: a protocol version, a command and an
 * address byte. GetBytes writes a 24-byte layout when the ID is 8 bytes, and the byte constructor
 * reads back the same offsets.
 */
using System;
using System.Collections.Generic;

namespace ArtNet
{
    public class ArtNetPacketTodControl : ArtNetPacket
    {
        private ushort _ProtocolVersion;
        /// <summary>
        /// No access modifier, so private like the other fields.
        /// </summary>
        ArtNetTodControlCommands _Command;
        private byte _Address;

        public ushort ProtocolVersion => _ProtocolVersion;
        public ArtNetTodControlCommands Command
        {
            get => _Command;
            set => _Command = value;
        }
        public byte Address
        {
            get => _Address;
            set => _Address = value;
        }

        /// <summary>
        /// The Universe argument is stored as Address, which GetBytes writes at byte 23.
        /// </summary>
        public ArtNetPacketTodControl(byte Universe, ArtNetTodControlCommands Command) : base(ArtNetPacketOpcode.TodControl)
        {
            _Address = Universe;
            _Command = Command;
            _ProtocolVersion = 14;
        }

        public ArtNetPacketTodControl(byte[] Bytes) : base(ArtNetPacketOpcode.TodControl)
        {
            // The header must be complete before the address can be read from byte 23.
            if (Bytes.Length < 24)
            {
                throw new ArtNetInvalidLengthException();
            }

            _ID = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                _ID[i] = Bytes[i];
            }

            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));

            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            // The command byte is cast without checking, so 1 reads as AtcFlush and values past
            // the enum are kept as bare numbers.
            _Command = (ArtNetTodControlCommands)Bytes[22];
            _Address = Bytes[23];
        }

        public override List<byte> GetBytes()
        {
            List<byte> packet = new List<byte>();

            packet.AddRange(_ID);
            packet.Add(Convert.ToByte(((ushort)_OpCode & 0x00ff)));
            packet.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            packet.Add(Convert.ToByte(_ProtocolVersion >> 8));
            packet.Add(Convert.ToByte(_ProtocolVersion & 0x00ff));
            // Ten zero bytes fill offsets 12-21 so the command lands at 22 and the address at 23,
            // where the byte constructor reads them.
            for(int i = 0; i < 10; i++)
                packet.Add(0x00);
            packet.Add(Convert.ToByte(_Command));
            packet.Add(_Address);

            return packet;
        }
    }
}
