/*
 * Pairs a byte value with a name; the constructor sets both, and the public setters let either
 * change later.
 */
using System;
using System.Windows.Forms;
using ArtNet;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;

namespace solteTra
{
    public class TimeZone
    {
        public byte tzval { get; set; }
        public string name { get; set; }

        public TimeZone(byte tzval, string name)
        {
            this.tzval = tzval;
            this.name = name;
        }
    }

}
