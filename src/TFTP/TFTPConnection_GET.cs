/*
 * Serves one read request from its own socket. The file is opened inside the working directory and
 * sent in blocks of up to 512 bytes, each one only after the client acknowledges the block before
 * it. The constructor sends block 1, ProcessReceivedPacket advances on matching acks, and
 * Timer_Callback repeats the last block after more than four seconds of silence. Ending, whether
 * by a short block or after six resends, only clears _IsOpen; the server's cleanup then calls
 * Close.
 */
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
        private FileStream _FileReader;

        private Timer _TimeoutTimer;
        private int _TimeoutRetryCounter;

        public TFTPConnection_GET(DirectoryInfo WorkingDirectory, TFTPRequestPacket Request, IPEndPoint Destination)
            : base(Request, Destination)
        {
            // If the file can't be opened or lies outside the working directory, the socket is
            // released and the exception passes to the server, which drops the request.
            try
            {
                _FileReader = File.OpenRead(GetLocalPath(WorkingDirectory, Request.FileName));
            }
            catch
            {
                base.Close();
                throw;
            }
            SendPacket(new TFTPDataPacket(1, ReadBlock()));

            _TimeoutTimer = new Timer(Timer_Callback, null, 1000, 1000);
            _TimeoutRetryCounter = 0;
        }

        /// <summary>
        /// The next block of up to 512 bytes, sent as the file holds them.
        /// </summary>
        private byte[] ReadBlock()
        {
            byte[] Block = new byte[512];
            int Count = 0, Read;
            // Read may return fewer bytes than asked, so the loop keeps filling the block until it
            // holds 512 bytes or the file ends.
            while (Count < 512 && (Read = _FileReader.Read(Block, Count, 512 - Count)) > 0)
            {
                Count += Read;
            }
            // At end of file this gives an empty block. For example, a 512-byte file goes out as a
            // full block 1 followed by an empty block 2.
            Array.Resize(ref Block, Count);
            return Block;
        }

        public override void Close()
        {
            _TimeoutTimer.Dispose();
            _FileReader.Close();
            base.Close();
        }

        /// <summary>
        /// Follows the same schedule as the client's timer: it resends once more than four seconds
        /// pass without sending, and it ends the connection after six resends.
        /// </summary>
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
                // The cast holds because this class only ever sends data packets.
                TFTPDataPacket LastDataPacket = (TFTPDataPacket)_LastSentPacket;
                // Acks for other blocks are ignored, and the timer covers any losses.
                if (LastDataPacket.BlockNumber == AckPacket.BlockNumber)
                {
                    _TimeoutRetryCounter = 0;
                    if (LastDataPacket.Data.Length < 512)
                    {
                        _FileReader.Close();
                        _IsOpen = false;
                        return;
                    }
                    SendPacket(new TFTPDataPacket(Convert.ToUInt16(AckPacket.BlockNumber + 1), ReadBlock()));
                }
            }
        }
    }
}
