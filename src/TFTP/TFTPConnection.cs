using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace TFTP
{
    abstract class TFTPConnection
    {
        protected UdpClient _UDPClient;

        protected TFTPRequestPacket _Request;

        protected IPEndPoint _Destination;

        protected DateTime _LastSentPacketTime;
        protected TFTPPacket _LastSentPacket;

        protected bool _IsOpen;
        public bool IsOpen { get { return _IsOpen; } }

        protected abstract void ProcessReceivedPacket(TFTPPacket Packet);

        public TFTPConnection(TFTPRequestPacket Request, IPEndPoint Destination)
        {
            _UDPClient = new UdpClient(0);
            _Request = Request;
            _Destination = Destination;
            _LastSentPacketTime = DateTime.Now;
            _UDPClient.BeginReceive(ConnectionReceive_Callback, this);
            _IsOpen = true;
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
            IPEndPoint parentEndPoint = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                TFTPPacket Packet = TFTPPacket.FromBytes(parentUDP.EndReceive(Result, ref parentEndPoint));
                this.ProcessReceivedPacket(Packet);

                if (_IsOpen)
                {
                    parentUDP.BeginReceive(this.ConnectionReceive_Callback, this);
                }
            }
            catch (SocketException)
            {
                //Client closed while trying to recieve data, stop do nothing
            }
        }

        protected void ConnectionTransmit_Callback(IAsyncResult Result)
        {
            UdpClient parentUDP = ((TFTPConnection)Result.AsyncState)._UDPClient;
            parentUDP.EndSend(Result);
        }
    }
}
