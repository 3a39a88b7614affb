/*
 * An error packet holding a 16-bit code and an ASCII message, either built for sending or parsed
 * from received bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TFTP
{
    public class TFTPErrorPacket : TFTPPacket
    {
        private ushort _ErrorCode;
        public ushort ErrorCode { get { return _ErrorCode; } }

        private string _ErrorMessage;
        public string ErrorMessage { get { return _ErrorMessage; } }

        public override byte[] GetBytes()
        {
            // The layout is 0, the opcode, the code big-endian, the message bytes, and then a zero
            // terminator.
            List<byte> ReturnList = new List<byte>() { 0, Convert.ToByte(_OpCode), Convert.ToByte(_ErrorCode >> 8), Convert.ToByte(_ErrorCode & 0xFF) };
            ReturnList.AddRange(Encoding.ASCII.GetBytes(_ErrorMessage));
            ReturnList.Add(0);
            return ReturnList.ToArray();
        }

        public TFTPErrorPacket(ushort ErrorCode, string ErrorMessage)
            : base(TFTPOpCode.Error)
        {
            _ErrorCode = ErrorCode;
            _ErrorMessage = ErrorMessage;
        }

        public TFTPErrorPacket(byte[] Bytes)
            : base(TFTPOpCode.Error)
        {
            _ErrorCode = Convert.ToUInt16((Bytes[2] << 8) + Bytes[3]);
            if (Bytes.Length - 5 > 0)
            {
                // The last byte is dropped as the terminator. A 7-byte packet yields the 2
                // characters at offsets 4 and 5, and a packet of 5 bytes or fewer yields an empty
                // message.
                _ErrorMessage = Encoding.ASCII.GetString(Bytes, 4, Bytes.Length - 5);
            }
            else
            {
                _ErrorMessage = "";
            }
        }

        public override string ToString()
        {
            return base.ToString() + " " + _ErrorCode.ToString() + " " + _ErrorMessage;
        }
    }
}
