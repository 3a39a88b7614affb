/*
 * Models an Art-Net Address packet. The byte-array constructor decodes a received buffer at fixed
 * offsets, the property setters force the names and switch arrays to fixed widths, and GetBytes
 * writes the fields back out in the same order. Because names are cut or NUL-padded when assigned,
 * GetBytes can take exactly 18 and 64 characters. ShortName and LongName must therefore be set or
 * parsed before GetBytes is called, or its Substring calls throw.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ArtNet
{
    public class ArtNetPacketAddress : ArtNetPacket
    {
        /// <summary>
        /// Both switch arrays hold exactly four bytes. The initialisers, the setters and the parser
        /// only store four-byte arrays, and GetBytes throws InvalidOperationException for any other
        /// length.
        /// </summary>
        private byte[] _SwIn = new byte[4] {0, 0, 0, 0};
        private byte[] _SwOut = new byte[4] {0, 0, 0, 0};

        private UInt16 _ProtocolVersion;
        private Byte _SubSwitch;
        private Byte _Command;

        private Byte _SwVideo;

        private String _ShortName;
        private String _LongName;

        /// <summary>
        /// The ArtNet protocol version for the standard (computed: 14).<br />
        /// High byte is major revision number.<br />
        /// Low byte is minor revision number; this value should be incremented for every change to the protocol.
        /// </summary>
        public UInt16 ProtocolVersion { get { return this._ProtocolVersion; } }
        /// <summary>
        /// Only sent to 2.x.x.x. unit. Writes bits 14-8 of the NetSwitch into the 2.x.x.x. unit.
        /// </summary>
        public Byte SubSwitch { get { return this._SubSwitch; } set { this._SubSwitch = value; } }
        /// <summary>
        /// Compare with Command field of Art-Net Packet structure, Table 6.
        /// </summary>
        public Byte Command { get { return this._Command; } set { this._Command = value; } }
        /// <summary>
        /// Only sent to 2.x.x.x. unit. Writes bits 6-3 of the PortAdr into the 2.x.x.x unit.
        /// </summary>
        public byte[] SwIn 
        {
            get
            {
                return this._SwIn;
            }
            // Copies up to four bytes into a fresh array. A shorter value is zero-filled, so {5,
            // 6} becomes {5, 6, 0, 0}, extra bytes are dropped, and a null value throws. The
            // getter, by contrast, returns the stored array itself, so edits to it change the
            // packet.
            set
            {
                byte[] tempBytes = new byte[4];

                for (int i = 0; ((i < 4) && (i < value.Length)); i++)
                {
                    tempBytes[i] = value[i];
                }

                this._SwIn = tempBytes;
            }
        }
        /// <summary>
        /// Only sent to 2.x.x.x. unit. Writes bits 22-15 of the PortAdr into the 2.x.x.x unit.
        /// </summary>
        public byte[] SwOut 
        {
            get
            {
                return this._SwOut;
            }
            // Same four-byte copy and zero-fill as SwIn.
            set
            {
                byte[] tempBytes = new byte[4];

                for (int i = 0; ((i < 4) && (i < value.Length)); i++)
                {
                    tempBytes[i] = value[i];
                }

                this._SwOut = tempBytes;
            }
        }
        public Byte SwVideo { get { return this._SwVideo; } set { this._SwVideo = value; } }
        /// <summary>
        /// 18 ASCI characters.
        /// </summary>
        public string ShortName 
        {
            get
            {
                return this._ShortName;
            }
            // Forces exactly 18 characters: longer text is cut and shorter text is padded with NUL
            // characters, so "Dimmer" (6 characters) gains 12 NULs. A null value throws on
            // value.Length.
            set
            {
                if (value.Length > 18)
                {
                    this._ShortName = value.Substring(0, 18);
                }
                else
                {
                    if (value.Length < 18)
                    {
                        this._ShortName = value.PadRight(18, '\0');
                    }
                    else
                    {
                        this._ShortName = value;
                    }
                }
            }
        }
        /// <summary>
        /// 64 ASCI characters.
        /// </summary>
        public string LongName
        {
            get
            {
                return this._LongName;
            }
            // Same cut-or-pad rule as ShortName, with a width of 64.
            set
            {
                if (value.Length > 64)
                {
                    this._LongName = value.Substring(0, 64);
                }
                else
                {
                    if (value.Length < 64)
                    {
                        this._LongName = value.PadRight(64, '\0');
                    }
                    else
                    {
                        this._LongName = value;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves ShortName and LongName null, so both must be assigned before GetBytes.
        /// </summary>
        public ArtNetPacketAddress()
            : base(ArtNetPacketOpcode.Address)
        {
            this._ProtocolVersion = 14;
        }

        public ArtNetPacketAddress(Byte[] Bytes)
            : base(ArtNetPacketOpcode.Address)
        {
            // 107 bytes cover the last read, at index 106. A null or shorter buffer leaves every
            // field at its default. Bytes 12 and 13 are not read.
            if ((Bytes != null) && (Bytes.Length >= 107))
            {
                _ID = new byte[8];
                for (int i = 0; i < 8; i++) { _ID[i] = Bytes[i]; }
                _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
                _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
                // ASCII decoding gives one character per byte, so the names come back exactly 18
                // and 64 characters long, trailing NULs included, which is what the Substring
                // calls in GetBytes need.
                _ShortName = Encoding.ASCII.GetString(Bytes, 14, 18);
                _LongName = Encoding.ASCII.GetString(Bytes, 32, 64);

                _SwIn = new byte[4];
                _SwOut = new byte[4];
                // SwIn occupies offsets 96 to 99 and SwOut the next four, 100 to 103.
                for (Int32 i = 0; i < 4; i++)
                {
                    _SwIn[i] = Bytes[96 + i];
                    _SwOut[i] = Bytes[96 + i + 4];
                }
                this._SubSwitch = Bytes[104];
                this._SwVideo = Bytes[105];
                this._Command = Bytes[106];
            }
        }

        /// <summary>
        /// Writes the op-code low byte first and the protocol version high byte first (14 gives
        /// 0x00, 0x0E). Then come two zero bytes, the names at offsets 14 and 32, the switches from
        /// 96, and the trailing single bytes.
        /// </summary>
        public override List<Byte> GetBytes()
        {
            List<Byte> Bytes = new List<byte>();

            Bytes.AddRange(this._ID);
            Bytes.Add(Convert.ToByte((((UInt16)this._OpCode) & 0xFF)));
            Bytes.Add(Convert.ToByte((((UInt16)this._OpCode) >> 8)));
            Bytes.Add(Convert.ToByte((this._ProtocolVersion >> 8)));
            Bytes.Add(Convert.ToByte((this._ProtocolVersion & 0xFF)));
            Bytes.Add(0x00);
            Bytes.Add(0x00);

            // Encoding.ASCII writes any non-ASCII character as '?', so each name still takes
            // exactly one byte per character.
            Byte[] tempBytes = Encoding.ASCII.GetBytes(this._ShortName.Substring(0, 18));
            Bytes.AddRange(tempBytes);

            tempBytes = Encoding.ASCII.GetBytes(this._LongName.Substring(0, 64));
            Bytes.AddRange(tempBytes);

            if ((this._SwIn.Length != 4) || (this._SwOut.Length != 4))
            {
                throw new InvalidOperationException();
            }
            else
            {
                Bytes.AddRange(this._SwIn);
                Bytes.AddRange(this._SwOut);
            }

            Bytes.Add(this._SubSwitch);
            Bytes.Add(0x00);
            Bytes.Add(this._Command);

            return Bytes;
        }
    }
}
