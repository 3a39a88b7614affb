/*
 * The shared form of read and write requests: a file name and a transfer mode, written as
 * zero-terminated ASCII strings after the opcode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TFTP
{
    public abstract class TFTPRequestPacket : TFTPPacket
    {
        protected string _FileName;
        public string FileName { get { return _FileName; } }

        protected TFTPMode _Mode;
        public TFTPMode Mode { get { return _Mode; } }

        public override byte[] GetBytes()
        {
            List<byte> ReturnList = new List<byte>();
            ReturnList.Add(0);
            ReturnList.Add(Convert.ToByte(_OpCode));
            ReturnList.AddRange(Encoding.ASCII.GetBytes(_FileName));
            ReturnList.Add(0);
            // A mode other than these three leaves the mode string empty, so two zero bytes follow
            // each other.
            switch (_Mode)
            {
                case TFTPMode.Mail:
                    ReturnList.AddRange(Encoding.ASCII.GetBytes("mail"));
                    break;
                case TFTPMode.NetASCII:
                    ReturnList.AddRange(Encoding.ASCII.GetBytes("netascii"));
                    break;
                case TFTPMode.Octet:
                    ReturnList.AddRange(Encoding.ASCII.GetBytes("octet"));
                    break;
            }
            ReturnList.Add(0);
            return ReturnList.ToArray();
        }

        protected TFTPRequestPacket(string FileName, TFTPMode Mode, TFTPOpCode Opcode)
            : base(Opcode)
        {
            _FileName = FileName;
            _Mode = Mode;
        }

        protected TFTPRequestPacket(byte[] Bytes, TFTPOpCode OpCode)
            : base(OpCode)
        {
            // Example: "a.txt\0octet\0" splits into "a.txt", "octet" and an empty string, and
            // anything past the mode is ignored.
            string[] Keywords = Encoding.ASCII.GetString(Bytes, 2, Bytes.Length - 2).Split('\0');
            _FileName = Keywords[0];
            // _Mode.GetType() only supplies the enum type. Matching ignores case, so "octet" gives
            // Octet. An unknown mode makes Enum.Parse throw, and a missing mode causes an index
            // exception.
            _Mode = (TFTPMode)Enum.Parse(_Mode.GetType(), Keywords[1], true);
        }

        public override string ToString()
        {
            return base.ToString() + " " + FileName + " " + Mode.ToString();
        }
    }
}
