using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace TFTP
{
    /// <summary>
    /// One server-side transfer on its own socket. Replies to the client therefore come from a port
    /// other than 69.
    /// </summary>
    abstract class TFTPConnection
    {
        protected UdpClient _UDPClient;

        protected TFTPRequestPacket _Request;

        protected IPEndPoint _Destination;

        protected DateTime _LastSentPacketTime;
        protected TFTPPacket _LastSentPacket;

        protected bool _IsOpen;
        /// <summary>
        /// False once the transfer has ended, or when nothing has been sent for 30 seconds.
        /// </summary>
        public bool IsOpen { get { return _IsOpen && (DateTime.Now - _LastSentPacketTime).TotalSeconds < 30; } }

        protected abstract void ProcessReceivedPacket(TFTPPacket Packet);

        public TFTPConnection(TFTPRequestPacket Request, IPEndPoint Destination)
        {
            // Port 0 lets the system pick a free port.
            _UDPClient = new UdpClient(0);
            _Request = Request;
            _Destination = Destination;
            // Counts as a send, so IsOpen stays true for the first 30 seconds.
            _LastSentPacketTime = DateTime.Now;
            _UDPClient.BeginReceive(ConnectionReceive_Callback, this);
            _IsOpen = true;
        }

        /// <summary>
        /// Resolves FileName under WorkingDirectory and throws when the result lies outside it, so
        /// a name like "..\x" is refused. The added separator keeps a sibling such as "files2" from
        /// matching the base "files". Case is ignored.
        /// </summary>
        protected static string GetLocalPath(DirectoryInfo WorkingDirectory, string FileName)
        {
            string BasePath = Path.GetFullPath(WorkingDirectory.FullName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string FullPath = Path.GetFullPath(BasePath + FileName);
            if (!FullPath.StartsWith(BasePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new UnauthorizedAccessException("File name is outside the working directory");
            }
            return FullPath;
        }

        /// <summary>
        /// Releases the socket; the server calls it once the connection is no longer open.
        /// </summary>
        public virtual void Close()
        {
            _IsOpen = false;
            _UDPClient.Close();
        }

        public void SendPacket(TFTPPacket Packet)
        {
            // Recorded before sending, so an answer that comes back at once finds the packet it answers.
            _LastSentPacket = Packet;
            _LastSentPacketTime = DateTime.Now;
            byte[] Data = Packet.GetBytes();
            _UDPClient.BeginSend(Data, Data.Length, _Destination, ConnectionTransmit_Callback, this);
        }

        protected void ConnectionReceive_Callback(IAsyncResult Result)
        {
            UdpClient parentUDP = ((TFTPConnection)Result.AsyncState)._UDPClient;
            // Filled in by EndReceive with the sender's address.
            IPEndPoint parentEndPoint = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                TFTPPacket Packet = TFTPPacket.FromBytes(parentUDP.EndReceive(Result, ref parentEndPoint));
                this.ProcessReceivedPacket(Packet);
            }
            catch (ObjectDisposedException)
            {
                //Connection closed while trying to recieve data, stop do nothing
                return;
            }
            catch (Exception)
            {
                // A packet that can't be read, or an error the socket reports, is dropped.
            }

            // Once the connection is closed, no new receive is started.
            if (_IsOpen)
            {
                parentUDP.BeginReceive(this.ConnectionReceive_Callback, this);
            }
        }

        protected void ConnectionTransmit_Callback(IAsyncResult Result)
        {
            UdpClient parentUDP = ((TFTPConnection)Result.AsyncState)._UDPClient;
            parentUDP.EndSend(Result);
        }
    }
}
