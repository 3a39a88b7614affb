using System;
using System.Collections.Generic;
using System.Text;

namespace ArtNet
{
    /// <summary>
    /// Defines an ArtNet Trigger Packet.
    /// </summary>
    public class ArtNetTrigger : ArtNetPacket
    {
        /// <summary>
        /// Trigger packet. Its data area is padded with zeros to 512 bytes.
        /// </summary>
        private UInt16 _ProtocolVersion;
        private UInt16 _PayloadLength;
        private Byte _OemCodeHi;
        private Byte _OemCodeLo;
        private Byte _Key;
        private Byte _SubKey;
        private String _Data;

        /// <summary>
        /// The ArtNet protocol version for the standard (computed: 14).<br />
        /// High byte is major revision number.<br />
        /// Low byte is minor revision number; this value should be incremented for every change to the protocol.
        /// </summary>
        public UInt16 ProtocolVersion { get { return this._ProtocolVersion; } }
        /// <summary>
        /// The PayloadLength.
        /// </summary>
        public UInt16 PayloadLength { get { return this._PayloadLength; } set { this._PayloadLength = value; } }
        /// <summary>
        /// The OemCode High byte.
        /// </summary>
        public Byte OemCodeHi { get { return this._OemCodeHi; } set { this._OemCodeHi = value; } }
        /// <summary>
        /// The OemCode Low byte.
        /// </summary>
        public Byte OemCodeLo { get { return this._OemCodeLo; } set { this._OemCodeLo = value; } }
        /// <summary>
        /// Trigger Key.
        /// </summary>
        public Byte Key { get { return this._Key; } set { this._Key = value; } }
        /// <summary>
        /// Trigger SubKey.
        /// </summary>
        public Byte SubKey { get { return this._SubKey; } set { this._SubKey = value; } }
        /// <summary>
        /// Byte array.<br />
        /// Space padded string encoded (efficiently) in ISO 8859-1.
        /// </summary>
        public String Data { get { return this._Data; } set { this._Data = value; } }

        /// <summary>
        /// Constructs a ArtNetTrigger.
        /// </summary>
        /// <param name="OemCodeHi">The OemCode High byte.</param>
        /// <param name="OemCodeLo">The OemCode Low byte.</param>
        /// <param name="Key"       >Trigger Key.</param>
        /// <param name="SubKey"    >Trigger SubKey.</param>
        /// <param name="Data"      >A data string to send to ArtNet.</param>
        public ArtNetTrigger(Byte OemCodeHi, Byte OemCodeLo, Byte Key, Byte SubKey, String Data) : base(ArtNetPacketOpcode.Trigger)
        {
            this._ProtocolVersion = 14;

            this._OemCodeHi = OemCodeHi;
            this._OemCodeLo = OemCodeLo;

            _Key = Key;
            _SubKey = SubKey;
            _Data = Data;
        }

        public ArtNetTrigger(Byte[] Bytes) : base(ArtNetPacketOpcode.Trigger)
        {
            // Needs at least 18 bytes, which covers the header through SubKey; shorter or null
            // buffers leave all fields at their defaults.
            if ((Bytes != null) && (Bytes.Length >= 18))
            {
                _ID = new byte[8];
                for (int i = 0; i < 8; i++) { _ID[i] = Bytes[i]; }
                _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16((Bytes[8] + (Bytes[9] << 8)));
                _ProtocolVersion = Convert.ToUInt16(((Bytes[10] << 8) + Bytes[11]));
                // Offsets 12 and 13 are skipped when parsing; GetBytes writes zeros there.
                _OemCodeHi = Bytes[14];
                _OemCodeLo = Bytes[15];
                _Key = Bytes[16];
                _SubKey = Bytes[17];
                _Data = Encoding.UTF8.GetString(Bytes, 18, Math.Min(512, Bytes.Length - 18));
            }
        }

        /// <summary>
        /// Constructs a ArtNetTrigger.
        /// </summary>
        public ArtNetTrigger() : base(ArtNetPacketOpcode.Trigger)
        {
            this._ProtocolVersion = 14;
        }

        public override List<Byte> GetBytes()
        {
            List<Byte> Bytes = new List<byte>();

            Bytes.AddRange(this._ID);
            Bytes.Add(Convert.ToByte((((UInt16)this._OpCode) & 0xFF)));
            Bytes.Add(Convert.ToByte((((UInt16)this._OpCode) >> 8)));
            Bytes.Add(Convert.ToByte((this._ProtocolVersion >> 8)));
            Bytes.Add(Convert.ToByte((this._ProtocolVersion & 0xFF)));
            Bytes.Add((Byte)0x00);
            Bytes.Add((Byte)0x00);
            Bytes.Add(this._OemCodeHi);
            Bytes.Add(this._OemCodeLo);

            Bytes.Add(this._Key);
            Bytes.Add(this._SubKey);

            // Empty or unset Data gives a full 512-byte zero block.
            if (String.IsNullOrEmpty(this._Data))
            {
                for (Int32 i = 0; i < 512; i++)
                {
                    Bytes.Add(0x00);
                }
            }
            else
            {
                Byte[] pData = Encoding.UTF8.GetBytes(this._Data);
                // The encoded text fills at most 512 bytes and is padded with zeros to 512.
                Bytes.AddRange(new ArraySegment<Byte>(pData, 0, Math.Min(512, pData.Length)));

                for (Int32 i = 0; i < (512 - pData.Length); i++)
                {
                    Bytes.Add(0x00);
                }
            }

            return Bytes;
        }
    }
}
