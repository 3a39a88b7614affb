/*
 * A read request packet: a file name and transfer mode asking the server to send that file.
 */
namespace TFTP
{
    public class TFTPReadRequestPacket : TFTPRequestPacket
    {
        public TFTPReadRequestPacket(string FileName, TFTPMode Mode)
            : base(FileName, Mode, TFTPOpCode.ReadRequest)
        {

        }

        public TFTPReadRequestPacket(byte[] Bytes)
            : base(Bytes, TFTPOpCode.ReadRequest)
        {

        }
    }
}
