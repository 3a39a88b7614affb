/*
 * Exercises the Art-Net packet serializer, the RDM response parser and the TFTP server and client
 * using byte buffers and loopback UDP sockets. Art-Net cases build a packet, serialize it with
 * GetBytes, parse it back with FromBytes and compare fields or whole byte lists. RDM cases
 * hand-assemble a checksummed response frame. TFTP cases write into fresh temp directories and
 * poll until the transferred file appears. Test parallelization is disabled for the assembly, so
 * the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
        /// <summary>
        /// Source address passed to every FromBytes call; RoundTrip asserts that the parsed packet
        /// reports it as its Source.
        /// </summary>
        static readonly IPAddress Peer = IPAddress.Parse("127.0.0.3");

        /// <summary>
        /// Serializes, reparses and casts back. The IsType check confirms that FromBytes picked the
        /// subclass matching the packet's opcode, not just some packet.
        /// </summary>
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
            // Only the first 207 bytes are parsed here, yet the MAC must still match, so a shorter
            // poll reply still yields fields up to the MAC.
            var shortReply = (ArtNetPacketPollReply)ArtNetPacket.FromBytes(reply.GetBytes().Take(207).ToArray(), Peer);
            Assert.Equal(reply.MAC, shortReply.MAC);

            // The command text comes back possibly padded, hence StartsWith rather than Equal.
            Assert.StartsWith("DELETE=conf.yml", RoundTrip<ArtNetCommand>(new ArtNetCommand(0x6A, 0x6B, "DELETE=conf.yml")).Data);

            var trigger = RoundTrip<ArtNetTrigger>(new ArtNetTrigger(106, 107, 5, 3, "SIZE1048576"));
            // Trigger data returns with trailing NULs, which are trimmed before comparing.
            Assert.Equal(new object[] { (byte)5, (byte)3, "SIZE1048576" }, new object[] { trigger.Key, trigger.SubKey, trigger.Data.TrimEnd('\0') });

            // A default trigger serializes to a fixed 530 bytes whatever its data.
            Assert.Equal(530, new ArtNetTrigger().GetBytes().Count);

            var sentDmx = new ArtNetPacketDMX(0, 3, new List<byte> { 1, 2, 255 }) { Universe = 0x123 };
            var dmx = RoundTrip<ArtNetPacketDMX>(sentDmx);
            Assert.Equal(0x123, dmx.Universe);
            Assert.Equal(new byte[] { 1, 2, 255 }, dmx.Data.Take(3));
            // Byte-for-byte equality catches any field that FromBytes skips or reorders, not just
            // Universe and the first three data bytes.
            Assert.Equal(sentDmx.GetBytes(), dmx.GetBytes());

            var diag = RoundTrip<ArtNetPacketDiagData>(new ArtNetPacketDiagData(new List<byte> { 65, 66 }) { Priority = 0x40 });
            Assert.Equal(0x40, diag.Priority);
            Assert.Equal(new byte[] { 65, 66 }, diag.Data);
            // An empty diagnostic payload must parse back as empty.
            Assert.Empty(RoundTrip<ArtNetPacketDiagData>(new ArtNetPacketDiagData()).Data);

            var settings = new ArtNetPacketSettings(4) { Command = SettingsCommand.UpdateUniverse, IP = IPAddress.Parse("2.0.0.20"), MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1] };
            settings.PortSettings[2].DiscoveryPeriod = 300;
            var parsedSettings = RoundTrip<ArtNetPacketSettings>(settings);
            Assert.Equal(SettingsCommand.UpdateUniverse, parsedSettings.Command);
            Assert.Equal(settings.IP, parsedSettings.IP);
            // The second MagicNumbers entry is expected to serialize and parse as 0x87654321.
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

            var sentAddress = new ArtNetPacketAddress { ShortName = "Short", LongName = "Longer name" };
            var address = RoundTrip<ArtNetPacketAddress>(sentAddress);
            Assert.StartsWith("Short", address.ShortName);
            Assert.Equal(sentAddress.GetBytes(), address.GetBytes());

            // Wraps a Device_Info ACK with 19 zero data bytes; the round trip must reproduce the
            // same bytes.
            var rdm = new ArtNetPacketRDM(new RDMResponse(ResponseBytes(RDMResponseTypeEnum.Response_Type_ACK, RDMParameterIDEnum.Device_Info, new byte[19])), 1);
            Assert.Equal(rdm.GetBytes(), RoundTrip<ArtNetPacketRDM>(rdm).GetBytes());
        }

        [Fact]
        public void FromBytesRejectsOtherHeadersAndUnknownOpcodes()
        {
            byte[] poll = new ArtNetPacketPoll(0x0E, 0).GetBytes().ToArray();
            Assert.Null(ArtNetPacket.FromBytes(poll, Peer));                       // sent, never received
            byte[] reply = new ArtNetCommand(0x6A, 0x6B, "X").GetBytes().ToArray();
            // Changing the first header byte makes the header mismatch, so the parse must return
            // null.
            reply[0] = (byte)'B';
            Assert.Null(ArtNetPacket.FromBytes(reply, Peer));
            // A three-byte buffer holds only part of a header and must be rejected without
            // throwing.
            Assert.Null(ArtNetPacket.FromBytes(new byte[] { 65, 114, 116 }, Peer));
            // The poll was built with 0x0E (14), so the check passes only when the third argument
            // is 14 and fails for 15.
            Assert.False(ArtNetPacket.IsArtNetPacket(poll, ArtNetPacketOpcode.Poll, 15));
            Assert.True(ArtNetPacket.IsArtNetPacket(poll, ArtNetPacketOpcode.Poll, 14));
        }

        /// <summary>
        /// Builds an RDM response frame: 24 header bytes, the data, then a 16-bit checksum. With 19
        /// data bytes the length byte is 43 and the array holds 45 bytes.
        /// </summary>
        static byte[] ResponseBytes(RDMResponseTypeEnum type, RDMParameterIDEnum pid, byte[] data)
        {
            // start code, sub start code, length, destination and source UIDs, transaction, response type, message count, sub-device, class, PID, PDL
            var bytes = new List<byte> { 0xCC, 0x01, (byte)(24 + data.Length), 1, 2, 3, 4, 5, 6, 0x7A, 0x70, 0, 0, 0, 1, 0, (byte)type, 0, 0, 0, 0x21, (byte)((int)pid >> 8), (byte)pid, (byte)data.Length };
            bytes.AddRange(data);
            // The checksum is the plain sum of every byte, start code included, appended high byte
            // first; a sum of 0x1234 adds 0x12 then 0x34.
            int sum = bytes.Sum(b => b);
            bytes.Add((byte)(sum >> 8));
            bytes.Add((byte)sum);
            return bytes.ToArray();
        }

        [Fact]
        public void RDMRepliesParseByTheirDataLength()
        {
            // The test reads 0x12,0x34 at offsets 2–3 as model ID 0x1234, 0,16 at offsets 10–11 as
            // footprint 16, and the last byte as sensor count 3.
            byte[] info = { 1, 0, 0x12, 0x34, 0x01, 0x00, 0, 0, 0, 1, 0, 16, 0, 1, 0, 0, 0, 2, 3 };
            var response = new RDMResponse(ResponseBytes(RDMResponseTypeEnum.Response_Type_ACK, RDMParameterIDEnum.Device_Info, info));
            Assert.Equal(info.Length, response.ParameterDataLength);
            var deviceInfo = (DeviceInfoParameterData)response.ParameterData;
            Assert.Equal(new object[] { (ushort)0x1234, (ushort)16, (byte)3 }, new object[] { deviceInfo.DeviceModelID, deviceInfo.DMX512Footprint, deviceInfo.SensorCount });

            // A NACK reason frame is parsed as NACKParameterData even though the PID is
            // Device_Info, and its two raw bytes are kept.
            var nack = new RDMResponse(ResponseBytes(RDMResponseTypeEnum.Response_Type_NACK_Reason, RDMParameterIDEnum.Device_Info, new byte[] { 0, 6 }));
            Assert.IsType<NACKParameterData>(nack.ParameterData);
            Assert.Equal(new byte[] { 0, 6 }, nack.ParameterData.Bytes);
        }

        /// <summary>
        /// Polls every 100 ms for up to 100 tries, about ten seconds, until the file holds at least
        /// length bytes. It returns the last read, which may be null or short, so the caller's
        /// Assert reports the failure. IOExceptions from a missing or locked file are ignored and
        /// the loop retries.
        /// </summary>
        static byte[] WaitForFile(string path, int length)
        {
            byte[] received = null;
            for (int i = 0; i < 100 && (received == null || received.Length < length); i++)
            {
                Thread.Sleep(100);
                try { received = File.ReadAllBytes(path); } catch (IOException) { }
            }
            return received;
        }

        static void Send(UdpClient peer, IPEndPoint to, params TFTPPacket[] packets)
        {
            foreach (var packet in packets)
                peer.Send(packet.GetBytes(), packet.GetBytes().Length, to);
        }

        [Fact]
        public void TFTPServerServesABinaryFileByGet()
        {
            // Guid-named directories keep runs from reading each other's files.
            var served = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tftp-served-" + Guid.NewGuid()));
            var fetched = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tftp-fetched-" + Guid.NewGuid()));
            byte[] content = new byte[3000];
            // A fixed seed makes the 3000 bytes repeatable; that is five full 512-byte blocks plus
            // a final 440-byte block.
            new Random(7).NextBytes(content);
            File.WriteAllBytes(Path.Combine(served.FullName, "firmware.enc"), content);

            // The server is not kept in a variable; the test reaches it only through loopback port
            // 69.
            new TFTPServer(served);
            var server = new IPEndPoint(IPAddress.Loopback, 69);
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var source = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // Five-second timeouts make a missing reply throw instead of hanging the test.
                peer.Client.ReceiveTimeout = source.Client.ReceiveTimeout = 5000;
                // Requests that can't be read or served leave the server listening.
                peer.Send(new byte[] { 0, 9, 1 }, 3, server);
                // A read-request opcode with a filename but no mode string.
                peer.Send(new byte[] { 0, 1, 65, 0 }, 4, server);
                Send(peer, server, new TFTPReadRequestPacket("missing.enc", TFTPMode.Octet));

                // An upload whose first block comes twice is written once.
                Send(peer, server, new TFTPWriteRequestPacket("upload.enc", TFTPMode.Octet));
                // Receive fills in the endpoint the server replied from, and the upload's data
                // blocks are sent there.
                IPEndPoint connection = null;
                peer.Receive(ref connection);
                // Block 2 carries 100 bytes, fewer than 512, which ends the transfer; the expected
                // file is 512 + 100 = 612 bytes.
                Send(peer, connection, new TFTPDataPacket(1, content.Take(512).ToArray()), new TFTPDataPacket(1, content.Take(512).ToArray()), new TFTPDataPacket(2, content.Skip(512).Take(100).ToArray()));
                Assert.Equal(content.Take(612), WaitForFile(Path.Combine(served.FullName, "upload.enc"), 612));

                // A download whose first block comes twice is written once.
                new TFTPClient(6970, fetched).BeginGet("repeated.enc", TFTPMode.Octet, null, (IPEndPoint)source.Client.LocalEndPoint);
                IPEndPoint client = null;
                source.Receive(ref client);
                Send(source, client, new TFTPDataPacket(1, content.Take(512).ToArray()), new TFTPDataPacket(1, content.Take(512).ToArray()), new TFTPDataPacket(2, content.Skip(512).Take(100).ToArray()));
                Assert.Equal(content.Take(612), WaitForFile(Path.Combine(fetched.FullName, "repeated.enc"), 612));
            }

            // A full download from the real server: 3000 bytes arrive in six blocks and must match
            // the original.
            new TFTPClient(6969, fetched).BeginGet("firmware.enc", TFTPMode.Octet, null, server);
            Assert.Equal(content, WaitForFile(Path.Combine(fetched.FullName, "firmware.enc"), content.Length));
        }
    }
}
