// Node stand-in: a console program that plays one Art-Net node of the configured family so the
// configuration tool can be run without hardware. It is not a device: it keeps its settings,
// names, shows and DMX in memory and in its folder, and reads and writes every packet with the
// project's own classes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ArtNet;
using TFTP;

namespace NodeStandIn
{
    class Node
    {
        IPAddress _IP = IPAddress.Parse("2.0.0.10"), _Mask = IPAddress.Parse("255.0.0.0"), _Gateway = IPAddress.Any;
        byte[] _MAC = { 0x00, 0x1A, 0x19, 0x34, 0x00, 0x0A };
        ushort _Firmware = 0x0C03;          // low byte major, high byte minor: 3.12
        byte _Ports = 4;
        DirectoryInfo _Folder = new DirectoryInfo(".");
        string _ShortName = "Node", _LongName = "Art-Net node stand-in", _NodeReport = "#0001 [0000] Power On";

        // The stored settings, one packet of each settings class, returned on request.
        readonly Dictionary<Type, ArtNetPacket> _Stored = new Dictionary<Type, ArtNetPacket>();
        static readonly Dictionary<Type, ArtNetPacketOpcode> Replies = new Dictionary<Type, ArtNetPacketOpcode>
        {
            { typeof(ArtNetPacketSettings), ArtNetPacketOpcode.SettingsReply },
            { typeof(ArtNetPacketSettingsNew), ArtNetPacketOpcode.SettingsNewReply },
            { typeof(ArtNetPacketLeDMXSettings), ArtNetPacketOpcode.LeDMXSettingsReply },
        };
        ArtNetPacketSettingsNew SettingsNew { get { return (ArtNetPacketSettingsNew)_Stored[typeof(ArtNetPacketSettingsNew)]; } }
        readonly Dictionary<ushort, byte[]> _Universes = new Dictionary<ushort, byte[]>();
        readonly Dictionary<int, string> _Descriptions = new Dictionary<int, string>(), _FollowOns = new Dictionary<int, string>();
        string _Script = "";
        int _SelectedShow, _RecordingShow = -1;
        TimeSpan _ClockOffset = TimeSpan.Zero;
        IPEndPoint _Controller, _DiagnosticsTo;
        const byte DiagnosticsPriority = 0x10;
        byte _LowestPriority;
        ushort _LogIndex;               // the lowest diagnostics priority the last ArtPoll asked for
        TFTPServer _TFTPServer;
        readonly object _Lock = new object();

        public Node(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--ip": _IP = IPAddress.Parse(v); break;
                    case "--mac": _MAC = v.Split(':').Select(b => byte.Parse(b, NumberStyles.HexNumber)).ToArray(); break;
                    case "--firmware": var f = v.Split('.'); _Firmware = (ushort)(byte.Parse(f[0]) | (byte.Parse(f[1]) << 8)); break;
                    case "--ports": _Ports = byte.Parse(v); break;
                    case "--folder": _Folder = Directory.CreateDirectory(v); break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            var settings = new ArtNetPacketSettings(_Ports);
            var settingsNew = new ArtNetPacketSettingsNew { Version = 0x0251 };  // the layout version the program writes and reads
            _Stored[typeof(ArtNetPacketSettings)] = settings;
            _Stored[typeof(ArtNetPacketSettingsNew)] = settingsNew;
            _Stored[typeof(ArtNetPacketLeDMXSettings)] = new ArtNetPacketLeDMXSettings { OutputRate = 40, MasterLevel = 255, AlternateMappingMasterLevel = 255 };
            for (int i = 0; i < 4; i++)
            {
                // Ports output the DMX they receive (Transmit, DMX-OUT); the last port reads it back
                // in through a loop-back cable (Receive, DMX-IN Art-Net).
                foreach (var port in new[] { i < _Ports ? settings.PortSettings[i] : null, settingsNew.PortSettings[i] })
                {
                    if (port == null) continue;
                    port.DMXUniverse = (ushort)i;
                    port.OperationMode = (i == _Ports - 1 && _Ports > 1) ? OperationMode.Receive : OperationMode.Transmit;
                    port.UpdateRate = 40;
                }
            }
        }

        public void Run()
        {
            foreach (int port in new[] { 6454, 16454 })
            {
                var client = new UdpClient(new IPEndPoint(IPAddress.Any, port)) { EnableBroadcast = true };
                new Thread(() => Receive(client)) { IsBackground = true }.Start();
            }
            Console.WriteLine("node {0} MAC {1} firmware {2}.{3} ports {4} folder {5}", _IP, BitConverter.ToString(_MAC), _Firmware & 0xFF, _Firmware >> 8, _Ports, _Folder.FullName);
            while (true)
            {
                Thread.Sleep(100);
                SendLoopBack();
            }
        }

        void Receive(UdpClient client)
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] bytes = client.Receive(ref from);
                try
                {
                    lock (_Lock)
                    {
                        string done = Handle(client, from, bytes);
                        if (done != null)
                        {
                            Say(client, done);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error on packet from {0}: {1}", from, ex.Message);
                }
            }
        }

        void Send(UdpClient client, IPEndPoint to, ArtNetPacket packet, ArtNetPacketOpcode? opcode = null)
        {
            byte[] bytes = packet.GetBytes().ToArray();
            if (opcode.HasValue)
            {
                bytes[8] = (byte)((ushort)opcode.Value & 0xFF);
                bytes[9] = (byte)((ushort)opcode.Value >> 8);
            }
            client.Send(bytes, bytes.Length, to);
        }

        /// <summary>
        /// Prints what was done and, with diagnostics enabled, sends it as DiagData.
        /// </summary>
        void Say(UdpClient client, string line)
        {
            Console.WriteLine(line);
            if (_DiagnosticsTo != null && DiagnosticsPriority >= _LowestPriority)
            {
                Send(client, _DiagnosticsTo, new ArtNetPacketDiagData(Encoding.ASCII.GetBytes(line).ToList()) { Priority = DiagnosticsPriority, LogIndex = _LogIndex++ });
            }
        }

        string Handle(UdpClient client, IPEndPoint from, byte[] bytes)
        {
            if (ArtNetPacket.IsArtNetPacket(bytes, ArtNetPacketOpcode.Poll, 14))
            {
                _Controller = from;
                _LowestPriority = bytes[13];
                Send(client, from, PollReply(from.Port));
                return "ArtPoll from " + from + ": replied " + _IP + " " + _ShortName;
            }
            if (ArtNetPacket.IsArtNetPacket(bytes, ArtNetPacketOpcode.Snapshot, 14))
            {
                var taken = new List<string>();
                for (int i = 0; i < 4; i++)
                {
                    if ((bytes[13] & (1 << i)) != 0)
                    {
                        ushort universe = SettingsNew.PortSettings[i].DMXUniverse;
                        byte[] values;
                        File.WriteAllBytes(Path.Combine(_Folder.FullName, "snapshot" + (i + 1) + ".dmx"), _Universes.TryGetValue(universe, out values) ? values : new byte[512]);
                        taken.Add((i + 1).ToString());
                    }
                }
                _NodeReport = "#0001 [0001] Snapshot port " + string.Join(",", taken);
                return "ArtSnapshot: stored scene of port " + string.Join(",", taken);
            }
            if (ArtNetPacket.IsArtNetPacket(bytes, ArtNetPacketOpcode.TimeSync, 24))
            {
                var time = new DateTime((bytes[20] << 8 | bytes[21]) + 1900, bytes[19] + 1, bytes[18], bytes[17], bytes[16], bytes[15]);
                _ClockOffset = time - DateTime.Now;
                return "ArtTimeSync: clock set to " + Clock();
            }
            ArtNetPacket packet = ArtNetPacket.FromBytes(bytes, from.Address);
            if (packet != null && Replies.ContainsKey(packet.GetType()))
            {
                dynamic settings = packet;
                string name = packet.GetType().Name.Substring("ArtNetPacket".Length);
                if (packet is ArtNetPacketSettingsNew && !((byte[])settings.MAC).SequenceEqual(_MAC) && ((byte[])settings.MAC).Any(b => b != 0)) return null;
                if (settings.Command == SettingsCommand.RequestSettings)
                {
                    dynamic stored = _Stored[packet.GetType()];
                    stored.MAC = _MAC; stored.IP = _IP; stored.SubnetMask = _Mask; stored.Gateway = _Gateway;
                    Send(client, from, stored, Replies[packet.GetType()]);
                    return name + " request: replied";
                }
                if (settings.Command == SettingsCommand.EnterBootloader) return EnterBootloader();
                _Stored[packet.GetType()] = packet;
                if (!settings.IP.Equals(IPAddress.Any))
                {
                    _IP = settings.IP; _Mask = settings.SubnetMask; _Gateway = settings.Gateway;
                }
                string text = name + " " + settings.Command + ": network " + _IP + "/" + _Mask + " gw " + _Gateway + ", " + (packet is ArtNetPacketLeDMXSettings
                    ? "sync " + settings.SyncMode + " mapping " + settings.MappingMode + " rate " + settings.OutputRate + " group sizes " + string.Join(",", (byte[])settings.GroupSize)
                    : "ports " + string.Join(" ", ((ArtnetPortSettings[])settings.PortSettings).Select(p => p.OperationMode + ":" + p.DMXUniverse + "@" + p.DiscoveryPeriod + "s")));
                if (packet is ArtNetPacketSettingsNew)
                {
                    text += ", TFTP client " + settings.Tftp_Client_IPaddr + ", NTP " + settings.NTP_Server_IP + ", playback group " + settings.PlaybackGroup;
                }
                File.AppendAllText(Path.Combine(_Folder.FullName, "conf.yml"), name + ": \"" + text + "\"\n");
                return text;
            }
            if (packet is ArtNetPacketAddress)
            {
                var address = (ArtNetPacketAddress)packet;
                // Art-Net has a node keep its current name when ArtAddress sends an empty name
                // field; this stub takes the names as sent, even when they are empty.
                _ShortName = address.ShortName.TrimEnd('\0', ' ');
                _LongName = address.LongName.TrimEnd('\0', ' ');
                Send(client, from, PollReply(from.Port));
                return "ArtAddress: names now " + _ShortName + " / " + _LongName;
            }
            if (packet is ArtNetCommand)
            {
                string command = ((ArtNetCommand)packet).Data.TrimEnd('\0', ' ');
                if (command.StartsWith("DELETE="))
                {
                    var file = new FileInfo(Path.Combine(_Folder.FullName, command.Substring(7)));
                    bool existed = file.Exists;
                    file.Delete();
                    return "ArtCommand " + command + ": " + (existed ? "deleted" : "no such file");
                }
                return "ArtCommand " + command + ": ignored";
            }
            if (packet is ArtNetPacketDMX)
            {
                var dmx = (ArtNetPacketDMX)packet;
                _Universes[dmx.Universe] = dmx.Data.ToArray();
                if (_RecordingShow > 0)
                {
                    using (var capture = File.Open(ShowFile(_RecordingShow), FileMode.Append)) capture.Write(dmx.Data.ToArray(), 0, dmx.Data.Count);
                }
                return null;
            }
            if (packet is ArtNetTrigger)
            {
                return Trigger(client, from, (ArtNetTrigger)packet);
            }
            return null;
        }

        string EnterBootloader()
        {
            if (_TFTPServer == null)
            {
                _TFTPServer = new TFTPServer(_Folder);
            }
            _NodeReport = "#0001 [0002] Bootloader";
            return "EnterBootloader: TFTP server on port 69 in " + _Folder.FullName;
        }

        string ShowFile(int show)
        {
            return Path.Combine(_Folder.FullName, "show" + show.ToString("000") + ".cap");
        }

        string Clock()
        {
            return (DateTime.Now + _ClockOffset).ToString("yyyy-MM-dd HH:mm:ss");
        }

        string Trigger(UdpClient client, IPEndPoint from, ArtNetTrigger trigger)
        {
            string data = (trigger.Data ?? "").TrimEnd('\0');
            string answer = null;
            int show = trigger.SubKey;
            switch (trigger.Key)
            {
                case 2:
                    if (trigger.SubKey == 'R') { _RecordingShow = _SelectedShow; File.WriteAllBytes(ShowFile(_SelectedShow), new byte[0]); }
                    if (trigger.SubKey == 'S') _RecordingShow = -1;
                    return "ArtTrigger " + (char)trigger.SubKey + " show " + _SelectedShow;
                case 3:
                    _SelectedShow = show;
                    return "ArtTrigger select show " + show;
                case 4:
                    switch ((char)trigger.SubKey)
                    {
                        case 'C': answer = Clock(); break;
                        case 'H': answer = "MAC " + BitConverter.ToString(_MAC) + " firmware " + (_Firmware & 0xFF) + "." + (_Firmware >> 8) + " ports " + _Ports; break;
                        case 'S': answer = new DriveInfo(_Folder.FullName).AvailableFreeSpace.ToString(); break;
                        case 'V': answer = new DriveInfo(_Folder.FullName).Name; break;
                        case 'N': _ClockOffset = TimeSpan.Zero; return "ArtTrigger NTP update: clock " + Clock();
                        case 'D': _DiagnosticsTo = data == "1" ? from : null; return "ArtTrigger diagnostics " + (data == "1" ? "enabled" : "disabled");
                    }
                    break;
                case 5:
                    if (data == "DELETE")
                    {
                        File.Delete(ShowFile(show));
                        _Descriptions.Remove(show); _FollowOns.Remove(show);
                        answer = "DELETE OK";
                    }
                    else
                    {
                        answer = File.Exists(ShowFile(show)) ? "SIZE" + new FileInfo(ShowFile(show)).Length : "ERROR no capture";
                    }
                    break;
                case 6:
                    if (data == "")
                    {
                        string followOn;
                        answer = show == 0 ? _Script : (_FollowOns.TryGetValue(show, out followOn) ? followOn : "none");
                    }
                    else if (show == 0) _Script = data == "DELETE" ? "" : data;
                    else if (data == "DELETE") _FollowOns.Remove(show);
                    else _FollowOns[show] = data;
                    break;
                case 7:
                    if (data == "")
                    {
                        string description;
                        answer = _Descriptions.TryGetValue(show, out description) ? description : "";
                    }
                    else _Descriptions[show] = data;
                    break;
            }
            if (answer != null)
            {
                Send(client, from, new ArtNetTrigger(106, 107, trigger.Key, trigger.SubKey, answer));
                return "ArtTrigger key " + trigger.Key + " sub " + trigger.SubKey + ": answered " + answer;
            }
            return "ArtTrigger key " + trigger.Key + " sub " + trigger.SubKey + ": stored " + data;
        }

        ArtNetPacketPollReply PollReply(int port)
        {
            var reply = new ArtNetPacketPollReply();
            reply.IP = _IP;
            // Art-Net fixes this field at 0x1936 (6454); this stub writes the port the poll came
            // from, which is how the tests see which port a controller polled from.
            reply.Port = (ushort)port;
            reply.FirmwareVersion = _Firmware;
            reply.Oem = 0x6C09;
            reply.EstaMan = "BB";
            reply.ShortName = _ShortName;
            reply.LongName = _LongName;
            reply.NodeReport = _NodeReport;
            reply.NumPorts = _Ports;
            reply.PortTypes = Enumerable.Range(0, 4).Select(i => (byte)(i < _Ports ? 0xC0 : 0)).ToArray();
            reply.GoodInput = new byte[4];
            reply.GoodOutput = new byte[4];
            reply.SwIn = Enumerable.Range(0, 4).Select(i => (byte)i).ToArray();
            reply.SwOut = Enumerable.Range(0, 4).Select(i => (byte)i).ToArray();
            reply.MAC = _MAC;
            reply.BindIp = _IP.GetAddressBytes();
            return reply;
        }

        /// <summary>
        /// The loop-back cable: what the node outputs on its first port comes back in on its last
        /// port and is sent, as a node does, to the controller that polled it.
        /// </summary>
        void SendLoopBack()
        {
            lock (_Lock)
            {
                ArtnetPortSettings output = SettingsNew.PortSettings.FirstOrDefault(p => p.OperationMode == OperationMode.Transmit);
                ArtnetPortSettings input = SettingsNew.PortSettings.Take(_Ports).LastOrDefault(p => p.OperationMode == OperationMode.Receive);
                byte[] values;
                if (_Controller == null || output == null || input == null || !_Universes.TryGetValue(output.DMXUniverse, out values)) return;
                var dmx = new ArtNetPacketDMX(0, input.DMXUniverse, values.ToList());
                byte[] bytes = dmx.GetBytes().ToArray();
                using (var client = new UdpClient()) client.Send(bytes, bytes.Length, _Controller);
            }
        }

        static void Main(string[] args)
        {
            new Node(args).Run();
        }
    }
}
