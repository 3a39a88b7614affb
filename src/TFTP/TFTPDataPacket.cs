/*
 * A data packet holding a 16-bit block number and the bytes of one block, either built for sending
 * or parsed from received bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TFTP
{
    public class TFTPDataPacket : TFTPPacket
    {
        private ushort _BlockNumber;
        public ushort BlockNumber { get { return _BlockNumber; } }

        private byte[] _Data;
        public byte[] Data { get { return _Data; } }

        public override byte[] GetBytes()
        {
            // The header is 0, the opcode, and the block number big-endian, followed by the data
            // unchanged. For example, block 258 gives 0, the opcode, 1 and 2.
            List<byte> ReturnList = new List<byte>() { 0, Convert.ToByte(_OpCode), Convert.ToByte(_BlockNumber >> 8), Convert.ToByte(_BlockNumber & 0xFF) };
            ReturnList.AddRange(_Data);
            return ReturnList.ToArray();
        }

        public TFTPDataPacket(ushort BlockNumber, byte[] Data)
            : base(TFTPOpCode.Data)
        {
            _BlockNumber = BlockNumber;
            _Data = Data;
        }

        public TFTPDataPacket(byte[] Bytes)
            : base(TFTPOpCode.Data)
        {
            _BlockNumber = Convert.ToUInt16((Bytes[2] << 8) + Bytes[3]);
            // Everything after the 4-byte header is data, so a 4-byte packet gives an empty block,
            // which ends a transfer.
            _Data = new byte[Bytes.Length - 4];
            Array.Copy(Bytes, 4, _Data, 0, Bytes.Length - 4);
        }

        public override string ToString()
        {
            return base.ToString() + " " + _BlockNumber.ToString() + " Size: " + _Data.Length.ToString();
        }
    }
}
