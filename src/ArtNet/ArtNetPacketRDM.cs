/*
 * Models an Art-Net RDM packet that wraps an RDM.RDMPacket. The building constructor sets the RDM
 * version to 1 and the command to 0. The byte-array constructor decodes the header and wraps every
 * byte from offset 24 in an RDM.RDMResponse. GetBytes writes the header, nine zero bytes, the
 * command, the address and the wrapped packet's bytes.
 */
using System;
using System.Collections.Generic;

namespace ArtNet
{
    public class ArtNetPacketRDM : ArtNetPacket
    {
        private UInt16 _ProtocolVersion;
        private Byte _RDMVersion;
        private Byte _Address;
        private Byte _Command;
        private RDM.RDMPacket _Packet;

        public UInt16 ProtocolVersion { get { return this._ProtocolVersion; } }
        public Byte RDMVersion { get { return this._RDMVersion; } }
        public Byte Address { get { return this._Address; } }
        public Byte Command { get { return this._Command; } }
        public RDM.RDMPacket Packet { get { return this._Packet; } }

        public ArtNetPacketRDM(RDM.RDMPacket Packet, Byte Address)
            : base(ArtNetPacketOpcode.Rdm)
        {
            this._ProtocolVersion = 14;
            this._Packet = Packet;
            this._Address = Address;
            this._RDMVersion = 1;
            this._Command = 0;
        }

        public ArtNetPacketRDM(Byte[] Bytes)
            : base(ArtNetPacketOpcode.Rdm)
        {
            // 24 bytes cover the header up to Address at offset 23. A shorter or null buffer
            // leaves Packet null, and GetBytes would then throw.
            if ((Bytes != null) && (Bytes.Length >= 24))
            {
                _ID = new byte[8];
                for (Int32 i = 0; i < 8; i++) { _ID[i] = Bytes[i]; }
                _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
                _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
                _RDMVersion = Bytes[12];
                _Command = Bytes[22];
                _Address = Bytes[23];
                List<Byte> dataBytes = new List<Byte>();
                for (Int32 i = 24; i < Bytes.Length; i++)
                {
                    dataBytes.Add(Bytes[i]);
                }
                _Packet = new RDM.RDMResponse(dataBytes.ToArray());
            }
        }

        public override List<Byte> GetBytes()
        {
            List<Byte> Bytes = new List<byte>();

            Bytes.AddRange(this._ID);
            Bytes.Add(Convert.ToByte((((UInt16)this._OpCode) & 0xFF)));
            Bytes.Add(Convert.ToByte((((UInt16)this._OpCode) >> 8)));
            Bytes.Add(Convert.ToByte((this._ProtocolVersion >> 8)));
            Bytes.Add(Convert.ToByte((this._ProtocolVersion & 0xFF)));

            Bytes.Add(this._RDMVersion);

            // Nine zero bytes fill offsets 13 to 21, which the parser skips.
            for (Int32 i = 0; i < 9; i++)
            {
                Bytes.Add(0x00);
            }

            Bytes.Add(this._Command);
            Bytes.Add(this._Address);
            System.Collections.ObjectModel.ReadOnlyCollection<Byte> packetBytes = this.Packet.Bytes;
            // The loop starts at index 1, so the first byte of Packet.Bytes is not written.
            for (Int32 i = 1; i < packetBytes.Count; i++)
            {
                Bytes.Add(packetBytes[i]);
            }

            return Bytes;
        }
    }
}
