/*
 * Models an Art-Net DMX output packet. The two building constructors stamp each new packet with
 * the next value of a counter shared by every instance. The byte-array constructor decodes a
 * received buffer without touching that counter. GetBytes writes the header and then the channel
 * data, taking the length from the data list.
 */
using System;
using System.Collections.Generic;


namespace ArtNet
{
    public class ArtNetPacketDMX : ArtNetPacket
    {
        /// <summary>
        /// Shared sequence counter. It starts at 1 and cycles through 1 to 255, never returning to
        /// 0; a packet built while it is 255 gets 255 and resets it to 1.
        /// </summary>
        private static Byte sSequence = 0x01;

        private UInt16 _ProtocolVersion;
        private Byte _Sequence;
        private Byte _Physical;
        private UInt16 _Universe;
        private List<Byte> _Data;

        public UInt16 ProtocolVersion { get { return this._ProtocolVersion; } }
        public Byte Sequence { get { return this._Sequence; } }
        public Byte Physical { get { return this._Physical; } set { this._Physical = value; } }
        public UInt16 Universe { get { return this._Universe; } set { this._Universe = value; } }
        /// <summary>
        /// Derived from the data list, not stored. Convert.ToUInt16 throws OverflowException past
        /// 65535 items, and a null Data throws.
        /// </summary>
        public UInt16 Length { get { return Convert.ToUInt16(this._Data.Count); } }
        public List<Byte> Data { get { return this._Data; } set { this._Data = value; } }

        public ArtNetPacketDMX(Byte Physical, UInt16 Universe, List<Byte> Data)
            : base(ArtNetPacketOpcode.Output)
        {
            this._ProtocolVersion = 14;
            this._Sequence = ArtNetPacketDMX.sSequence;

            if (ArtNetPacketDMX.sSequence < 255)
            {
                ArtNetPacketDMX.sSequence++;
            }
            else
            {
                ArtNetPacketDMX.sSequence = 1;
            }

            this._Physical = Physical;
            this._Universe = Universe;
            // Keeps the caller's list itself, so later changes to that list show up in GetBytes.
            this._Data = Data;
        }

        public ArtNetPacketDMX(Byte Physical, UInt16 Universe)
            : base(ArtNetPacketOpcode.Output)
        {
            this._ProtocolVersion = 14;
            // Counts 1 to 255 and then wraps back to 1, as the other constructor does.
            this._Sequence = ArtNetPacketDMX.sSequence;
            ArtNetPacketDMX.sSequence = (Byte)(ArtNetPacketDMX.sSequence < 255 ? ArtNetPacketDMX.sSequence + 1 : 1);
            this._Physical = Physical;
            this._Universe = Universe;
            this._Data = new List<byte>();
        }

        public ArtNetPacketDMX(Byte[] Bytes)
            : base(ArtNetPacketOpcode.Output)
        {
            this._Data = new List<Byte>();
            // 18 bytes cover the header. A null or shorter buffer gives an empty data list, with
            // the other fields at their defaults.
            if ((Bytes != null) && (Bytes.Length >= 18))
            {
                _ID = new byte[8];
                for (Int32 i = 0; i < 8; i++) { this._ID[i] = Bytes[i]; }
                this._OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
                this._ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
                this._Sequence = Bytes[12];
                this._Physical = Bytes[13];
                // Universe is read low byte first, from offsets 14 and 15.
                this._Universe = Convert.ToUInt16((Bytes[15] << 8) + Bytes[14]);
                // The length sent at offsets 16 and 17 is not read; every byte from 18 to the end
                // of the buffer becomes data.
                for (Int32 i = 18; i < Bytes.Length; i++)
                {
                    this._Data.Add(Bytes[i]);
                }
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
            Bytes.Add(this._Sequence);
            Bytes.Add(this._Physical);
            Bytes.Add(Convert.ToByte((this._Universe & 0xFF)));
            Bytes.Add(Convert.ToByte((this._Universe >> 8)));
            // Length goes out high byte first, so 512 channels gives 0x02 then 0x00. Universe,
            // just above, goes out low byte first.
            Bytes.Add(Convert.ToByte((this.Length >> 8)));
            Bytes.Add(Convert.ToByte((this.Length & 0xFF)));
            Bytes.AddRange(this._Data);

            return Bytes;
        }
    }
}
