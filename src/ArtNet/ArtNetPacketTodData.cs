/*
 * Holds an ArtNet table-of-devices data packet: header fields plus a list of RDM UIDs. The byte
 * constructor validates length twice, first for the 28-byte header and then for the UID count it
 * declares, and reads each UID from a six-byte slot; the list constructor builds a packet from
 * UIDs, and GetBytes writes the header and then every UID in list order.
 */
using RDM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ArtNet
{
    public class ArtNetPacketTodData : ArtNetPacket
    {
        private ushort _ProtocolVersion;
        private byte _RDMVersion;
        private byte _Port;
        private byte _CommandResponse;
        private byte _Address;
        private ushort _UIDTotal;
        private byte _BlockCount;
        private byte _UIDCount;
        private List<UID> _UIDs;

        public ushort ProtocolVersion => _ProtocolVersion;
        public byte RDMVersion => _RDMVersion;

        public byte Port => _Port;

        public byte CommandResponse => _CommandResponse;

        public byte Address => _Address;

        public ushort UIDTotal => _UIDTotal;

        public byte BlockCount => _BlockCount;

        public byte UIDCount => _UIDCount;

        public ReadOnlyCollection<UID> UIDs => _UIDs.AsReadOnly();

        public ArtNetPacketTodData(byte[] Bytes) : base(ArtNetPacketOpcode.TodData)
        {
            if (Bytes.Length < 28)
            {
                throw new ArtNetInvalidLengthException();
            }

            _UIDs = new List<UID>();
            _ID = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                _ID[i] = Bytes[i];
            }

            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));

            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            _RDMVersion = Bytes[12];
            _Port = Bytes[13];
            // 14-21 Spare
            _CommandResponse = Bytes[22];
            _Address = Bytes[23];
            _UIDTotal = Convert.ToUInt16((Bytes[24] << 8) + Bytes[25]);
            _BlockCount = Bytes[26];
            _UIDCount = Bytes[27];
            // 28-511 UID's

            if (Bytes.Length < 28 + (6 * _UIDCount))
            {
                // Reached when byte 27 declares more UIDs than the buffer holds: a count of 3
                // needs at least 28 + 18 = 46 bytes. Bytes after the declared UIDs are ignored.
                throw new ArtNetInvalidLengthException();
            }

            byte[] uidBytes = new byte[6];
            for (int i = 0; i < _UIDCount; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    // UID i occupies bytes 28 + 6i to 33 + 6i.
                    uidBytes[j] = Bytes[28 + (6 * i) + j];
                }

                _UIDs.Add(new UID(uidBytes));
            }
        }

        /// <summary>
        /// The list itself is kept, not copied, so GetBytes writes whatever it holds then, while
        /// UIDCount and UIDTotal are fixed from its count here; Convert.ToByte throws
        /// OverflowException above 255 UIDs.
        /// </summary>
        public ArtNetPacketTodData(List<UID> UIDs, byte Address) : base(ArtNetPacketOpcode.TodData)
        {
            _UIDs = UIDs;
            
            _ProtocolVersion = 14;
            _RDMVersion = 1;
            _Port = 0;
            _CommandResponse = 0;
            _Address = Address;
            _BlockCount = 0;
            _UIDCount = Convert.ToByte(UIDs.Count);
            _UIDTotal = Convert.ToByte(UIDs.Count);
        }

        public override List<byte> GetBytes()
        {
            List<byte> packet = new List<byte>();

            packet.AddRange(_ID);
            packet.Add(Convert.ToByte(((ushort)_OpCode & 0x00ff)));
            packet.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            packet.Add(Convert.ToByte(_ProtocolVersion >> 8));
            packet.Add(Convert.ToByte(_ProtocolVersion & 0x00ff));
            packet.Add(_RDMVersion);
            packet.Add(_Port);
            // Eight zero bytes at 14-21 keep CommandResponse at 22 and the UID count at 27,
            // matching the reader.
            for (int i = 0; i < 8; i++)
                packet.Add(0x00);
            packet.Add(_CommandResponse);
            packet.Add(_Address);
            // UIDTotal is written big-endian at 24-25, so 300 gives 0x01, 0x2C.
            packet.Add(Convert.ToByte(_UIDTotal >> 8));
            packet.Add(Convert.ToByte(_UIDTotal & 0x00ff));
            packet.Add(_BlockCount);
            packet.Add(_UIDCount);

            foreach(UID uid in _UIDs)
            {
                packet.AddRange(uid.Bytes);
            }

            return packet;
        }
    }
}
