using System;
using System.Collections.Generic;

namespace ArtNet
{
    /// <summary>
    /// ArtPoll: the 10-byte header, the protocol version, the TalkToMe flags and the lowest
    /// diagnostics priority wanted, 14 bytes in all.
    /// </summary>
    public class ArtNetPacketPoll : ArtNetPacket
    {
        private UInt16 _ProtocolVersion;
        private Byte _TalkToMe;
        private Byte _Priority;

        public ArtNetPacketPoll(Byte TalkToMe, Byte Priority) : base(ArtNetPacketOpcode.Poll)
        {
            _ProtocolVersion = 14;
            _TalkToMe = TalkToMe;
            _Priority = Priority;
        }

        public override List<Byte> GetBytes()
        {
            List<Byte> Bytes = new List<byte>();

            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte((((UInt16)_OpCode) & 0xFF)));
            Bytes.Add(Convert.ToByte((((UInt16)_OpCode) >> 8)));
            Bytes.Add(Convert.ToByte(_ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion & 0xFF));
            Bytes.Add(_TalkToMe);
            Bytes.Add(_Priority);
            return Bytes;
        }
    }
}
