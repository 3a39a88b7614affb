/*
 * Tracks one remote ArtNet node: the latest poll reply that describes it and the RDM devices it
 * proxies. Table-of-devices packets add UIDs to the proxied list, poll replies refresh the
 * properties when their IP matches, and RDM responses are routed by source UID to the matching
 * proxied devices.
 */
using RDM;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ArtNet
{
    public class ArtNetDevice
    {
        private List<RDMDevice> _ProxiedRDMDevices;
        private ArtNetPacketPollReply _Properties;

        public ReadOnlyCollection<RDMDevice> ProxiedRDMDevices => _ProxiedRDMDevices.AsReadOnly();
        public ArtNetPacketPollReply Properties => _Properties;

        /// <summary>
        /// Adds a device per UID not already held; as the list grows inside the loop, a UID
        /// repeated in one packet is added once.
        /// </summary>
        public void UpdateDevices(ArtNetPacketTodData Devices)
        {
            foreach (UID uid in Devices.UIDs)
            {
                RDMDevice newDev = new RDMDevice(uid);
                bool alreadyContained = false;
                foreach (RDMDevice rDev in _ProxiedRDMDevices)
                {
                    if (rDev.UID.Equals(newDev.UID))
                    {
                        alreadyContained = true;
                    }
                }

                if (!alreadyContained)
                {
                    _ProxiedRDMDevices.Add(newDev);
                }
            }
        }

        public void UpdateDeviceProperties(ArtNetPacketPollReply PollReply)
        {
            // A reply from another IP is ignored, so properties only follow the node first passed
            // to the constructor.
            if (PollReply.IP.Equals(Properties.IP))
            {
                _Properties = PollReply;
            }
        }

        public void UpdateProxiedDeviceParameters(RDMResponse Response)
        {
            foreach (RDMDevice device in _ProxiedRDMDevices)
            {
                if (device.UID.Equals(Response.Source))
                {
                    device.UpdateParameters(Response.ParameterData);
                }
            }
        }

        public ArtNetDevice(ArtNetPacketPollReply PollReply)
        {
            _Properties = PollReply;
            _ProxiedRDMDevices = new List<RDMDevice>();
        }

        public override string ToString()
        {
            return _Properties.IP.ToString() + " RDM Devices: " + _ProxiedRDMDevices.Count.ToString();
        }
    }
}
