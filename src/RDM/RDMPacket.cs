/*
 * Builds and serializes RDM messages. RDMPacket holds the header fields and parameter data shared
 * by requests and responses. Its Bytes property lays them out as start code, sub-start code,
 * length, destination and source UIDs, transaction number, port or response type, message count,
 * sub-device, command class, parameter ID, data length, data and a 16-bit checksum. RDMRequest
 * fills these fields for an outgoing command and takes the next value of a transaction counter
 * shared by all requests.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace RDM
{
    /// <summary>
    /// Each response class is its request class plus one, and RDMResponse relies on this when it
    /// derives a reply's class.
    /// </summary>
    public enum RDMCommandClassEnum : Byte
    {
        Discovery_Command = 0x10,
        Get_Command = 0x20,
        Set_Command = 0x30,
        Discovery_Command_Response = 0x11,
        Get_Command_Response = 0x21,
        Set_Command_Response = 0x31,
    }

    public abstract class RDMPacket
    {
        /// <summary>
        /// Shared across every request in the process; it is a Byte, so after 255 the increment
        /// wraps to 0.
        /// </summary>
        protected static Byte _NextTransactionNumber = 0;
        protected const Byte _StartCode = 0xCC;
        protected const Byte _SubStartCode = 0x01;

        protected Byte _MessageLength;
        protected UID _Destination;
        protected UID _Source;
        protected Byte _TransactionNumber;
        protected Byte _MessageCount;
        protected UInt16 _SubDevice;
        protected RDMCommandClassEnum _CommandClass;
        protected Byte _ParameterDataLength;
        protected Byte _PortIDResponseType;

        protected IParameterData _ParameterData;

        public Byte MessageLength { get { return _MessageLength; } }
        public UID Destination { get { return _Destination; } }
        public UID Source { get { return _Source; } }
        public Byte TransactionNumber { get { return _TransactionNumber; } }
        public Byte MessageCount { get { return _MessageCount; } }
        public UInt16 SubDevice { get { return _SubDevice; } }
        public RDMCommandClassEnum CommandClass { get { return _CommandClass; } }
        public RDMParameterIDEnum ParameterID { get { return _ParameterData.ParameterID; } }
        public Byte ParameterDataLength { get { return _ParameterDataLength; } }
        public Byte PortID { get { return _PortIDResponseType; } }
        /// <summary>
        /// The fifth header byte is a port ID in requests and a response type in responses, so it
        /// is read as a response type only when the command class is one of the three response
        /// classes.
        /// </summary>
        public RDMResponseTypeEnum ResponseType 
        { 
            get
            {
                return _CommandClass == RDMCommandClassEnum.Discovery_Command_Response || _CommandClass == RDMCommandClassEnum.Get_Command_Response || _CommandClass == RDMCommandClassEnum.Set_Command_Response ? (RDMResponseTypeEnum)_PortIDResponseType : RDMResponseTypeEnum.Not_RDM_Response;
            }
        }
        public IParameterData ParameterData { get {return _ParameterData; } }

        public ReadOnlyCollection<Byte> Bytes
        {
            get
            {
                List<Byte> Bytes = new List<byte>();

                Bytes.Add(_StartCode);
                Bytes.Add(_SubStartCode);
                Bytes.Add(_MessageLength);
                Bytes.AddRange(_Destination.Bytes);
                Bytes.AddRange(_Source.Bytes);
                Bytes.Add(_TransactionNumber);
                Bytes.Add(_PortIDResponseType);
                Bytes.Add(_MessageCount);
                // Multi-byte fields go out big-endian, so sub-device 0x0102 is written as 0x01 and
                // then 0x02.
                Bytes.Add(Convert.ToByte(_SubDevice >> 8));
                Bytes.Add(Convert.ToByte(_SubDevice & 0xFF));
                Bytes.Add(Convert.ToByte(_CommandClass));
                // A request built without parameter data sends parameter ID 0 and no data.
                UInt16 PID = _ParameterData == null ? (UInt16)0 : (UInt16)_ParameterData.ParameterID;
                Bytes.Add(Convert.ToByte(PID >> 8));
                Bytes.Add(Convert.ToByte(PID & 0xFF));
                Bytes.Add(_ParameterDataLength);
                if (_ParameterData != null)
                    Bytes.AddRange(_ParameterData.Bytes);

                UInt16 Checksum = GetChecksum(Bytes);
                Bytes.Add(Convert.ToByte(Checksum >> 8));
                Bytes.Add(Convert.ToByte(Checksum & 0xFF));

                return Bytes.AsReadOnly();
            }
        }

        /// <summary>
        /// Adds every byte before the checksum, start code included, wrapping modulo 65536; for
        /// example, bytes 0xCC, 0x01 and 0x18 give 0x00E5.
        /// </summary>
        protected UInt16 GetChecksum(List<Byte> Bytes)
        {
            UInt16 Sum = 0;
            foreach(Byte b in Bytes)
            {
                Sum += b;
            }
            return Sum;
        }

        public RDMPacket()
        {
            _SubDevice = 0;  // default sub device
            _MessageCount = 0;  // no queued response
        }
    }

    public class RDMRequest : RDMPacket
    {
        public RDMRequest(RDMCommandClassEnum CommandClass, UID Source, UID Destination, IParameterData ParameterData)
        {
            _CommandClass = CommandClass;
            _TransactionNumber = _NextTransactionNumber++;
            _Source = Source;
            _Destination = Destination;
            _PortIDResponseType = 0;  // must be zero for a request
            _ParameterData = ParameterData;

            if (ParameterData != null)
            {
                _ParameterDataLength = Convert.ToByte(_ParameterData.Bytes.Count);
                // The 24 covers the fixed header from the start code through the data-length byte;
                // the checksum is not counted. Convert.ToByte throws OverflowException when data
                // longer than 231 bytes pushes the total past 255.
                _MessageLength = Convert.ToByte(24 + _ParameterDataLength);
            }
            else
            {
                _ParameterDataLength = 0x00;
                _MessageLength = 24;
            }
        }
    }
}
