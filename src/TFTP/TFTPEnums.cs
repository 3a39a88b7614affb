/*
 * Constants for TFTP transfers: transfer modes, packet opcodes 1 to 5, and states tracking whether
 * a get or put is running or finished.
 */
namespace TFTP
{
    public enum TFTPMode
    {
        NetASCII = 0x00,
        Octet = 0x01,
        Mail = 0x02
    }
    public enum TFTPOpCode
    {
        ReadRequest = 0x01,
        WriteRequest = 0x02,
        Data = 0x03,
        Acknowledgement = 0x04,
        Error = 0x05
    }
    public enum TFTPState
    {
        Idle = 0x00,
        Get = 0x01,
        Put = 0x02,
        Get_Finished = 0x03,
        Put_Finished = 0x04
    }
}
