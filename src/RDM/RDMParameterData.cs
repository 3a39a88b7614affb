/*
 * Defines the parameter payloads carried in RDM packets and the response type that decodes them.
 * Each payload implements IParameterData, giving its parameter ID and its wire bytes, and most
 * also have a constructor that decodes those bytes back, with multi-byte numbers big-endian.
 * RDMResponse either builds a reply from a request, reusing its transaction number and sending it
 * back to the request's source, or parses a received frame. When parsing, it reads the header and
 * then picks a payload type from the response type and parameter ID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace RDM
{
    /// <summary>
    /// Bytes is the data section only; RDMPacket writes the parameter ID and data length into the
    /// header, so an implementation does not repeat them.
    /// </summary>
    public interface IParameterData
    {
        RDMParameterIDEnum ParameterID { get; }
        ReadOnlyCollection<Byte> Bytes { get; }
    }

    /// <summary>
    /// A GET request carries only the parameter ID, so its data is always empty and the packet's
    /// data length is 0.
    /// </summary>
    public class GetParameterData : IParameterData
    {
        private RDMParameterIDEnum _ParameterID;
        public RDMParameterIDEnum ParameterID { get { return _ParameterID; } }

        public GetParameterData(RDMParameterIDEnum ParameterID)
        {
            _ParameterID = ParameterID;
        }

        public ReadOnlyCollection<byte> Bytes
        {
            get
            {
                List<Byte> Bytes = new List<byte>();
                return Bytes.AsReadOnly();
            }
        }
    }

    /// <summary>
    /// Lists UIDs as consecutive 6-byte blocks with no count prefix, so the byte length alone gives
    /// the number of entries.
    /// </summary>
    public class ProxiedDevicesParameterData : IParameterData
    {
        private List<UID> _UIDs;
        public ReadOnlyCollection<UID> UIDs { get { return _UIDs.AsReadOnly(); } }
        public RDMParameterIDEnum ParameterID { get { return RDMParameterIDEnum.Proxied_Devices; } }
        public int Count { get { return _UIDs.Count; } }

        public ProxiedDevicesParameterData()
        {
            _UIDs = new List<UID>();
        }

        public ProxiedDevicesParameterData(List<byte> Bytes)
        {
            _UIDs = new List<UID>();
            // A length that is not a multiple of 6 cannot be split into whole UIDs: 12 bytes give
            // two UIDs, 0 bytes give an empty list, and 13 bytes throw.
            if (Bytes.Count % 6 == 0)
            {
                for (int x = 0; x < Bytes.Count; x+=6)
                {
                    UID ID = new UID(Bytes.GetRange(x, 6));
                    _UIDs.Add(ID);
                }
            }
            else
                throw new InvalidOperationException("Cant make UIDs from non-multiple of 6");
        }

        public void AddUID(UID NewUID)
        {
            _UIDs.Add(NewUID);
        }

        public void RemoveUID(UID RemoveUID)
        {
            // List.Remove uses UID.Equals, which compares bytes, so this drops the first entry
            // with the same six bytes even if it is a different object; a UID that is not in the
            // list is ignored.
            _UIDs.Remove(RemoveUID);
        }

        public ReadOnlyCollection<byte> Bytes
        {
            get
            {
                List<Byte> Bytes = new List<byte>();
                foreach (UID uid in _UIDs)
                {
                    Bytes.AddRange(uid.Bytes);
                }
                return Bytes.AsReadOnly();
            }
        }
    }

    /// <summary>
    /// Three data bytes: a big-endian device count followed by a list-change flag byte.
    /// </summary>
    public class ProxiedDeviceCountParameterData : IParameterData
    {
        private UInt16 _DeviceCount;
        private Boolean _ListChange;
        public RDMParameterIDEnum ParameterID { get { return RDMParameterIDEnum.Proxied_Device_Count; } }
        public UInt16 DeviceCount { get { return _DeviceCount; } }
        public Boolean ListChange { get { return _ListChange; } }

        public ProxiedDeviceCountParameterData(UInt16 DeviceCount, Boolean ListChange)
        {
            _DeviceCount = DeviceCount;
            _ListChange = ListChange;
        }

        public ProxiedDeviceCountParameterData(List<byte> Bytes)
        {
            // Needs at least three bytes or the list indexer throws. For example, 0x00 0x05 0x01
            // gives count 5 and ListChange true, and any non-zero flag byte reads as true.
            _DeviceCount = Convert.ToUInt16((Bytes[0] << 8) + Bytes[1]);
            _ListChange = Convert.ToBoolean(Bytes[2]);
        }

        public ReadOnlyCollection<byte> Bytes
        {
            get
            {
                List<Byte> Bytes = new List<byte>();
                Bytes.Add(Convert.ToByte(_DeviceCount >> 8));
                Bytes.Add(Convert.ToByte(_DeviceCount & 0xFF));
                // Convert.ToByte on a Boolean writes 1 or 0.
                Bytes.Add(Convert.ToByte(_ListChange));
                return Bytes.AsReadOnly();
            }
        }
    }

    /// <summary>
    /// The label is sent as plain ASCII with no terminator or length prefix, so its byte count is
    /// the packet's data length.
    /// </summary>
    public class SoftwareVersionLabelParameterData : IParameterData
    {
        private String _Label;
        public RDMParameterIDEnum ParameterID { get { return RDMParameterIDEnum.Software_Version_Label; } }
        public String Label { get { return _Label; } }

        public SoftwareVersionLabelParameterData(String Label)
        {
            _Label = Label;
        }

        public SoftwareVersionLabelParameterData(List<Byte> Bytes)
        {
            // The whole data section becomes the label, and Encoding.ASCII turns bytes above 0x7F
            // into '?'.
            _Label = Encoding.ASCII.GetString(Bytes.ToArray<Byte>());
        }

        public ReadOnlyCollection<byte> Bytes
        {
            get
            {
                // Each character becomes one byte, and characters outside ASCII are encoded as
                // '?'.
                List<Byte> Bytes = new List<byte>(Encoding.ASCII.GetBytes(_Label));
                return Bytes.AsReadOnly();
            }
        }
    }

    /// <summary>
    /// Nineteen data bytes in fixed order: protocol version, model ID and category (2 bytes each),
    /// software version (4), footprint, personality, start address and sub-device count (2 each),
    /// and sensor count (1).
    /// </summary>
    public class DeviceInfoParameterData : IParameterData
    {
        private UInt16 _RDMProtocolVersion;
        private UInt16 _DeviceModelID;
        private UInt16 _ProductCategory;
        private UInt32 _SoftwareVersionID;
        private UInt16 _DMX512Footprint;
        private UInt16 _DMX512Personality;
        private UInt16 _DMX512StartAddress;
        private UInt16 _SubDeviceCount;
        private Byte _SensorCount;

        public UInt16 RDMProtocolVersion { get { return _RDMProtocolVersion; } }
        public UInt16 DeviceModelID { get { return _DeviceModelID; } }
        public UInt16 ProductCategory { get { return _ProductCategory; } }
        public UInt32 SoftwareVersionID { get { return _SoftwareVersionID; } }
        public UInt16 DMX512Footprint { get { return _DMX512Footprint; } }
        public UInt16 DMX512Personality { get { return _DMX512Personality; } }
        public UInt16 DMX512StartAddress { get { return _DMX512StartAddress; } }
        public UInt16 SubDeviceCount { get { return _SubDeviceCount; } }
        public Byte SensorCount { get { return _SensorCount; } }
        public RDMParameterIDEnum ParameterID { get { return RDMParameterIDEnum.Device_Info; } }

        /// <summary>
        /// Fills fixed values for a device with a zero DMX footprint, personality 0 and start
        /// address 0.
        /// </summary>
        public DeviceInfoParameterData()
        {
            _RDMProtocolVersion = 0x0100;
            _DeviceModelID = 0x1234;
            _ProductCategory = 0xABCD;
            _SoftwareVersionID = 0xCAFEDEAD;
            _DMX512Footprint = 0;
            _DMX512Personality = 0;
            _DMX512StartAddress = 0;
            _SubDeviceCount = 0;                    // No sub devices
            _SensorCount = 0;                       // No sensors
        }

        /// <summary>
        /// Offsets follow the layout above, and fewer than 19 bytes makes the list indexer throw.
        /// For example, bytes 6 to 9 of 0x00 0x01 0x02 0x03 give software version 0x00010203.
        /// </summary>
        public DeviceInfoParameterData(List<Byte> Bytes)
        {
            _RDMProtocolVersion = Convert.ToUInt16((Bytes[0] << 8) + Bytes[1]);
            _DeviceModelID = Convert.ToUInt16((Bytes[2] << 8) + Bytes[3]);
            _ProductCategory = Convert.ToUInt16((Bytes[4] << 8) + Bytes[5]);
            // Each byte is cast to UInt32 before shifting, so the top byte lands in bits 24 to 31
            // without passing through a signed int.
            _SoftwareVersionID = ((UInt32)Bytes[6] << 24) + ((UInt32)Bytes[7] << 16) + ((UInt32)Bytes[8] << 8) + Bytes[9];
            _DMX512Footprint = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            _DMX512Personality = Convert.ToUInt16((Bytes[12] << 8) + Bytes[13]);
            _DMX512StartAddress = Convert.ToUInt16((Bytes[14] << 8) + Bytes[15]);
            _SubDeviceCount = Convert.ToUInt16((Bytes[16] << 8) + Bytes[17]);
            _SensorCount = Bytes[18];
        }

        public ReadOnlyCollection<byte> Bytes
        {
            get
            {
                return new List<Byte>() {
                    Convert.ToByte(_RDMProtocolVersion >> 8),
                        Convert.ToByte(_RDMProtocolVersion & 0xFF),
                        Convert.ToByte(_DeviceModelID >> 8),
                        Convert.ToByte(_DeviceModelID & 0xFF),
                        Convert.ToByte(_ProductCategory >> 8),
                        Convert.ToByte(_ProductCategory & 0xFF),
                        Convert.ToByte((_SoftwareVersionID >> 24) & 0xFF),
                        Convert.ToByte((_SoftwareVersionID >> 16)  & 0xFF),
                        Convert.ToByte((_SoftwareVersionID >> 8)  & 0xFF),
                        Convert.ToByte(_SoftwareVersionID & 0xFF),
                        Convert.ToByte(_DMX512Footprint >> 8),
                        Convert.ToByte(_DMX512Footprint & 0xFF),
                        Convert.ToByte(_DMX512Personality >> 8),
                        Convert.ToByte(_DMX512Personality & 0xFF),
                        Convert.ToByte(_DMX512StartAddress >> 8),
                        Convert.ToByte(_DMX512StartAddress & 0xFF),
                        Convert.ToByte(_SubDeviceCount >> 8),
                        Convert.ToByte(_SubDeviceCount & 0xFF),
                        _SensorCount
                }.AsReadOnly();
            }
        }
    }

    /// <summary>
    /// Payload of a NACK response: a two-byte big-endian reason code. The parameter ID is not part
    /// of the data, so it is passed in from the packet header.
    /// </summary>
    public class NACKParameterData : IParameterData
    {
        private RDMParameterIDEnum _ParameterID;
        private RDMNACKReason _Reason;
        public RDMParameterIDEnum ParameterID { get { return _ParameterID; } }
        public RDMNACKReason Reason { get { return _Reason; } }

        public ReadOnlyCollection<byte> Bytes
        {
            get
            {
                return new List<Byte>() {
                    Convert.ToByte((UInt16)_Reason >> 8),
                        Convert.ToByte((UInt16)_Reason & 0xFF),
                }.AsReadOnly();
            }
        }

        public NACKParameterData(List<Byte> Bytes, RDMParameterIDEnum ParameterID)
        {
            _Reason = (RDMNACKReason)Convert.ToUInt16((Bytes[0] << 8) + Bytes[1]);
            _ParameterID = ParameterID;
        }
    }

    public class RDMResponse : RDMPacket
    {
        /// <summary>
        /// The command class is the request's plus one, so Get 0x20 becomes 0x21. The transaction
        /// number is copied so the requester can pair the two messages, and the reply goes back to
        /// the request's source. ParameterData is read for its length, so it has to be non-null
        /// here.
        /// </summary>
        public RDMResponse(RDMRequest Request, UID Source, RDMResponseTypeEnum Type, IParameterData ParameterData)
        {
            _CommandClass = (RDMCommandClassEnum)((int)Request.CommandClass + 1);
            _TransactionNumber = Request.TransactionNumber;
            _Source = Source;
            _Destination = Request.Source;
            _PortIDResponseType = Convert.ToByte(Type);
            _ParameterData = ParameterData;
            _ParameterDataLength = Convert.ToByte(_ParameterData.Bytes.Count);
            _MessageLength = Convert.ToByte(24 + _ParameterDataLength);
            
        }

        /// <summary>
        /// Make an RDM Response packet from a set of packet bytes
        /// </summary>
        public RDMResponse(Byte[] Bytes)
        {
            // Leaves n on the message-length byte. A frame starting with the start code skips two
            // bytes without checking the second, a frame starting at the sub-start code skips one,
            // and anything else is rejected.
            int n = 0;
            if (Bytes[n] == _StartCode)
                n = 2;      // Real RDM packets are prefixed with a SC of 0xcc
            else if (Bytes[n] == _SubStartCode)
                n = 1;
            else
                throw new InvalidOperationException("Invalid Packet");

            _MessageLength = Bytes[n++];

            List<Byte> DestUID = new List<byte>();
            for (int j = 0; j < 6; j++)
                DestUID.Add(Bytes[n++]);
            _Destination = new UID(DestUID);

            List<Byte> SrcUID = new List<byte>();
            for (int j = 0; j < 6; j++)
                SrcUID.Add(Bytes[n++]);
            _Source = new UID(SrcUID);

            _TransactionNumber = Bytes[n++];
            _PortIDResponseType = Bytes[n++];
            _MessageCount = Bytes[n++];
            _SubDevice = (UInt16)(Bytes[n++] << 8);
            _SubDevice |= Bytes[n++];
            _CommandClass = (RDMCommandClassEnum)Bytes[n++];
            // C# evaluates operands left to right, so the first byte read is the high byte of the
            // parameter ID.
            RDMParameterIDEnum ParameterID = (RDMParameterIDEnum)((Bytes[n++] << 8) | Bytes[n++]);
            _ParameterDataLength = Bytes[n++];

            // Stopping at the array end means a truncated frame yields fewer data bytes; the
            // checksum bytes are never read or checked.
            List<Byte> DataBytes = new List<Byte>();
            // The data is the PDL bytes after the header; the checksum follows it.
            for (int i = n; i < n + _ParameterDataLength && i < Bytes.Length; i++)
            {
                DataBytes.Add(Bytes[i]);
            }

            // ResponseType can be used here because _CommandClass and _PortIDResponseType are
            // already set. A NACK keeps the parameter ID from the header.
            if (ResponseType == RDMResponseTypeEnum.Response_Type_NACK_Reason)
            {
                _ParameterData = new NACKParameterData(DataBytes, ParameterID);
            }
            else if (ResponseType != RDMResponseTypeEnum.Not_RDM_Response)
            {
                // Parameter IDs with no matching case leave _ParameterData null.
                switch(ParameterID)
                {
                    case RDMParameterIDEnum.Device_Info:
                        _ParameterData = new DeviceInfoParameterData(DataBytes);
                        break;
                    case RDMParameterIDEnum.Proxied_Device_Count:
                        _ParameterData = new ProxiedDeviceCountParameterData(DataBytes);
                        break;
                    case RDMParameterIDEnum.Proxied_Devices:
                        _ParameterData = new ProxiedDevicesParameterData(DataBytes);
                        break;
                    case RDMParameterIDEnum.Software_Version_Label:
                        _ParameterData = new SoftwareVersionLabelParameterData(DataBytes);
                        break;
                }
            }
            else
            {
                // Can't directly know what sort of packet it was
                if(_CommandClass == RDMCommandClassEnum.Get_Command)
                {
                    _ParameterData = new GetParameterData(ParameterID);
                }
            }
        }
    }
}
