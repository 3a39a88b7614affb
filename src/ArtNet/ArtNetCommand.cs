using System;
using System.Collections.Generic;
using System.Text;

namespace ArtNet
{
    /// <summary>
    /// Defines an ArtNet Command Packet.
    /// Command packet carrying a text string: OEM code at 12 and 13, length at 14 and 15, text from 16.
    /// </summary>
    public class ArtNetCommand : ArtNetPacket
    {
        private UInt16 _ProtocolVersion;
        private Byte _OemCodeHi;
        private Byte _OemCodeLo;
        private UInt16 _Length;
        private String _Data;

        /// <summary>
        /// The ArtNet protocol version for the standard (computed: 14).<br />
        /// High byte is major revision number.<br />
        /// Low byte is minor revision number; this value should be incremented for every change to the protocol.
        /// </summary>
        public UInt16 ProtocolVersion { get { return this._ProtocolVersion; } }
        /// <summary>
        /// The OemCode High byte.
        /// </summary>
        public Byte OemCodeHi { get { return this._OemCodeHi; } set { this._OemCodeHi = value; } }
        /// <summary>
        /// The OemCode Low byte.
        /// </summary>
        public Byte OemCodeLo { get { return this._OemCodeLo; } set { this._OemCodeLo = value; } }
        /// <summary>
        /// Length of byte array.
        /// </summary>
        public UInt16 Length { get { return this._Length; } set { this._Length = value; } }
        /// <summary>
        /// Byte array.<br />
        /// Space padded string encoded (efficiently) in ISO 8859-1.
        /// </summary>
        public String Data { get { return this._Data; } set { this._Data = value; } }

        /// <summary>
        /// Constructs a ArtNetCommand.
        /// </summary>
        /// <param name="OemCodeHi" >The OemCode High byte.</param>
        /// <param name="OemCodeLo" >The OemCode Low byte.</param>
        /// <param name="Data"      >A data string to send to ArtNet.</param>
        public ArtNetCommand(Byte OemCodeHi, Byte OemCodeLo, String Data) : base(ArtNetPacketOpcode.Command)
        {
            this._ProtocolVersion = 14;

            this._OemCodeHi = OemCodeHi;
            this._OemCodeLo = OemCodeLo;

            // Length counts the UTF-8 bytes that are sent.
            this._Length = (UInt16)Encoding.UTF8.GetByteCount(Data);
            this._Data = Data;
        }

        /// <summary>
        /// Constructs a ArtCommand from a received packet.
        /// </summary>
        /// <param name="Bytes">The received bytes.</param>
        public ArtNetCommand(Byte[] Bytes) : base(ArtNetPacketOpcode.Command)
        {
            // Buffers shorter than 16 bytes, or null, leave every field at its default value.
            if ((Bytes != null) && (Bytes.Length >= 16))
            {
                _ID = new byte[8];
                for (int i = 0; i < 8; i++) { _ID[i] = Bytes[i]; }
                _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16((Bytes[8] + (Bytes[9] << 8)));
                _ProtocolVersion = Convert.ToUInt16(((Bytes[10] << 8) + Bytes[11]));
                _OemCodeHi = Bytes[12];
                _OemCodeLo = Bytes[13];
                _Length = Convert.ToUInt16(((Bytes[14] << 8) + Bytes[15]));
                // Reads at most 512 bytes of text, including any padding or NULs on the end.
                _Data = Encoding.UTF8.GetString(Bytes, 16, Math.Min(512, Bytes.Length - 16));
            }
        }

        /// <summary>
        /// Constructs a ArtNetCommand.
        /// </summary>
        public ArtNetCommand() : base(ArtNetPacketOpcode.Command)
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
            Bytes.Add(this._OemCodeHi);
            Bytes.Add(this._OemCodeLo);
            // Text is sent only when it encodes to 1 to 511 bytes. The length written is then one
            // more than Length, to count the NUL added after the text, and otherwise 0.
            // Null Data throws.
            Byte[] pData = Encoding.UTF8.GetBytes(this._Data);
            Boolean sendText = (pData.Length > 0) && (pData.Length < 512);
            Int32 sentLength = sendText ? this._Length + 1 : 0;
            Bytes.Add(Convert.ToByte((sentLength >> 8)));
            Bytes.Add(Convert.ToByte((sentLength & 0xFF)));

            if (sendText)
            {
                Bytes.AddRange(pData);
                Bytes.Add(0x00);
            }

            return Bytes;
        }
    }
}
