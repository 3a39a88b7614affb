/*
 * Builds and parses ArtNet table-of-devices request packets, which carry a command byte and a list
 * of address bytes. Byte 23 holds the number of addresses and the addresses follow from byte 24,
 * in both the reader and GetBytes.
 */
using System;
using System.Collections.Generic;

namespace ArtNet
{
    public class ArtNetPacketTodRequest : ArtNetPacket
    {
        private ushort _ProtocolVersion;
        private byte _Command;
        private List<byte> _Address;

        public ushort ProtocolVersion => _ProtocolVersion;
        public byte Command { get => _Command;
            set => _Command = value; }
        public List<byte> Address { get => _Address;
            set => _Address = value; }
        /// <summary>
        /// Convert.ToByte throws OverflowException if the list holds more than 255 addresses.
        /// </summary>
        public byte ArraySize => Convert.ToByte(_Address.Count);

        public ArtNetPacketTodRequest(byte Universe) : base(ArtNetPacketOpcode.TodRequest)
        {
            _Address = new List<byte>();
            _Address.Add(Universe);
            _Command = 0x00;
            _ProtocolVersion = 14;
        }

        public ArtNetPacketTodRequest(byte[] Bytes) : base(ArtNetPacketOpcode.TodRequest)
        {
            // The || short-circuits, so byte 23 is only read once the buffer is known to reach it;
            // a count of 2 then requires at least 26 bytes.
            if (Bytes.Length < 24 || Bytes.Length < 24 + Bytes[23])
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
            _Command = Bytes[22];
            _Address = new List<byte>();
            for (byte i = 0; i < Bytes[23]; i++)
            {
                _Address.Add(Bytes[i + 24]);
            }
        }

        public override List<byte> GetBytes()
        {
            List<byte> packet = new List<byte>();

            packet.AddRange(_ID);
            packet.Add(Convert.ToByte(((ushort)_OpCode & 0x00ff)));
            packet.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            packet.Add(Convert.ToByte(_ProtocolVersion >> 8));
            packet.Add(Convert.ToByte(_ProtocolVersion & 0x00ff));
            // Ten zero bytes fill 12-21 so the command sits at 22, where the reader looks for it.
            for (int i = 0; i < 10; i++)
                packet.Add(0x00);
            packet.Add(_Command);
            packet.Add(Convert.ToByte(_Address.Count));
            packet.AddRange(_Address);

            return packet;
        }
    }
}
