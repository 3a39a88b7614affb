/*
 * Builds an outgoing time synchronisation packet of 22 bytes. It contains the identifier, the
 * opcode low byte first and the protocol version high byte first. Two zero bytes, the Prog byte
 * and nine date and time bytes follow in fixed order. Each time field is a raw byte set by the
 * caller with no validation, and any field left unset is written as zero. Nothing here decodes a
 * received packet.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System;


namespace ArtNet
{
    /// <summary>
    /// Time synchronisation packet carrying date and time fields.
    /// </summary>
    public class ArtNetTimeSync : ArtNetPacket
    {
        UInt16 _ProtocolVersion;

        Byte _Prog;
        Byte _tm_sec;
        Byte _tm_min;
        Byte _tm_hour;
        Byte _tm_mday;
        Byte _tm_mon;
        /// <summary>
        /// The year is sent as two bytes, with hi written before lo. A 16-bit year split with
        /// &gt;&gt; 8 and &amp; 0xFF therefore goes out high byte first.
        /// </summary>
        Byte _tm_year_hi;
        Byte _tm_year_lo;
        Byte _tm_wday;        
        Byte _tm_isdst;

        /// <summary>
        /// Readonly protocol version;
        /// </summary>
        public UInt16 ProtocolVersion { get { return _ProtocolVersion; } }

        public Byte Prog { get { return _Prog; } set { _Prog = value; } }

        public Byte tm_sec { get { return _tm_sec; } set { _tm_sec = value; } }

        public Byte tm_min { get { return _tm_min; } set { _tm_min = value; } }

        public Byte tm_hour { get { return _tm_hour; } set { _tm_hour = value; } }

        public Byte tm_mday { get { return _tm_mday; } set { _tm_mday = value; } }

        public Byte tm_mon { get { return _tm_mon; } set { _tm_mon = value; } }

        public Byte tm_year_hi { get { return _tm_year_hi; } set { _tm_year_hi = value; } }
        public Byte tm_year_lo { get { return _tm_year_lo; } set { _tm_year_lo = value; } }
        public Byte tm_wday { get { return _tm_wday; } set { _tm_wday = value; } }
        public Byte tm_isdst { get { return _tm_isdst; } set { _tm_isdst = value; } }


        /// <summary>
        /// Create a new time sync packet
        /// </summary>
        public ArtNetTimeSync() : base(ArtNetPacketOpcode.TimeSync)
        {
            // Prog is set explicitly to zero; every time field keeps the byte default of zero.
            _ProtocolVersion = 14;
            _Prog = 0x0;
        }



        public override List<Byte> GetBytes()
        {
            List<Byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte((((UInt16)_OpCode) & 0xFF)));
            Bytes.Add(Convert.ToByte((((UInt16)_OpCode) >> 8)));

            Bytes.Add(Convert.ToByte(ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(ProtocolVersion & 0xFF));


            // Two zero filler bytes sit between the version and Prog, at offsets 12 and 13.
            Bytes.Add(0x0);
            Bytes.Add(0x0);


            // Prog goes at offset 14 and the time fields fill offsets 15-23, in the order the
            // properties are declared.
            Bytes.Add(_Prog);
            Bytes.Add(_tm_sec);
            Bytes.Add(_tm_min);
            Bytes.Add(_tm_hour);
            Bytes.Add(_tm_mday);
            Bytes.Add(_tm_mon);
            Bytes.Add(_tm_year_hi);
            Bytes.Add(_tm_year_lo);
            Bytes.Add(_tm_wday);
            Bytes.Add(_tm_isdst);
            return Bytes;

        }
    }
}
