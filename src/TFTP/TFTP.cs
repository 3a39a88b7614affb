/*
 * Shared base for client and server: it binds one UDP socket to the given local endpoint and keeps
 * the directory that files are read from and written to.
 */
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace TFTP
{
    public abstract class TFTP
    {
        protected UdpClient _UDPClient;
        protected IPEndPoint _EndPoint;
        protected DirectoryInfo _WorkingDirectory;

        public TFTP(IPEndPoint ListenAddress, DirectoryInfo WorkingDirectory)
        {
			_UDPClient = new UdpClient(ListenAddress);
            _WorkingDirectory = WorkingDirectory;
        }
    }
}
