/*
 * Receives one uploaded file from its own socket. It creates the file inside the working directory
 * and answers the write request with ack 0. It then writes and acknowledges each next data block
 * until a block shorter than 512 bytes arrives. It has no timer of its own, so if the client goes
 * quiet it relies on IsOpen turning false 30 seconds after its last send.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace TFTP
{
    class TFTPConnection_PUT : TFTPConnection
    {
        private BinaryWriter _FileWriter;

        public TFTPConnection_PUT(DirectoryInfo WorkingDirectory, TFTPRequestPacket Request, IPEndPoint Destination)
            : base(Request, Destination)
        {
            try
            {
                FileStream NewFile = new FileStream(GetLocalPath(WorkingDirectory, Request.FileName), FileMode.Create);
                _FileWriter = new BinaryWriter(NewFile);
            }
            catch
            {
                base.Close();
                throw;
            }

            // Ack 0 tells the client to start with block 1.
            SendPacket(new TFTPAcknowledgePacket(0));
        }

        public override void Close()
        {
            _FileWriter.Close();
            base.Close();
        }

        protected override void ProcessReceivedPacket(TFTPPacket Packet)
        {
            if (this._IsOpen && Packet.OpCode == TFTPOpCode.Data)
            {
                TFTPDataPacket DataPacket = (TFTPDataPacket)Packet;
                // Only acks are ever sent from here, so the cast holds.
                TFTPAcknowledgePacket LastAck = (TFTPAcknowledgePacket)_LastSentPacket;
                // The expected block is one past the last ack, so block 1 follows ack 0. The
                // ushort cast wraps 65535 to 0.
                if (DataPacket.BlockNumber != (ushort)(LastAck.BlockNumber + 1))
                {
                    // A block already written comes again when its ack was lost: ack again, write once.
                    SendPacket(LastAck);
                    return;
                }
                _FileWriter.Write(DataPacket.Data);
                SendPacket(new TFTPAcknowledgePacket(DataPacket.BlockNumber));
                if (DataPacket.Data.Length < 512)
                {
                    // This only marks the connection closed. The server's cleanup later removes
                    // it, and Close then closes the writer again.
                    _IsOpen = false;
                    _FileWriter.Flush();
                    _FileWriter.Close();
                }
            }
        }
    }
}
