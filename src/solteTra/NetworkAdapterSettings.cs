/*
 * Holds one network adapter's address, subnet mask, broadcast address and description, set once by
 * the constructor and only read afterwards.
 */
using System.Net;

namespace solteTra
{
    public class NetworkAdapterSettings
    {
        private IPAddress _IP;
        private IPAddress _SubnetMask;
        private IPAddress _Broadcast;
        private string _Description;

        public IPAddress IP
        {
            get { return _IP; }
        }

        public IPAddress SubnetMask
        {
            get { return _SubnetMask; }
        }

        public IPAddress Broadcast
        {
            get { return _Broadcast; }
        }

        public string Description
        {
            get { return _Description; }
        }

        public NetworkAdapterSettings(IPAddress IP, IPAddress SubnetMask, IPAddress Broadcast, string Description)
        {
            _IP = IP;
            _SubnetMask = SubnetMask;
            _Broadcast = Broadcast;
            _Description = Description;
        }

        /// <summary>
        /// Shows only the address, so a list that displays these objects by their string lists them
        /// by IP; built with a null IP, this call throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return IP.ToString();
        }
    }
}
