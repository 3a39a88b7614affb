/*
 * Builds an outgoing snapshot packet of 14 bytes. It contains the identifier, the opcode low byte
 * first, the protocol version high byte first, then one command byte and one ports byte. Nothing
 * here decodes a received snapshot.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System;


namespace ArtNet
{
    public class ArtNetPacketSnapshot : ArtNetPacket
    {
        UInt16 _ProtocolVersion;


        Byte _Command;
        /// <summary>
        /// Written as a single raw byte with no range check. It stays zero until set.
        /// </summary>
        Byte _Ports;

        public UInt16 ProtocolVersion { get { return _ProtocolVersion; } }
        public SnapshotCommand Command { get { return (SnapshotCommand)_Command; } set { _Command = (Byte)value; } }
        public Byte Ports { get { return _Ports; } set { _Ports = value; } }

        /// <summary>
        /// New snapshot packet
        /// </summary>
        public ArtNetPacketSnapshot() : base(ArtNetPacketOpcode.Snapshot)
        {
            _ProtocolVersion = 14;
        }


        /// <summary>
        /// The Command and Ports bytes go out last, at offsets 12 and 13, in that order.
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
            Bytes.Add(_Ports);
            return Bytes;
        }

    }
}
