/*
 * Listens on UDP port 69 on every interface for read and write requests, and starts a connection
 * for each one, which then talks to the client from its own socket. The receive callback adds
 * connections and a timer removes them, both holding a lock on the list. A connection leaves the
 * list once IsOpen is false, meaning it finished, gave up retrying, or went 30 seconds without
 * sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Threading;

namespace TFTP
{
    public class TFTPServer : TFTP
    {
        private List<TFTPConnection> _Connections;

        private Timer _CleanupTimer;

        public TFTPServer(DirectoryInfo WorkingDirectory)
            : base(new IPEndPoint(IPAddress.Any, 69), WorkingDirectory)
        {
            _Connections = new List<TFTPConnection>();
            _UDPClient.BeginReceive(ServerReceive_Callback, this);

            _CleanupTimer = new Timer(CleanupTimer_Callback, this, 1000, 1000);
        }

        private void CleanupTimer_Callback(Object State)
        {
            lock (_Connections)
            {
                for (int i = 0; i < _Connections.Count; ++i)
                {
                    if (_Connections[i].IsOpen == false)
                    {
                        _Connections[i].Close();
                        // Decrementing i makes the loop check the element that moved into the
                        // removed slot.
                        _Connections.RemoveAt(i--);
                    }
                }
            }
        }

        private void ServerReceive_Callback(IAsyncResult Result)
        {
            UdpClient parentUDP = ((TFTPServer)Result.AsyncState)._UDPClient;

            IPEndPoint parentEndPoint = ((TFTPServer)Result.AsyncState)._EndPoint;
            try
            {
                // EndReceive sets parentEndPoint to the requester's address, which becomes the
                // connection's destination.
                TFTPPacket Packet = TFTPPacket.FromBytes(parentUDP.EndReceive(Result, ref parentEndPoint));

                lock (_Connections)
                {
                    // Packets other than requests are ignored here.
                    if (Packet.OpCode == TFTPOpCode.WriteRequest)
                    {
                        _Connections.Add(new TFTPConnection_PUT(_WorkingDirectory, (TFTPRequestPacket)Packet, parentEndPoint));
                    }
                    else if (Packet.OpCode == TFTPOpCode.ReadRequest)
                    {
                        _Connections.Add(new TFTPConnection_GET(_WorkingDirectory, (TFTPRequestPacket)Packet, parentEndPoint));
                    }
                }
            }
            catch (Exception)
            {
                // A request that can't be read or served is dropped, and the server goes on listening.
            }

            // Receiving is re-armed after every request, whether it failed or not.
            parentUDP.BeginReceive(ServerReceive_Callback, this);

        }
    }
}
