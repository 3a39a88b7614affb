using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;

namespace TFTP
{
    class TFTPConnection_GET : TFTPConnection
    {
        private StreamReader _FileReader;

        private Timer _TimeoutTimer;
        private int _TimeoutRetryCounter;

        public TFTPConnection_GET(DirectoryInfo WorkingDirectory, TFTPRequestPacket Request, IPEndPoint Destination)
            : base(Request, Destination)
        {
            char[] Chars = new char[512];
            _FileReader = new StreamReader(GetLocalPath(WorkingDirectory, Request.FileName), false);
            int Count = _FileReader.ReadBlock(Chars, 0, 512);
            SendPacket(new TFTPDataPacket(1, System.Text.Encoding.ASCII.GetBytes(Chars, 0, Count)));

            _TimeoutTimer = new Timer(Timer_Callback, null, 1000, 1000);
            _TimeoutRetryCounter = 0;
        }

        private static string GetLocalPath(DirectoryInfo WorkingDirectory, string FileName)
        {
            string BasePath = Path.GetFullPath(WorkingDirectory.FullName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string FullPath = Path.GetFullPath(BasePath + FileName);
            if (!FullPath.StartsWith(BasePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("File name is outside the working directory");
            }
            return FullPath;
        }

        private void Timer_Callback(Object State)
        {
            if (_LastSentPacket != null && _IsOpen == true)
            {
                DateTime Now = DateTime.Now;
                if (_TimeoutRetryCounter < 6)
                {
                    if ((Now - _LastSentPacketTime).TotalSeconds > 4)
                    {
                        _TimeoutRetryCounter++;
                        SendPacket(_LastSentPacket);
                    }
                }
                else
                {
                    _IsOpen = false;
                }
            }
        }

        protected override void ProcessReceivedPacket(TFTPPacket Packet)
        {
            if (this._IsOpen == true && Packet.OpCode == TFTPOpCode.Acknowledgement)
            {
                TFTPAcknowledgePacket AckPacket = (TFTPAcknowledgePacket)Packet;
                TFTPDataPacket LastDataPacket = (TFTPDataPacket)_LastSentPacket;
                if (LastDataPacket.BlockNumber == AckPacket.BlockNumber)
                {
                    if (LastDataPacket.Data.Length < 512)
                    {
                        _FileReader.Close();
                        _IsOpen = false;
                        return;
                    }
                    char[] Chars = new char[512];
                    int Position = _FileReader.ReadBlock(Chars,0,512);
                    if (Position >= 0)
                    {
                        SendPacket(new TFTPDataPacket(Convert.ToUInt16(AckPacket.BlockNumber + 1), Encoding.ASCII.GetBytes(Chars, 0, Position)));
                    }
                }
            }
        }
    }
}
