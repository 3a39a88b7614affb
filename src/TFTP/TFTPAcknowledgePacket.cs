/*
 * An acknowledgement packet that carries one 16-bit block number, either built from a number for
 * sending or parsed from received bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TFTP
{
    public class TFTPAcknowledgePacket : TFTPPacket
    {
        private ushort _BlockNumber;
        public ushort BlockNumber { get { return _BlockNumber; } }

        public override byte[] GetBytes()
        {
            // Four bytes with the block number big-endian: block 300 gives 0, the opcode, 1 and
            // 44.
            return new List<byte>() { 0, Convert.ToByte(_OpCode), Convert.ToByte(_BlockNumber >> 8), Convert.ToByte(_BlockNumber & 0xFF) }.ToArray();
        }

        public TFTPAcknowledgePacket(ushort BlockNumber)
            : base(TFTPOpCode.Acknowledgement)
        {
            _BlockNumber = BlockNumber;
        }

        public TFTPAcknowledgePacket(byte[] Bytes)
            : base(TFTPOpCode.Acknowledgement)
        {
            // Reads only bytes 2 and 3, so anything after them is ignored and fewer than four
            // bytes throws.
            _BlockNumber = Convert.ToUInt16((Bytes[2] << 8) + Bytes[3]);
        }

        public override string ToString()
        {
            return base.ToString() + " " + _BlockNumber.ToString();
        }
    }
}
