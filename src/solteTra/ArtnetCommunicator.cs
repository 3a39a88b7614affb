/*
 * Sends and receives Art-Net packets over one UDP socket and keeps a table of devices that
 * answered with poll replies. The constructor binds the socket and starts two background workers.
 * Callers add packets with EnqueuePacket, the transmit worker dequeues and sends them one at a
 * time, and the receive worker polls the socket, decodes datagrams and folds poll replies into a
 * device dictionary keyed by IP. Three mutexes split the shared state: one guards the socket and
 * send queue, one guards the device dictionary, and one serializes the packet events. Events fire
 * on a worker thread or on the thread of whichever caller raised them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ComponentModel;
using System.Net.Sockets;
using System.Threading;
using ArtNet;
using System.Net.NetworkInformation;
using System.Collections.ObjectModel;

namespace solteTra
{
    public class ArtnetCommunicator
    {
        /// <summary>
        /// Standard ArtNet port
        /// </summary>
        public const int ARTNETPORT = 6454;
        /// <summary>
        /// Alternate ArtNet port
        /// </summary>
        public const int ALTARTNETPORT = 16454;


        private int _ArtNetPort = ARTNETPORT;

        private UdpClient _UDPClient;
        private BackgroundWorker _ReceiveWorker;
        private BackgroundWorker _TransmitWorker;
        /// <summary>
        /// Guards _UDPClient and _PacketsToSend; the receive worker reads the socket without taking
        /// it.
        /// </summary>
        private Mutex _TransmitMutex;
        /// <summary>
        /// Taken around both packet events so a receive handler and a transmit handler never run at
        /// the same time.
        /// </summary>
        private Mutex _EventMutex;
        /// <summary>
        /// Guards _ArtNetDevices. DeviceListUpdatedEvent is raised while this lock is held and
        /// receives a snapshot array, not the live dictionary.
        /// </summary>
        private Mutex _DeviceListMutex;
        private Queue<ArtNetQueuedPacket> _PacketsToSend;
        private IPEndPoint _BindPoint;
        /// <summary>
        /// Keyed by the IP reported in each poll reply, so a device that answers again updates its
        /// entry instead of adding a second one.
        /// </summary>
        private Dictionary<IPAddress, ArtNetDevice> _ArtNetDevices;

        public IPEndPoint BindPoint { get { return _BindPoint; } }

        public delegate void ArtNetPacketHandler(ArtNetPacket Packet);
        public event ArtNetPacketHandler ReceivedArtNetPacketEvent;
        public event ArtNetPacketHandler TransmittedArtNetPacketEvent;

        public delegate void ArtNetDeviceListUpdated(ReadOnlyCollection<ArtNetDevice> Devices);
        public event ArtNetDeviceListUpdated DeviceListUpdatedEvent;

        /// <summary>
        /// Number of ArtNetDevices that we have received ArtPollReplys from
        /// </summary>
        public int NumberDevices { get { return _ArtNetDevices.Count; } }

        public int ArtNetPort 
        {
            get { return _ArtNetPort; }
            set {  _ArtNetPort = value; }
        }

        /// <summary>
        /// If the requested endpoint cannot be bound, binds the same address on a system-chosen
        /// port. The queue and device dictionary exist before the workers start.
        /// </summary>
        public ArtnetCommunicator(IPEndPoint BindPoint)
        {
            try
            {
                _UDPClient = new UdpClient(BindPoint);
                _BindPoint = BindPoint;
            }
            catch
            {
                _BindPoint = new IPEndPoint(BindPoint.Address, 0);              // Try again with random port number
                // A failure of this port-0 retry is not caught and propagates out of the
                // constructor.
                _UDPClient = new UdpClient(_BindPoint);
            }
            // Broadcast is enabled so packets can be sent to subnet broadcast addresses such as
            // those from GetBroadcastAddress.
            _UDPClient.EnableBroadcast = true;
            _TransmitMutex = new Mutex();
            _EventMutex = new Mutex();
            _DeviceListMutex = new Mutex();

            _PacketsToSend = new Queue<ArtNetQueuedPacket>();
            _ArtNetDevices = new Dictionary<IPAddress, ArtNetDevice>();

            _ReceiveWorker = new BackgroundWorker();
            _ReceiveWorker.DoWork += _ReceiveWorker_DoWork;
            _ReceiveWorker.WorkerSupportsCancellation = true;
            _ReceiveWorker.RunWorkerAsync();

            _TransmitWorker = new BackgroundWorker();
            _TransmitWorker.DoWork += _TransmitWorker_DoWork;
            _TransmitWorker.WorkerSupportsCancellation = true;
            _TransmitWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Lists the IPv4 addresses of Ethernet and Wi-Fi adapters that are up, each with its mask,
        /// computed broadcast address and adapter description. An adapter whose query throws is
        /// logged and skipped, so the result may be empty.
        /// </summary>
        static public List<NetworkAdapterSettings> GetLocalIPAddresses()
        {
            List<NetworkAdapterSettings> IPs = new List<NetworkAdapterSettings>();

            var ActiveListeners = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();

            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                try
                {
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet || adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || adapter.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet || adapter.NetworkInterfaceType == NetworkInterfaceType.FastEthernetT) //select needed adapter
                    {
                        if (adapter.OperationalStatus == OperationalStatus.Up)    // is connected
                        {
                            foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                            {
                                if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    IPs.Add(new NetworkAdapterSettings(ip.Address, ip.IPv4Mask, GetBroadcastAddress(ip.Address, ip.IPv4Mask), adapter.Description));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(ex.Message);
                }
            }
            return IPs;
        }

        /// <summary>
        /// Same as GetLocalIPAddresses but without the adapter-type filter, so every adapter that
        /// is up contributes its IPv4 addresses.
        /// </summary>
        static public List<NetworkAdapterSettings> GetAllLocalIPAddresses()
        {
            List<NetworkAdapterSettings> IPs = new List<NetworkAdapterSettings>();

            IPGlobalProperties p = IPGlobalProperties.GetIPGlobalProperties();
            var ActiveListeners = p.GetActiveUdpListeners();
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface adapter in adapters)
            {
                try
                {
                    if (adapter.OperationalStatus == OperationalStatus.Up)    // is connected
                    {
                        foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                        {
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                IPs.Add(new NetworkAdapterSettings(ip.Address, ip.IPv4Mask, GetBroadcastAddress(ip.Address, ip.IPv4Mask), adapter.Description));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Write(ex.Message);
                }
            }
            return IPs;
        }

        /// <summary>
        /// Holds the transmit lock so the sender never uses a closed client. If the new bind fails,
        /// it falls back to a random port, in which case the device list is not cleared.
        /// </summary>
        public void ReBind(IPEndPoint BindPoint)
        {
            // Waits with no timeout, so this blocks until the transmit worker finishes its current
            // send.
            if (_TransmitMutex.WaitOne())
            {
                try
                {
                    if (_UDPClient != null)
                    {
                        _UDPClient.Close();
                    }
                    _UDPClient = new UdpClient(BindPoint);
                    _UDPClient.EnableBroadcast = true;
                    _BindPoint = BindPoint;
                    // ClearDetectedDevices waits only 10 ms for the device lock, so the list can
                    // stay as it was if the receive worker holds that lock.
                    ClearDetectedDevices();
                }
                catch (SocketException)
                {
                    _BindPoint = new IPEndPoint(BindPoint.Address, 0);              // Try again with random port number
                    _UDPClient = new UdpClient(_BindPoint);
                    _UDPClient.EnableBroadcast = true;
                }
                finally
                {
                    _TransmitMutex.ReleaseMutex();
                }
            }
        }

        public void ClearDetectedDevices()
        {
            // Gives up after 10 ms, in which case nothing is cleared and no event is raised.
            if (_DeviceListMutex.WaitOne(10))
            {
                try
                {
                    _ArtNetDevices.Clear();
                    if(DeviceListUpdatedEvent!=null)
                        DeviceListUpdatedEvent(new ReadOnlyCollection<ArtNetDevice>(_ArtNetDevices.Values.ToArray()));
                }
                finally
                {
                    _DeviceListMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Looks the device up by its current IP; after a timed-out lock or an unknown IP, nothing
        /// changes and no event fires.
        /// </summary>
        public void RemoveDevice(ArtNetDevice Device)
        {
            if (_DeviceListMutex.WaitOne(10))
            {
                try
                {
                    if (_ArtNetDevices.ContainsKey(Device.Properties.IP))
                    {
                        _ArtNetDevices.Remove(Device.Properties.IP);
                        if(DeviceListUpdatedEvent!=null)
                            DeviceListUpdatedEvent(new ReadOnlyCollection<ArtNetDevice>(_ArtNetDevices.Values.ToArray()));
                    }
                }
                finally
                {
                    _DeviceListMutex.ReleaseMutex();
                }
            }
        }


        public void EnqueuePacket(ArtNetPacket Packet, IPEndPoint Destination)
        {
            // Waits at most 100 ms for the lock; on timeout the packet is not queued and nothing
            // reports it.
            if (_TransmitMutex.WaitOne(100))
            {
                // Stamps the packet with the bound address, which stays the requested IP even
                // after a port-0 fallback.
                Packet.Source = BindPoint.Address;
                _PacketsToSend.Enqueue(new ArtNetQueuedPacket(Destination, Packet));
                _TransmitMutex.ReleaseMutex();
            }
        }

        private void _ReceiveWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Polls rather than blocking in Receive: with nothing available it sleeps 50 ms, so
            // cancellation is checked regularly while idle.
            while (!_ReceiveWorker.CancellationPending)
            {
                if (_UDPClient != null && _UDPClient.Client != null)
                {
                    try
                    {
                        if (_UDPClient.Available > 0)
                        {
                            IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);
                            byte[] received = _UDPClient.Receive(ref remoteEP);

                            // Compares only the address, so every datagram from the local IP is
                            // dropped, including ones sent by other programs on this host.
                            if (!remoteEP.Address.Equals(_BindPoint.Address))       // Ignore own packets
                            {
                                // A null from FromBytes means the datagram was not decoded, and it
                                // is dropped without raising an event.
                                ArtNetPacket Packet = ArtNetPacket.FromBytes(received, remoteEP.Address);
                                if (Packet != null)
                                {
                                    if (Packet.GetType() == typeof(ArtNetPacketPollReply))
                                    {
                                        ArtNetPacketPollReply PollReply = (ArtNetPacketPollReply)Packet;
                                        // The device list is updated before the packet event
                                        // fires, so a handler for this poll reply already sees the
                                        // device.
                                        UpdateDeviceList(PollReply);
                                    }
                                    if (_EventMutex.WaitOne())
                                    {
                                        try
                                        {
                                            if (ReceivedArtNetPacketEvent != null)
                                                ReceivedArtNetPacketEvent(Packet);
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Write(ex.Message);
                                        }
                                        _EventMutex.ReleaseMutex();
                                    }
                                }
                            }
                        }
                        else
                        {
                            Thread.Sleep(50);
                        }
                    }
                    catch (SocketException)
                    {
                        // A client closed or replaced by ReBind can throw here; the loop waits 50
                        // ms and then tries again with whichever client is current.
                        Thread.Sleep(50);
                    }
                    catch (Exception)
                    {// Problems with accessing _Client.Available
                        Thread.Sleep(50);
                    }
                }
            }
            e.Cancel = true;
        }

        private void _TransmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!_TransmitWorker.CancellationPending)
            {
                // Starts as true, meaning sleep after this pass, and is cleared only when more
                // than one packet is queued, so a backlog drains without pauses. With 3 queued it
                // sends one and loops at once; with 1 queued it sends it and then sleeps 50 ms.
                bool _DoWorkError = true;
                if (_TransmitMutex.WaitOne(100))
                {
                    try
                    {
                        if (_PacketsToSend.Count > 0)
                        {
                            if (_PacketsToSend.Count > 1)
                            { 
                                _DoWorkError = false;
                            }

                            ArtNetQueuedPacket packet = _PacketsToSend.Dequeue();
                            // The send runs while the transmit lock is held, so ReBind cannot
                            // close the client in the middle of it.
                            _UDPClient.Send(packet.Packet.GetBytes().ToArray(), packet.Packet.GetBytes().Count, packet.Destination);
                            // The transmit event runs with the transmit lock still held, so a
                            // handler that calls EnqueuePacket from this thread re-enters the
                            // mutex, which Mutex allows for its owning thread.
                            if (_EventMutex.WaitOne())
                            {
                                try
                                {
                                    if (TransmittedArtNetPacketEvent != null)
                                    {
                                        TransmittedArtNetPacketEvent(packet.Packet);
                                    }
                                }
                                catch(Exception ex)
                                {
                                    Log.Write(ex.Message);
                                }
                                _EventMutex.ReleaseMutex();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed send is logged, and the packet, already dequeued, is not
                        // retried.
                        Log.Write(ex.Message);
                    }
                    _TransmitMutex.ReleaseMutex();
                }

                if (_DoWorkError) 
                {
                    Thread.Sleep(50);
                }
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Waits with no timeout, unlike ClearDetectedDevices and RemoveDevice, so a poll reply is
        /// never skipped because of lock contention.
        /// </summary>
        private void UpdateDeviceList(ArtNetPacketPollReply PollReply)
        {
            if (_DeviceListMutex.WaitOne())
            {
                try
                {
                    ArtNetDevice device = new ArtNetDevice(PollReply);
                    if (!_ArtNetDevices.ContainsKey(PollReply.IP))
                    {
                        _ArtNetDevices.Add(PollReply.IP, device);
                    }
                    else
                    {
                        _ArtNetDevices[PollReply.IP].UpdateDeviceProperties(PollReply);
                    }

                    if (DeviceListUpdatedEvent != null)
                        DeviceListUpdatedEvent(new ReadOnlyCollection<ArtNetDevice>(_ArtNetDevices.Values.ToArray()));
                }
                finally
                {
                    _DeviceListMutex.ReleaseMutex();
                }
            }
        }

        static public IPAddress GetBroadcastAddress(IPAddress address, IPAddress mask)
        {
            uint ipAddress = BitConverter.ToUInt32(address.GetAddressBytes(), 0);
            uint ipMaskV4 = BitConverter.ToUInt32(mask.GetAddressBytes(), 0);
            uint broadCastIpAddress = ipAddress | ~ipMaskV4;

            return new IPAddress(BitConverter.GetBytes(broadCastIpAddress));
        }
    }
}
