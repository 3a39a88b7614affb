/*
 * Represents a 6-byte RDM unique ID with value equality, so UIDs match by content in lists and
 * dictionaries, and prints as hyphen-separated hex such as 01-02-03-04-05-06.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RDM
{
    public class UID
    {
        private Byte[] _Bytes;
        public byte[] Bytes { get { return _Bytes; } }

        public UID(Byte B1, Byte B2, Byte B3, Byte B4, Byte B5, Byte B6)
        {
            _Bytes = new byte[6];

            _Bytes[0] = B1;
            _Bytes[1] = B2;
            _Bytes[2] = B3;
            _Bytes[3] = B4;
            _Bytes[4] = B5;
            _Bytes[5] = B6;
        }

        public UID(List<Byte> Bytes):this(Bytes.ToArray())
        {}

        /// <summary>
        /// Copies the first six bytes; a shorter array is zero-padded and extra bytes are ignored,
        /// so {1,2} gives 01-02-00-00-00-00.
        /// </summary>
        public UID(Byte[] Bytes)
        {
            _Bytes = new byte[6];

            for (int x = 0; x < 6; x++)
            {
                if (x < Bytes.Length)
                    _Bytes[x] = Bytes[x];
                else
                    _Bytes[x] = 0;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Requires the exact type UID, so an instance of a subclass never compares equal.
            if (obj.GetType() == typeof(UID))
            {
                UID t = (UID)obj;
                for(int i=0;i<6;i++)
                {
                    if (t.Bytes[i] != this.Bytes[i])
                        return false;
                }
                return true;
            }
            return false;
        }
    
        /// <summary>
        /// Shifts left 5 bits per byte and XORs the byte in, so byte-equal UIDs always hash alike,
        /// as Equals needs.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            foreach (Byte b in this._Bytes)
            {
                hash <<= 5;
                hash ^= b;
            }
            return hash;
        }
    
        public override string ToString()
        {
            return BitConverter.ToString(_Bytes);
        }
    }
}
