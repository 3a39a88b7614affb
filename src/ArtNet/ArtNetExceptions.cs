/*
 * Exception types thrown while reading ArtNet packets; each subclass supplies a fixed message, and
 * the abstract base lets a caller catch every packet error with one catch clause.
 */
using System;

namespace ArtNet
{
    public abstract class ArtNetPacketException : Exception
    {
        public ArtNetPacketException(string Message) : base(Message)
        {}
    }

    public class ArtNetInvalidLengthException : ArtNetPacketException
    {
        public ArtNetInvalidLengthException() : base("Invalid Packet Length")
        {}
    }

    public class ArtNetInvalidOpCodeException : ArtNetPacketException
    {
        public ArtNetInvalidOpCodeException() : base("Invalid OpCode")
        {}
    }

    public class ArtNetNotImplementedException : ArtNetPacketException
    {
        public ArtNetNotImplementedException() : base("Not Implemented")
        {}
    }

    public class ArtNetInvalidIDException : ArtNetPacketException
    {
        public ArtNetInvalidIDException() : base("Invalid ID")
        {}
    }
}
