using System;
using System.Collections.Generic;
using System.Net;

namespace ArtNet
{
    /// <summary>
    /// Base of every Art-Net packet: the 8-byte ID "Art-Net\0" and the opcode, written low byte first.
    /// </summary>
    public abstract class ArtNetPacket
    {
        private static readonly Byte[] ArtNetID = { (Byte)'A', (Byte)'r', (Byte)'t', (Byte)'-', (Byte)'N', (Byte)'e', (Byte)'t', 0x00 };

        protected Byte[] _ID;
        protected ArtNetPacketOpcode _OpCode;

        /// <summary>
        /// Address the packet came from, or the bound address it is sent from.
        /// </summary>
        public IPAddress Source { get; set; }

        protected ArtNetPacket(ArtNetPacketOpcode OpCode)
        {
            _ID = (Byte[])ArtNetID.Clone();
            _OpCode = OpCode;
        }

        public abstract List<Byte> GetBytes();

        /// <summary>
        /// True when the buffer holds at least MinimumLength bytes, starts with the Art-Net ID and carries OpCode.
        /// </summary>
        public static bool IsArtNetPacket(Byte[] Bytes, ArtNetPacketOpcode OpCode, int MinimumLength)
        {
            return HasArtNetID(Bytes, Math.Max(10, MinimumLength)) && ReadOpCode(Bytes) == OpCode;
        }

        /// <summary>
        /// Parses a received buffer into the packet class of its opcode; null when it is not Art-Net or the opcode is not received.
        /// </summary>
        public static ArtNetPacket FromBytes(Byte[] Bytes, IPAddress Source)
        {
            if (!HasArtNetID(Bytes, 10))
            {
                return null;
            }

            ArtNetPacket packet;
            switch (ReadOpCode(Bytes))
            {
                case ArtNetPacketOpcode.PollReply: packet = new ArtNetPacketPollReply(Bytes); break;
                case ArtNetPacketOpcode.DiagData: packet = new ArtNetPacketDiagData(Bytes); break;
                case ArtNetPacketOpcode.Command: packet = new ArtNetCommand(Bytes); break;
                case ArtNetPacketOpcode.Output: packet = new ArtNetPacketDMX(Bytes); break;
                case ArtNetPacketOpcode.Address: packet = new ArtNetPacketAddress(Bytes); break;
                case ArtNetPacketOpcode.TodRequest: packet = new ArtNetPacketTodRequest(Bytes); break;
                case ArtNetPacketOpcode.TodData: packet = new ArtNetPacketTodData(Bytes); break;
                case ArtNetPacketOpcode.TodControl: packet = new ArtNetPacketTodControl(Bytes); break;
                case ArtNetPacketOpcode.Rdm: packet = new ArtNetPacketRDM(Bytes); break;
                case ArtNetPacketOpcode.Trigger: packet = new ArtNetTrigger(Bytes); break;
                case ArtNetPacketOpcode.Settings:
                case ArtNetPacketOpcode.SettingsReply: packet = new ArtNetPacketSettings(Bytes); break;
                case ArtNetPacketOpcode.SettingsNew:
                case ArtNetPacketOpcode.SettingsNewReply: packet = new ArtNetPacketSettingsNew(Bytes); break;
                case ArtNetPacketOpcode.LeDMXSettings:
                case ArtNetPacketOpcode.LeDMXSettingsReply: packet = new ArtNetPacketLeDMXSettings(Bytes); break;
                default: return null;
            }
            packet.Source = Source;
            return packet;
        }

        private static bool HasArtNetID(Byte[] Bytes, int MinimumLength)
        {
            if ((Bytes == null) || (Bytes.Length < MinimumLength))
            {
                return false;
            }
            for (int i = 0; i < ArtNetID.Length; i++)
            {
                if (Bytes[i] != ArtNetID[i])
                {
                    return false;
                }
            }
            return true;
        }

        private static ArtNetPacketOpcode ReadOpCode(Byte[] Bytes)
        {
            return (ArtNetPacketOpcode)(Bytes[8] | (Bytes[9] << 8));
        }
    }

    /// <summary>
    /// A packet waiting in the transmit queue with the address it goes to.
    /// </summary>
    public class ArtNetQueuedPacket
    {
        public IPEndPoint Destination { get; private set; }
        public ArtNetPacket Packet { get; private set; }

        public ArtNetQueuedPacket(IPEndPoint Destination, ArtNetPacket Packet)
        {
            this.Destination = Destination;
            this.Packet = Packet;
        }
    }
}
