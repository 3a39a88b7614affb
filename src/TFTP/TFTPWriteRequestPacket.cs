/*
 * A write request packet: a file name and transfer mode asking the server to accept that file from
 * the sender.
 */
namespace TFTP
{
    public class TFTPWriteRequestPacket : TFTPRequestPacket
    {
        public TFTPWriteRequestPacket(string FileName, TFTPMode Mode)
            : base(FileName, Mode, TFTPOpCode.WriteRequest)
        {

        }

        public TFTPWriteRequestPacket(byte[] Bytes)
            : base(Bytes, TFTPOpCode.WriteRequest)
        {

        }
    }
}
