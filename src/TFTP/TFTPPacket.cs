/*
 * Base for every packet type: it holds the opcode, requires each subclass to serialise itself, and
 * turns received bytes into the right subclass.
 */
using System;
using System.Text;

namespace TFTP
{
    public abstract class TFTPPacket
    {
        protected TFTPOpCode _OpCode;
        public TFTPOpCode OpCode { get { return _OpCode; } }

        public abstract byte[] GetBytes();

        public static TFTPPacket FromBytes(byte[] Bytes)
        {
            // Only byte 1 selects the type, and byte 0 isn't checked. An unknown value throws,
            // which the receive callbacks catch.
            switch ((TFTPOpCode)Bytes[1])
            {
                case TFTPOpCode.Acknowledgement:
                    return new TFTPAcknowledgePacket(Bytes);
                case TFTPOpCode.Data:
                    return new TFTPDataPacket(Bytes);
                case TFTPOpCode.Error:
                    return new TFTPErrorPacket(Bytes);
                case TFTPOpCode.ReadRequest:
                    return new TFTPReadRequestPacket(Bytes);
                case TFTPOpCode.WriteRequest:
                    return new TFTPWriteRequestPacket(Bytes);
                default:
                    throw new InvalidOperationException("Invalid Opcode");
            }
        }

        public TFTPPacket(TFTPOpCode OpCode)
        {
            _OpCode = OpCode;
        }

        /// <summary>
        /// Compares the serialised bytes, so two packets with the same fields are equal. This
        /// overloads object.Equals rather than overriding it, so collections and == don't use it.
        /// </summary>
        public bool Equals(TFTPPacket Packet)
        {
            byte[] a = this.GetBytes();
            byte[] b = Packet.GetBytes();
            if (a.Length == b.Length)
            {
                for (int i = 0; i < a.Length; ++i)
                {
                    if (a[i] != b[i]) { return false; }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public override string ToString()
        {
            // Subclasses append their own fields, for example "TFTPPacket(Data) 3 Size: 512".
            return "TFTPPacket(" + this.OpCode.ToString() + ")";
        }
    }
}
