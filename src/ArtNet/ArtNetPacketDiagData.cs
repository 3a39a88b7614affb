/*
 * Builds and parses a diagnostics packet: an 18-byte header followed by a variable run of data
 * bytes. The header holds the identifier, opcode, protocol version, filler, priority, log index
 * and data length. A packet is made in one of three ways: from a caller's byte list, empty and
 * filled later through Data, or decoded from a received array. GetBytes writes the header and then
 * appends Data. Length is never stored; it is computed from the current Data count, so the header
 * always agrees with whatever list is assigned.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System;


namespace ArtNet
{
    public class ArtNetPacketDiagData : ArtNetPacket
    {

        private UInt16 _ProtocolVersion;
        private Byte _Filler1;
        private Byte _Priority;
        private UInt16 _LogIndex;
        /// <summary>
        /// Payload bytes. The list constructor and the Data setter keep the caller's list itself,
        /// so later changes to that list appear in the next GetBytes.
        /// </summary>
        private List<Byte> _Data;

        public UInt16 ProtocolVersion { get { return _ProtocolVersion; } }
        public Byte Filler1 { get { return _Filler1; } set { _Filler1 = value; } }
        public Byte Priority { get { return _Priority; } set { _Priority = value; } }
        public UInt16 LogIndex { get { return _LogIndex; } set { _LogIndex = value; } }
        /// <summary>
        /// Computed on each read from _Data.Count. Convert.ToUInt16 throws OverflowException once
        /// the list holds more than 65535 bytes.
        /// </summary>
        public UInt16 Length { get { return Convert.ToUInt16(_Data.Count); } }
        public List<Byte> Data { get { return _Data; } set { _Data = value; } }

        /// <summary>
        /// New diagnostics packet from data list
        /// </summary>
        /// <param name="Data">Diagnostic data bytes</param>
        public ArtNetPacketDiagData(List<Byte> Data) : base(ArtNetPacketOpcode.DiagData)
        {
            _ProtocolVersion = 14;
            _Data = Data;
        }

        /// <summary>
        /// New, empty diagnostics packet
        /// </summary>
        public ArtNetPacketDiagData() : base(ArtNetPacketOpcode.DiagData)
        {
            _ProtocolVersion = 14;
            _Data = new List<Byte>();
        }

        /// <summary>
        /// Decodes a received packet. The opcode is read low byte first, while the version and log
        /// index are read high byte first; for example, bytes 10-11 of 0x00, 0x0E give version 14.
        /// </summary>
        public ArtNetPacketDiagData(Byte[] Bytes) : base(ArtNetPacketOpcode.DiagData)
        {
            if (Bytes == null)
            {
                throw new ArgumentNullException("Bytes");
            }
            if (Bytes.Length < 16)
            {
                throw new ArgumentException("Packet is too short for a diagnostics packet.", "Bytes");
            }

            _ID = new Byte[8];
            for (int i = 0; i < 8; i++)
            {
                _ID[i] = Bytes[i];
            }

            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16((Bytes[8]) + ((Bytes[9]) << 8));
            _ProtocolVersion = Convert.ToUInt16((Bytes[10]) * 0x100 + (Bytes[11]));
            _Filler1 = Bytes[12];
            _Priority = Bytes[13];
            _LogIndex = Convert.ToUInt16((Bytes[14]) * 0x100 + (Bytes[15]));

            _Data = new List<byte>();
            // Bytes 16-17 hold the sender's length field and are not read. Data takes every byte
            // from offset 18 to the end of the array, so a 16- or 17-byte packet yields an empty
            // list.
            for (int i = 18; i < Bytes.Length; i++)
            {
                _Data.Add(Bytes[i]);
            }

        }


        public override List<Byte> GetBytes()
        {
            List<Byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte((((UInt16)_OpCode) & 0xFF)));
            Bytes.Add(Convert.ToByte((((UInt16)_OpCode) >> 8)));

            // After the opcode come the version, filler, priority and log index, then the length
            // high byte first, then the payload, for 18 + Data.Count bytes in total.
            Bytes.Add(Convert.ToByte(ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(ProtocolVersion & 0xFF));

            Bytes.Add(Filler1);
            Bytes.Add(Priority);
            Bytes.Add(Convert.ToByte(LogIndex >> 8));
            Bytes.Add(Convert.ToByte(LogIndex & 0xFF));
            Bytes.Add(Convert.ToByte(Length >> 8));
            Bytes.Add(Convert.ToByte(Length & 0xFF));
            Bytes.AddRange(_Data);
            return Bytes;
        }
    }
}
