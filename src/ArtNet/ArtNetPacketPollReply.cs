/*
 * Models an Art-Net PollReply. The byte-array constructor walks the buffer with a running
 * position, reading each field in wire order. The property setters force text to fixed widths (2,
 * 18, 64 and 64 characters) and arrays to fixed lengths (4 or 6 bytes). GetBytes writes the same
 * fields back in the same order, so a parsed reply is reproduced apart from the spare and filler
 * bytes, which go out as zeros. A default-constructed instance needs IP and all four strings
 * assigned first, because GetBytes dereferences them.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Net;

namespace ArtNet
{
    public class ArtNetPacketPollReply : ArtNetPacket
    {
        /// <summary>
        /// Each port array holds one byte for each of four ports. The initialisers, the setters and
        /// the parser only store four-byte arrays, and GetBytes rejects any other length.
        /// </summary>
        private byte[] _PortTypes = new byte[4] {0, 0, 0, 0};
        private byte[] _GoodInput = new byte[4] {0, 0, 0, 0};
        private byte[] _GoodOutput = new byte[4] {0, 0, 0, 0};
        private byte[] _SwIn = new byte[4] {0, 0, 0, 0};
        private byte[] _SwOut = new byte[4] {0, 0, 0, 0};

        private System.Net.IPAddress _IP;
        private ushort _Port;
        private ushort _FirmwareVersion;
        private ushort _SubSwitch;
        private ushort _Oem;
        private byte _UBEAVersion;
        private byte _Status;
        private string _EstaMan;
        private string _ShortName;
        private string _LongName;
        private string _NodeReport;
        private ushort _NumPorts;
        private byte _SwVideo;
        private byte _SwMacro;
        private byte _SwRemote;
        /// <summary>
        /// Filled by the parser but not written back; GetBytes emits three zero bytes in its place.
        /// </summary>
        private byte[] _Spares = new byte[3] {0, 0, 0};
        private byte _Style;
        private byte[] _MAC = new byte[6] { 0, 0, 0, 0, 0, 0 };
        private byte[] _BindIp = new byte[4] {0, 0, 0, 0};

        private byte _BindIndex;
        private byte _Status2;

        /// <summary>
        /// Stays null until a buffer is parsed. GetBytes ignores it and writes 26 zero bytes
        /// instead.
        /// </summary>
        private byte[] _Filler;

        public IPAddress IP { get { return this._IP; } set { this._IP = value; } }
        public UInt16 Port { get { return this._Port; } set { this._Port = value; } }
        public UInt16 FirmwareVersion { get { return this._FirmwareVersion; } set { this._FirmwareVersion = value; } }
        public UInt16 SubSwitch { get { return this._SubSwitch; } set { this._SubSwitch = value; } }
        public UInt16 Oem { get { return this._Oem; } set { this._Oem = value; } }
        /// <summary>
        /// Ubea Version hi.
        /// </summary>
        public byte UBEAVersion { get { return this._UBEAVersion; } set { this._UBEAVersion = value; } }
        public byte Status { get { return this._Status; } set { this._Status = value; } }
        /// <summary>
        /// ESTA manufacturer code. 2 ASCI characters.
        /// </summary>
        public string EstaMan 
        {
            get
            {
                return this._EstaMan;
            }
            // Forces exactly two characters, so "A" becomes "A" plus one NUL and "ABC" becomes
            // "AB". GetBytes writes this string without trimming, so this width is what keeps
            // ShortName at offset 26 in the output.
            set
            {
                if (value.Length > 2)
                {
                    this._EstaMan = value.Substring(0, 2);
                }
                else
                {
                    if (value.Length < 2)
                    {
                        this._EstaMan = value.PadRight(2, '\0');
                    }
                    else
                    {
                        this._EstaMan = value;
                    }
                }
            }
        }
        /// <summary>
        /// 18 ASCI characters.
        /// </summary>
        public string ShortName
        {
            get
            {
                return this._ShortName;
            }
            // Same cut-or-NUL-pad rule as EstaMan, with a width of 18 characters.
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
            // Same rule, with a width of 64 characters.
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
        /// The Node's most important text status information message. (e.g. current operational state).
        /// </summary>
        public string NodeReport
        {
            get
            {
                return this._NodeReport;
            }
            // Same rule, with a width of 64 characters.
            set
            {
                if (value.Length > 64)
                {
                    this._NodeReport = value.Substring(0, 64);
                }
                else
                {
                    if (value.Length < 64)
                    {
                        this._NodeReport = value.PadRight(64, '\0');
                    }
                    else
                    {
                        this._NodeReport = value;
                    }
                }
            }
        }
        /// <summary>
        /// The number of DMX512 input or output ports supported by this device
        /// </summary>
        /// <value>The number of DMX512 input or output ports supported.</value>
        public UInt16 NumPorts { get { return this._NumPorts; } set { this._NumPorts = value; } }
        public byte[] PortTypes
        {
            get
            {
                return this._PortTypes;
            }
            // Copies at most four bytes into a new array, zero-filling the rest and dropping any
            // extras; a null value throws. The getter returns the stored array itself.
            set
            {
                byte[] tempBytes = new byte[4];

                for (int i = 0; ((i < 4) && (i < value.Length)); i++)
                {
                    tempBytes[i] = value[i];
                }

                this._PortTypes = tempBytes;
            }
        }
        /// <summary>
        /// GoodInput *Die* report bad input data.<br/>
        /// Bit PortAddr = 1<br/>
        /// bit 7 Input is disabled.<br/>
        ///	bit 6 Receive errors detected.<br/>
        ///	bit 5 Short detected on input cable.<br/>
        ///	bit 4 Number of HTP packets output by Node &lt; number of DMX frames input at its ports.<br/>
        ///	bit 3 Number of NULL DMX frames output by node &lt; 75% number of HTP packets received via Art-Net.<br/>
        ///	bit 2 Input is not DMX or RDM.<br/>
        ///	bit 1 Reserved.<br/>
        ///	bit 0 Reserved.
        /// </summary>
        public byte[] GoodInput
        {
            get
            {
                return this._GoodInput;
            }
            // Same four-byte copy as PortTypes.
            set
            {
                byte[] tempBytes = new byte[4];

                for (int i = 0; ((i < 4) && (i < value.Length)); i++)
                {
                    tempBytes[i] = value[i];
                }

                this._GoodInput = tempBytes;
            }
        }
        /// <summary>
        /// GoodOutput *Die* report bad output data or that output is merging ArtNet onto failsafe data.<br/>
        /// bit 7 Output is disabled.<br/>
        ///	bit 6 Receive errors detected.<br/>
        ///	bit 5 Short detected on output cable.<br/>
        ///	bit 4 Merge is enabled.<br/>
        ///	bit 3 DMX output short detected. See note on DMXShort flag of Artnet Packet.<br/>
        ///	bit 2 Output is not DMX or RDM.<br/>
        ///	bit 1 Reserved.<br/>
        ///	bit 0 Reserved.
        /// </summary>
        public byte[] GoodOutput
        {
            get
            {
                return this._GoodOutput;
            }
            // Same four-byte copy as PortTypes.
            set
            {
                byte[] tempBytes = new byte[4];

                for (int i = 0; ((i < 4) && (i < value.Length)); i++)
                {
                    tempBytes[i] = value[i];
                }

                this._GoodOutput = tempBytes;
            }
        }
        /// <summary>
        /// Lower nibble of the universe address in use on each DMX512 input port.
        /// </summary>
        /// <remarks>
        /// If an input port is disabled, the corresponding entry is the disabled input port address.
        /// </remarks>
        public byte[] SwIn
        {
            get
            {
                return this._SwIn;
            }
            // Same four-byte copy as PortTypes.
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
        /// Lower nibble of the universe address in use on each DMX512 output port.
        /// </summary>
        /// <remarks>
        /// If an output port is disabled, the corresponding entry is the disabled input port address.
        /// </remarks>
        public byte[] SwOut
        {
            get
            {
                return this._SwOut;
            }
            // Same four-byte copy as PortTypes.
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

        public byte SwVideo { get { return this._SwVideo; } set { this._SwVideo = value; } }
        public byte SwMacro { get { return this._SwMacro; } set { this._SwMacro = value; } }
        public byte SwRemote { get { return this._SwRemote; } set { this._SwRemote = value; } }

        public byte Style { get { return this._Style; } set { this._Style = value; } }
        public byte[] MAC
        {
            get
            {
                return this._MAC;
            }
            // Same copy, but six bytes wide to match the MAC length that GetBytes requires.
            set
            {
                byte[] tempBytes = new byte[6];

                for (int i = 0; ((i < 6) && (i < value.Length)); i++)
                {
                    tempBytes[i] = value[i];
                }

                this._MAC = tempBytes;
            }
        }
        public byte[] BindIp
        {
            get
            {
                return this._BindIp;
            }
            // Four-byte copy. GetBytes writes BindIp without a length check, so this setter, the
            // initialiser and the parser are what keep it at four bytes.
            set
            {
                byte[] tempBytes = new byte[4];

                for (int i = 0; ((i < 4) && (i < value.Length)); i++)
                {
                    tempBytes[i] = value[i];
                }

                this._BindIp = tempBytes;
            }
        }

        public byte BindIndex { get { return this._BindIndex; } set { this._BindIndex = value; } }
        public byte Status2 { get { return this._Status2; } set { this._Status2 = value; } }

        /// <summary>
        /// Formats the MAC as uppercase two-digit hex joined by colons, so {0x00, 0x1A, 0x2B, 0x3C,
        /// 0x4D, 0x5E} gives "00:1A:2B:3C:4D:5E".
        /// </summary>
        public string MACString
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                for (int x = 0; x < this._MAC.Length; x++)
                {
                    sb.Append(this._MAC[x].ToString("X2"));

                    if (x < this._MAC.Length - 1)
                    {
                        sb.Append(":");
                    }
                }

                return sb.ToString();
            }
        }

        public ArtNetPacketPollReply(byte[] Bytes)
            : base(ArtNetPacketOpcode.PollReply)
        {
            // Parsing runs only when ArtNetPacket.IsArtNetPacket accepts the buffer for the
            // PollReply op-code and 205. Otherwise every field keeps its initial value.
            if (ArtNetPacket.IsArtNetPacket(Bytes, ArtNetPacketOpcode.PollReply, 205))
            {
                int position = 0;

                // Copy the package signature.
                for (int i = 0; i < 8; i++)
                {
                    this._ID[i] = Bytes[position++];
                }

                // Set the op-code.
                this._OpCode = (ArtNetPacketOpcode)(Bytes[position] | (Bytes[position + 1] << 8));
                position += 2;

                // Set the IP.
                byte[] tempBytes = new byte[4];

                // The address bytes at offsets 10 to 13 are taken in wire order, so 192, 168, 0,
                // 10 gives 192.168.0.10.
                for (int i = 0; i < 4; i++)
                {
                    tempBytes[i] = Bytes[position + i];
                }

                this._IP = new System.Net.IPAddress(tempBytes);
                position += 4;

                // Port, FirmwareVersion, SubSwitch and Oem are all read low byte first; for
                // example 0x36 then 0x19 gives 0x1936, which is 6454.
                this._Port = (ushort)(Bytes[position] | (Bytes[position + 1] << 8));
                position += 2;

                this._FirmwareVersion = (ushort)(Bytes[position] | (Bytes[position + 1] << 8));
                position += 2;

                this._SubSwitch = (ushort)(Bytes[position] | (Bytes[position + 1] << 8));
                position += 2;

                this._Oem = (ushort)(Bytes[position] | (Bytes[position + 1] << 8));
                position += 2;

                // UBEAVersion sits at offset 22 and Status at 23.
                this._UBEAVersion = (byte)Bytes[position++];
                this._Status = (byte)Bytes[position++];

                // Name and mnemonic.
                this._EstaMan = Encoding.ASCII.GetString(Bytes, position, 2);
                position += 2;
                // ASCII decoding gives one character per byte, so each string comes back at its
                // full width with any trailing NULs. That matches what the setters produce and
                // what the Substring calls in GetBytes need.
                this._ShortName = Encoding.ASCII.GetString(Bytes, position, 18);
                position += 18;
                this._LongName = Encoding.ASCII.GetString(Bytes, position, 64);
                position += 64;
                this._NodeReport = Encoding.ASCII.GetString(Bytes, position, 64);
                position += 64;

                // NumPorts is read high byte first, unlike the fields above it.
                this._NumPorts = (ushort)(Bytes[position + 1] | (Bytes[position] << 8));
                position += 2;

                // Port types
                this._PortTypes = new byte[4];
                // Position is 174 here. The port types run to 177, and the four groups of four
                // that follow end at 193.
                this._PortTypes[0] = (byte)Bytes[position++];
                this._PortTypes[1] = (byte)Bytes[position++];
                this._PortTypes[2] = (byte)Bytes[position++];
                this._PortTypes[3] = (byte)Bytes[position++];

                // GoodInput fields
                this._GoodInput = new byte[4];
                this._GoodInput[0] = (byte)Bytes[position++];
                this._GoodInput[1] = (byte)Bytes[position++];
                this._GoodInput[2] = (byte)Bytes[position++];
                this._GoodInput[3] = (byte)Bytes[position++];

                // GoodOutput fields
                this._GoodOutput = new byte[4];
                this._GoodOutput[0] = (byte)Bytes[position++];
                this._GoodOutput[1] = (byte)Bytes[position++];
                this._GoodOutput[2] = (byte)Bytes[position++];
                this._GoodOutput[3] = (byte)Bytes[position++];

                // Sw fields
                this._SwIn = new byte[4];
                this._SwIn[0] = (byte)Bytes[position++];
                this._SwIn[1] = (byte)Bytes[position++];
                this._SwIn[2] = (byte)Bytes[position++];
                this._SwIn[3] = (byte)Bytes[position++];

                // Sw fields
                this._SwOut = new byte[4];
                this._SwOut[0] = (byte)Bytes[position++];
                this._SwOut[1] = (byte)Bytes[position++];
                this._SwOut[2] = (byte)Bytes[position++];
                this._SwOut[3] = (byte)Bytes[position++];

                // SwVideo, SwMacro and SwRemote occupy offsets 194 to 196.
                this._SwVideo = (byte)Bytes[position++];
                this._SwMacro = (byte)Bytes[position++];

                this._SwRemote = (byte)Bytes[position++];

                // The spares take offsets 197 to 199, and Style is at 200.
                this._Spares = new byte[3];
                this._Spares[0] = (byte)Bytes[position++];
                this._Spares[1] = (byte)Bytes[position++];
                this._Spares[2] = (byte)Bytes[position++];

                this._Style = (byte)Bytes[position++];

                // The MAC fills offsets 201 to 206; this is the last fixed read outside the try
                // block.
                this._MAC = new byte[6];
                this._MAC[0] = (byte)Bytes[position++];
                this._MAC[1] = (byte)Bytes[position++];
                this._MAC[2] = (byte)Bytes[position++];
                this._MAC[3] = (byte)Bytes[position++];
                this._MAC[4] = (byte)Bytes[position++];
                this._MAC[5] = (byte)Bytes[position++];

                // The catch lets a reply that ends early still parse; any bind, status or filler
                // bytes not present stay zero.
                this._Filler = new byte[26];
                try
                {
                    // Allocated before the reads, so any bytes missing from a short buffer stay
                    // zero. BindIp spans offsets 207 to 210, BindIndex is at 211 and Status2 at
                    // 212.
                    this._BindIp = new byte[4];
                    this._BindIp[0] = (byte)Bytes[position++];
                    this._BindIp[1] = (byte)Bytes[position++];
                    this._BindIp[2] = (byte)Bytes[position++];
                    this._BindIp[3] = (byte)Bytes[position++];

                    this._BindIndex = (byte)Bytes[position++];
                    this._Status2 = (byte)Bytes[position++];

                    // Only 25 filler bytes are read, from offsets 213 to 237, into the 26-byte
                    // array, so its last entry stays zero.
                    for (int i = 0; i < 25; i++)
                    {
                        this._Filler[i] = (byte)Bytes[position++];
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Leaves IP and the four strings null; assign them before calling GetBytes.
        /// </summary>
        public ArtNetPacketPollReply()
            : base(ArtNetPacketOpcode.PollReply)
        {
        }

        /// <summary>
        /// Writes the fields in the order the parser reads them. Unlike the other packets here, no
        /// protocol version follows the op-code. With an 8-byte ID the result is 239 bytes long.
        /// </summary>
        public override List<byte> GetBytes()
        {
            List<byte> bytes = new List<byte>();

            bytes.AddRange(this._ID);
            bytes.Add(Convert.ToByte((((ushort)this._OpCode) & 0xFF)));
            bytes.Add(Convert.ToByte((((ushort)this._OpCode) >> 8)));

            byte[] tempBytes;

            // Only the first four address bytes are written, so IP must be IPv4; an IPv6 address
            // would contribute only its first four of sixteen bytes. A null IP throws here.
            tempBytes = this._IP.GetAddressBytes();
            bytes.Add(tempBytes[0]);
            bytes.Add(tempBytes[1]);
            bytes.Add(tempBytes[2]);
            bytes.Add(tempBytes[3]);

            // Two-byte fields go out low byte first, mirroring the parser.
            bytes.Add(Convert.ToByte(this._Port & 0xFF));
            bytes.Add(Convert.ToByte(this._Port >> 8));

            bytes.Add(Convert.ToByte(this._FirmwareVersion & 0xFF));
            bytes.Add(Convert.ToByte(this._FirmwareVersion >> 8));

            bytes.Add(Convert.ToByte(this._SubSwitch & 0xFF));
            bytes.Add(Convert.ToByte(this._SubSwitch >> 8));

            bytes.Add(Convert.ToByte(this._Oem & 0xFF));
            bytes.Add(Convert.ToByte(this._Oem >> 8));

            bytes.Add(this._UBEAVersion);
            
            bytes.Add(this._Status);

            tempBytes = Encoding.ASCII.GetBytes(this._EstaMan);
            bytes.AddRange(tempBytes);

            // Substring takes exactly the fixed width. A string shorter than its width would
            // throw, which the setters and the parser prevent by padding.
            tempBytes = Encoding.ASCII.GetBytes(this._ShortName.Substring(0, 18));
            bytes.AddRange(tempBytes);

            tempBytes = Encoding.ASCII.GetBytes(this._LongName.Substring(0, 64));
            bytes.AddRange(tempBytes);

            tempBytes = Encoding.ASCII.GetBytes(this._NodeReport.Substring(0, 64));
            bytes.AddRange(tempBytes);

            // NumPorts goes out high byte first, matching how it is parsed.
            bytes.Add(Convert.ToByte(this._NumPorts >> 8));
            bytes.Add(Convert.ToByte(this._NumPorts & 0xFF));

            // Rejects any array of the wrong length with InvalidOperationException before any of
            // them is written.
            if ((this._PortTypes.Length != 4) || (this._GoodInput.Length != 4) || (this._GoodOutput.Length != 4) || (this._SwIn.Length != 4) || (this._SwOut.Length != 4) || (this._MAC.Length != 6))
            {
                throw new InvalidOperationException();
            }
            else
            {
                bytes.AddRange(this._PortTypes);
                bytes.AddRange(this._GoodInput);
                bytes.AddRange(this._GoodOutput);
                bytes.AddRange(this._SwIn);
                bytes.AddRange(this._SwOut);
            }

            bytes.Add(this._SwVideo);
            bytes.Add(this._SwMacro);
            bytes.Add(this._SwRemote);

            // Spare bytes are written as zeros, whatever was parsed into _Spares.
            bytes.Add(0x00);
            bytes.Add(0x00);
            bytes.Add(0x00);

            bytes.Add(this._Style);

            bytes.AddRange(this._MAC);
            bytes.AddRange(this._BindIp);

            bytes.Add(this._BindIndex);
            bytes.Add(_Status2);

            // 26 zero filler bytes close the packet; _Filler is not used.
            for (int x = 0; x < 26; x++)
            {
                bytes.Add(0x00);
            }

            return bytes;
        }
    }
}
