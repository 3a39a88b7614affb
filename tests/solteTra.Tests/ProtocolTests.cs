using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using ArtNet;
using RDM;
using TFTP;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solteTra.Tests
{
    public class ProtocolTests
    {
        static readonly IPAddress Peer = IPAddress.Parse("127.0.0.3");

        static T RoundTrip<T>(ArtNetPacket packet) where T : ArtNetPacket
        {
            ArtNetPacket parsed = ArtNetPacket.FromBytes(packet.GetBytes().ToArray(), Peer);
            Assert.IsType<T>(parsed);
            Assert.Equal(Peer, parsed.Source);
            return (T)parsed;
        }

        [Fact]
        public void ReceivedPacketsSurviveGetBytesAndFromBytes()
        {
            var reply = new ArtNetPacketPollReply { IP = IPAddress.Parse("2.0.0.10"), Port = 6454, FirmwareVersion = 0x0C03, Oem = 0x6C09, EstaMan = "BB", ShortName = "Node", LongName = "Long name", NodeReport = "#0001 OK", NumPorts = 4, PortTypes = new byte[] { 0xC0, 0xC0, 0, 0 }, GoodInput = new byte[4], GoodOutput = new byte[4], SwIn = new byte[4], SwOut = new byte[4], MAC = new byte[] { 0, 0x1A, 0x19, 0x26, 0, 1 }, BindIp = new byte[4] };
            var poll = RoundTrip<ArtNetPacketPollReply>(reply);
            Assert.Equal(reply.IP, poll.IP);
            Assert.Equal(6454, poll.Port);
            Assert.Equal(0x0C03, poll.FirmwareVersion);
            Assert.Equal(4, poll.NumPorts);
            Assert.Equal(0x26, poll.MAC[3]);
            Assert.StartsWith("Node", poll.ShortName);

            Assert.StartsWith("DELETE=conf.yml", RoundTrip<ArtNetCommand>(new ArtNetCommand(0x6A, 0x6B, "DELETE=conf.yml")).Data);

            var trigger = RoundTrip<ArtNetTrigger>(new ArtNetTrigger(106, 107, 5, 3, "SIZE1048576"));
            Assert.Equal(new object[] { (byte)5, (byte)3, "SIZE1048576" }, new object[] { trigger.Key, trigger.SubKey, trigger.Data.TrimEnd('\0') });

            var dmx = RoundTrip<ArtNetPacketDMX>(new ArtNetPacketDMX(0, 3, new List<byte> { 1, 2, 255 }));
            Assert.Equal(3, dmx.Universe);
            Assert.Equal(new byte[] { 1, 2, 255 }, dmx.Data.Take(3));

            var diag = RoundTrip<ArtNetPacketDiagData>(new ArtNetPacketDiagData(new List<byte> { 65, 66 }) { Priority = 0x40 });
            Assert.Equal(0x40, diag.Priority);
            Assert.Equal(new byte[] { 65, 66 }, diag.Data);

            var settings = new ArtNetPacketSettings(4) { Command = SettingsCommand.UpdateUniverse, IP = IPAddress.Parse("2.0.0.20"), MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1] };
            settings.PortSettings[2].DiscoveryPeriod = 300;
            var parsedSettings = RoundTrip<ArtNetPacketSettings>(settings);
            Assert.Equal(SettingsCommand.UpdateUniverse, parsedSettings.Command);
            Assert.Equal(settings.IP, parsedSettings.IP);
            Assert.Equal(0x87654321, parsedSettings.MagicNumber2);
            Assert.Equal(300, parsedSettings.PortSettings[2].DiscoveryPeriod);

            var settingsNew = new ArtNetPacketSettingsNew { Command = SettingsCommand.DoNothing, Version = 0x0251, PlaybackGroup = 7 };
            settingsNew.PortSettings[1].DiscoveryPeriod = 300;
            var parsedNew = RoundTrip<ArtNetPacketSettingsNew>(settingsNew);
            Assert.Equal(SettingsCommand.DoNothing, parsedNew.Command);
            Assert.Equal(7, parsedNew.PlaybackGroup);
            Assert.Equal(300, parsedNew.PortSettings[1].DiscoveryPeriod);

            var pixels = new ArtNetPacketLeDMXSettings { SyncMode = 7, MappingMode = 4 };
            pixels.GroupSize[5] = 3;
            var parsedPixels = RoundTrip<ArtNetPacketLeDMXSettings>(pixels);
            Assert.Equal(new byte[] { 7, 4, 3 }, new[] { parsedPixels.SyncMode, parsedPixels.MappingMode, parsedPixels.GroupSize[5] });

            var address = RoundTrip<ArtNetPacketAddress>(new ArtNetPacketAddress { ShortName = "Short", LongName = "Longer name" });
            Assert.StartsWith("Short", address.ShortName);
        }

        [Fact]
        public void FromBytesRejectsOtherHeadersAndUnknownOpcodes()
        {
            byte[] poll = new ArtNetPacketPoll(0x0E, 0).GetBytes().ToArray();
            Assert.Null(ArtNetPacket.FromBytes(poll, Peer));                       // sent, never received
            byte[] reply = new ArtNetCommand(0x6A, 0x6B, "X").GetBytes().ToArray();
            reply[0] = (byte)'B';
            Assert.Null(ArtNetPacket.FromBytes(reply, Peer));
            Assert.Null(ArtNetPacket.FromBytes(new byte[] { 65, 114, 116 }, Peer));
            Assert.False(ArtNetPacket.IsArtNetPacket(poll, ArtNetPacketOpcode.Poll, 15));
            Assert.True(ArtNetPacket.IsArtNetPacket(poll, ArtNetPacketOpcode.Poll, 14));
        }

        static byte[] ResponseBytes(RDMResponseTypeEnum type, RDMParameterIDEnum pid, byte[] data)
        {
            // start code, sub start code, length, destination and source UIDs, transaction, response type, message count, sub-device, class, PID, PDL
            var bytes = new List<byte> { 0xCC, 0x01, (byte)(24 + data.Length), 1, 2, 3, 4, 5, 6, 0x7A, 0x70, 0, 0, 0, 1, 0, (byte)type, 0, 0, 0, 0x21, (byte)((int)pid >> 8), (byte)pid, (byte)data.Length };
            bytes.AddRange(data);
            int sum = bytes.Sum(b => b);
            bytes.Add((byte)(sum >> 8));
            bytes.Add((byte)sum);
            return bytes.ToArray();
        }

        [Fact]
        public void RDMRepliesParseByTheirDataLength()
        {
            byte[] info = { 1, 0, 0x12, 0x34, 0x01, 0x00, 0, 0, 0, 1, 0, 16, 0, 1, 0, 0, 0, 2, 3 };
            var response = new RDMResponse(ResponseBytes(RDMResponseTypeEnum.Response_Type_ACK, RDMParameterIDEnum.Device_Info, info));
            Assert.Equal(info.Length, response.ParameterDataLength);
            var deviceInfo = (DeviceInfoParameterData)response.ParameterData;
            Assert.Equal(new object[] { (ushort)0x1234, (ushort)16, (byte)3 }, new object[] { deviceInfo.DeviceModelID, deviceInfo.DMX512Footprint, deviceInfo.SensorCount });

            var nack = new RDMResponse(ResponseBytes(RDMResponseTypeEnum.Response_Type_NACK_Reason, RDMParameterIDEnum.Device_Info, new byte[] { 0, 6 }));
            Assert.IsType<NACKParameterData>(nack.ParameterData);
            Assert.Equal(new byte[] { 0, 6 }, nack.ParameterData.Bytes);
        }

        [Fact]
        public void TFTPServerServesABinaryFileByGet()
        {
            var served = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tftp-served-" + Guid.NewGuid()));
            var fetched = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tftp-fetched-" + Guid.NewGuid()));
            byte[] content = new byte[3000];
            new Random(7).NextBytes(content);
            File.WriteAllBytes(Path.Combine(served.FullName, "firmware.enc"), content);

            new TFTPServer(served);
            new TFTPClient(6969, fetched).BeginGet("firmware.enc", TFTPMode.Octet, null, new IPEndPoint(IPAddress.Loopback, 69));

            byte[] received = null;
            for (int i = 0; i < 100 && (received == null || received.Length < content.Length); i++)
            {
                Thread.Sleep(100);
                try { received = File.ReadAllBytes(Directory.GetFiles(fetched.FullName).Single()); } catch (IOException) { }
            }
            Assert.Equal(content, received);
        }
    }
}
