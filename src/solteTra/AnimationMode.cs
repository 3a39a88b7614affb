/*
 * Produces successive frames of per-channel byte values as test patterns. The base class owns one
 * buffer per instance and resizes it to the requested count, keeping the leading values that still
 * fit. Each subclass asks the base for that buffer, overwrites some or all of it, and advances its
 * own counters once per call. The same array is returned on every call while the count stays the
 * same, so a caller holding a frame sees it overwritten by the next call. Patterns cover flashing,
 * ramps over groups of 3, 4, 6 or 8 bytes, single-byte chases, fixed values and an untouched
 * manual buffer.
 */
namespace solteTra
{
    public abstract class AnimationMode
    {
        /// <summary>
        /// Frame buffer reused across calls; null until the first call. Bytes a mode does not write
        /// keep their value from earlier frames, which the chase modes rely on to clear only the
        /// previously lit byte.
        /// </summary>
        byte[] _Bytes = null;
        public AnimationMode()
        {

        }

        /// <summary>
        /// Returns the shared buffer sized to NumberOutput. It is allocated zero-filled on first
        /// use; on a size change the overlapping prefix is copied, so 6 to 4 keeps bytes 0–3 and 4
        /// to 6 keeps bytes 0–3 and zero-fills 4–5. A count of zero yields an empty array and a
        /// negative count makes the allocation throw.
        /// </summary>
        public virtual byte[] GetNextFrame( int NumberOutput )
        {
            if (_Bytes == null)
            {
                _Bytes = new byte[NumberOutput];
            }
            else if (_Bytes.Length != NumberOutput)
            {
                byte[] Temp = new byte[NumberOutput];
                // Copies the first min(old length, new length) bytes.
                for (int i = 0; (i < Temp.Length) && (i < _Bytes.Length); i++)
                {
                    Temp[i] = _Bytes[i];
                }
                _Bytes = Temp;
            }
            return _Bytes;
        }
    }

    public class AnimationModeAlternate : AnimationMode
    {
        /// <summary>
        /// Toggles between 0 and 255 after each frame.
        /// </summary>
        byte _LastValue = 0;
        public AnimationModeAlternate()
        {

        }

        /// <summary>
        /// Fills every byte with the current value and then flips it, so the first frame is all 0,
        /// the second all 255, and so on.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            for( int i = 0; i < NumberOutput; i++ )
            {
                Bytes[i] = _LastValue;
            }

            if (_LastValue == 255)
            {
                _LastValue = 0;
            }
            else
            {
                _LastValue = 255;
            }

            return Bytes;
        }
    }

    public class AnimationModeRamp : AnimationMode
    {
        /// <summary>
        /// Brightness for the current frame; counts 0 to 255 and then restarts at 0.
        /// </summary>
        byte _LastValue = 0;
        public AnimationModeRamp()
        {

        }

        /// <summary>
        /// Fills every byte with the current level and then steps it up by one, giving a 256-frame
        /// cycle that wraps from 255 to 0.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            for (int i = 0; i < NumberOutput; i++)
            {
                Bytes[i] = _LastValue;
            }

            if (_LastValue < 255)
            {
                _LastValue++;
            }
            else
            {
                _LastValue = 0;
            }
            return Bytes;
        }
    }

    public class AnimationModeRGBRamp : AnimationMode
    {
        /// <summary>
        /// Level written into the active channel of each triple.
        /// </summary>
        byte _LastValue = 0;
        /// <summary>
        /// Active channel within each triple: 0, 1 or 2.
        /// </summary>
        int _RGB = 0;
        public AnimationModeRGBRamp()
        {

        }

        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            // Writes only complete triples; with NumberOutput 8 indices 0–5 are set while 6 and 7
            // keep whatever they held before.
            for (int i = 0; i < (NumberOutput - 2); i += 3)
            {
                if (_RGB == 0)
                {
                    Bytes[i] = _LastValue;
                    Bytes[i+1] = 0;
                    Bytes[i+2] = 0;
                }
                else if (_RGB == 1)
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = _LastValue;
                    Bytes[i + 2] = 0;
                }
                else
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = 0;
                    Bytes[i + 2] = _LastValue;
                }

            }

            // After the level reaches 255 it restarts at 0 and the ramp moves to the next channel,
            // so one full cycle takes 3 × 256 frames.
            if (_LastValue < 255)
            {
                _LastValue++; 
            }
            else
            {
                _LastValue = 0;
                _RGB++;
                if (_RGB > 2)
                {
                    _RGB = 0;
                }
            }

            return Bytes;
        }
    }

    public class AnimationModeRGB16Ramp : AnimationMode
    {
        /// <summary>
        /// 10-bit level, 0 to 1023.
        /// </summary>
        ushort _LastValue = 0;
        int _RGB = 0;
        public AnimationModeRGB16Ramp()
        {

        }

        /// <summary>
        /// Each six-byte group holds three two-byte channel values. The active pair carries the
        /// level and the other two pairs are zeroed. Trailing bytes that do not fill a group are
        /// left untouched.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            for (int i = 0; i < ( NumberOutput - 5) ; i += 6)
            {
                if (_RGB == 0)
                {
                    // Splits the level into its top eight bits in the first byte and its low two
                    // bits in the top of the second. For example, 1023 gives 255 and 192, and 5
                    // gives 1 and 64. Neither result exceeds 255, so the conversion does not
                    // throw.
                    Bytes[i] = System.Convert.ToByte( ( _LastValue >> 2 ) );
                    Bytes[i + 1] = System.Convert.ToByte( ( (_LastValue & 0x3 ) << 6  ) );
                    Bytes[i + 2] = 0;
                    Bytes[i + 3] = 0;
                    Bytes[i + 4] = 0;
                    Bytes[i + 5] = 0;
                }
                else if (_RGB == 1)
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = 0;
                    Bytes[i + 2] = System.Convert.ToByte((_LastValue >> 2));
                    Bytes[i + 3] = System.Convert.ToByte(((_LastValue & 0x3) << 6));
                    Bytes[i + 4] = 0;
                    Bytes[i + 5] = 0;
                }
                else
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = 0;
                    Bytes[i + 2] = 0;
                    Bytes[i + 3] = 0;
                    Bytes[i + 4] = System.Convert.ToByte((_LastValue >> 2));
                    Bytes[i + 5] = System.Convert.ToByte(((_LastValue & 0x3) << 6));
                }

            }

            // Each channel ramps through 1024 frames before the next channel starts, 3 × 1024
            // frames per cycle.
            if (_LastValue < 1023)
            {
                _LastValue++;
            }
            else
            {
                _LastValue = 0;
                _RGB++;
                if (_RGB > 2)
                {
                    _RGB = 0;
                }
            }

            return Bytes;
        }
    }

    public class AnimationModeRGBWRamp : AnimationMode
    {
        byte _LastValue = 0;
        /// <summary>
        /// Active channel within each four-byte group: 0 to 3.
        /// </summary>
        int _RGBW = 0;
        public AnimationModeRGBWRamp()
        {

        }

        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            // Writes only complete four-byte groups; leftover trailing bytes keep their earlier
            // values.
            for (int i = 0; i < (NumberOutput - 3); i += 4)
            {
                if (_RGBW == 0)
                {
                    Bytes[i] = _LastValue;
                    Bytes[i + 1] = 0;
                    Bytes[i + 2] = 0;
                    Bytes[i + 3] = 0;
                }
                else if (_RGBW == 1)
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = _LastValue;
                    Bytes[i + 2] = 0;
                    Bytes[i + 3] = 0;
                }
                else if (_RGBW == 2)
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = 0;
                    Bytes[i + 2] = _LastValue;
                    Bytes[i + 3] = 0;
                }
                else
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = 0;
                    Bytes[i + 2] = 0;
                    Bytes[i + 3] = _LastValue;
                }

            }

            // After 255 the level restarts and the active channel advances, wrapping from 3 back
            // to 0, so one cycle is 4 × 256 frames.
            if (_LastValue < 255)
            {
                _LastValue++; 
            }
            else
            {
                _LastValue = 0;
                _RGBW++;
                if (_RGBW > 3)
                {
                    _RGBW = 0;
                }
            }

            return Bytes;
        }
    }

    public class AnimationModeRGBW16Ramp : AnimationMode
    {
        /// <summary>
        /// 10-bit level, 0 to 1023, packed the same way as in the three-channel 16-bit ramp.
        /// </summary>
        ushort _LastValue = 0;
        int _RGBW = 0;
        public AnimationModeRGBW16Ramp()
        {

        }

        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            // Each eight-byte group holds four two-byte channel values. Only the pair selected by
            // the active channel gets the level.
            for (int i = 0; i < (NumberOutput - 7); i += 8)
            {
                if (_RGBW == 0)
                {
                    Bytes[i] = System.Convert.ToByte((_LastValue >> 2));
                    Bytes[i + 1] = System.Convert.ToByte(((_LastValue & 0x3) << 6));
                    Bytes[i + 2] = 0;
                    Bytes[i + 3] = 0;
                    Bytes[i + 4] = 0;
                    Bytes[i + 5] = 0;
                    Bytes[i + 6] = 0;
                    Bytes[i + 7] = 0;
                }
                else if (_RGBW == 1)
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = 0;
                    Bytes[i + 2] = System.Convert.ToByte((_LastValue >> 2));
                    Bytes[i + 3] = System.Convert.ToByte(((_LastValue & 0x3) << 6));
                    Bytes[i + 4] = 0;
                    Bytes[i + 5] = 0;
                    Bytes[i + 6] = 0;
                    Bytes[i + 7] = 0;
                }
                else if (_RGBW == 2)
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = 0;
                    Bytes[i + 2] = 0;
                    Bytes[i + 3] = 0;
                    Bytes[i + 4] = System.Convert.ToByte((_LastValue >> 2));
                    Bytes[i + 5] = System.Convert.ToByte(((_LastValue & 0x3) << 6));
                    Bytes[i + 6] = 0;
                    Bytes[i + 7] = 0;
                }
                else
                {
                    Bytes[i] = 0;
                    Bytes[i + 1] = 0;
                    Bytes[i + 2] = 0;
                    Bytes[i + 3] = 0;
                    Bytes[i + 4] = 0;
                    Bytes[i + 5] = 0;
                    Bytes[i + 6] = System.Convert.ToByte((_LastValue >> 2));
                    Bytes[i + 7] = System.Convert.ToByte(((_LastValue & 0x3) << 6));
                }

            }

            // Each channel ramps through 1024 frames before moving on, 4 × 1024 frames per cycle.
            if (_LastValue < 1023)
            {
                _LastValue++;
            }
            else
            {
                _LastValue = 0;
                _RGBW++;
                if (_RGBW > 3)
                {
                    _RGBW = 0;
                }
            }

            return Bytes;
        }
    }

    public class AnimationModeChase : AnimationMode
    {
        /// <summary>
        /// Index of the byte lit by the previous frame.
        /// </summary>
        int _CurrentLocation = 0;
        public AnimationModeChase()
        {

        }

        /// <summary>
        /// Moves a single 255 one byte forward per call by zeroing the previously lit byte and
        /// lighting the next. For example, with NumberOutput 3 the lit byte goes 1, 2, 0, 1, and so
        /// on.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );
            // Handles a count that shrank since the last call. The stored index is reset so it
            // stays inside the smaller buffer.
            if (_CurrentLocation >= NumberOutput)
            {
                _CurrentLocation = 0;
            }
            Bytes[_CurrentLocation] = 0;
            _CurrentLocation++;
            if (_CurrentLocation >= NumberOutput)
            {
                _CurrentLocation = 0;
            }
            Bytes[_CurrentLocation] = 255;

            return Bytes;
        }
    }

    public class AnimationModeRGBChase : AnimationMode
    {
        /// <summary>
        /// Byte lit by the previous frame, cleared at the start of the next call.
        /// </summary>
        int _LastLocation = 0;
        /// <summary>
        /// Byte to light on this call; it advances by 3 so it stays on one channel of each triple.
        /// </summary>
        int _NextLocation = 0;
        /// <summary>
        /// Channel offset within each triple that the chase is currently walking.
        /// </summary>
        int _RGB = 0;
        public AnimationModeRGBChase()
        {

        }

        /// <summary>
        /// Walks the 255 across one channel of every triple, then restarts at the next channel's
        /// offset. For NumberOutput 6 the lit byte goes 0, 3, 1, 4, 2, 5 and then back to 0.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            // The stored index can lie beyond a buffer that shrank; the resize already dropped
            // that byte, so there is nothing to clear.
            if (_LastLocation < NumberOutput)
            {
                Bytes[_LastLocation] = 0;
            }
            if (_NextLocation < NumberOutput)
            {
                _LastLocation = _NextLocation;
                Bytes[_NextLocation] = 255;
                _NextLocation += 3;
            }
            else
            {
                // If a shrunk count leaves the next index out of range, the chase restarts at byte
                // 0 on channel 0.
                _LastLocation = 0;
                _NextLocation = 0;
                _RGB = 0;
                Bytes[_NextLocation] = 255;
                _NextLocation += 3;

            }
            // Once the walk runs past the end, the next pass starts at the following channel
            // offset, wrapping after channel 2.
            if (_NextLocation >= NumberOutput)
            {
                _RGB++;
                if (_RGB > 2)
                {
                    _RGB = 0;
                }
                _NextLocation = _RGB;
            }

            return Bytes;
        }
    }

    public class AnimationModeRGBWChase : AnimationMode
    {
        /// <summary>
        /// Byte lit by the previous frame, cleared on the next call.
        /// </summary>
        int _LastLocation = 0;
        /// <summary>
        /// Byte to light on this call; it advances by 4, one step per four-byte group.
        /// </summary>
        int _NextLocation = 0;
        int _RGBW = 0;
        public AnimationModeRGBWChase()
        {

        }

        /// <summary>
        /// Same chase as the three-channel version but with stride 4 and four channel offsets. For
        /// NumberOutput 8 the lit byte goes 0, 4, 1, 5, 2, 6, 3, 7 and then back to 0.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            if (_LastLocation < NumberOutput)
            {
                Bytes[_LastLocation] = 0;
            }
            if (_NextLocation < NumberOutput)
            {
                _LastLocation = _NextLocation;
                Bytes[_NextLocation] = 255;
                _NextLocation += 4;
            }
            else
            {
                _LastLocation = 0;
                _NextLocation = 0;
                _RGBW = 0;
                Bytes[_NextLocation] = 255;
                _NextLocation += 4;

            }
            // After passing the end, the walk restarts at the next offset, wrapping after 3.
            if (_NextLocation >= NumberOutput)
            {
                _RGBW++;
                if (_RGBW > 3)
                {
                    _RGBW = 0;
                }
                _NextLocation = _RGBW;
            }

            return Bytes;
        }
    }

    public class AnimationModeAllOn : AnimationMode
    {
        public AnimationModeAllOn()
        {

        }

        /// <summary>
        /// Sets every byte to 255 on each call; no state is kept between frames.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            for (int i = 0; i < NumberOutput; i++)
            {
                Bytes[i] = 255;
            }

            return Bytes;
        }
    }

    public class AnimationModeAllOff : AnimationMode
    {
        public AnimationModeAllOff()
        {

        }

        /// <summary>
        /// Sets every byte to 0 on each call.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            for (int i = 0; i < NumberOutput; i++)
            {
                Bytes[i] = 0;
            }

            return Bytes;
        }
    }

    public class AnimationModeRedOn : AnimationMode
    {
        public AnimationModeRedOn()
        {

        }

        /// <summary>
        /// Writes 255, 0, 0 into each complete triple. Any one or two trailing bytes keep their
        /// earlier values.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            for (int i = 0; i < (NumberOutput -2); i+=3)
            {
                Bytes[i] = 255;
                Bytes[i+1] = 0;
                Bytes[i+2] = 0;
            }

            return Bytes;
        }
    }

    public class AnimationModeGreenOn : AnimationMode
    {
        public AnimationModeGreenOn()
        {

        }

        /// <summary>
        /// Writes 0, 255, 0 into each complete triple; trailing partial bytes are left unchanged.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            for (int i = 0; i < (NumberOutput - 2); i += 3)
            {
                Bytes[i] = 0;
                Bytes[i + 1] = 255;
                Bytes[i + 2] = 0;
            }

            return Bytes;
        }
    }

    public class AnimationModeBlueOn : AnimationMode
    {
        public AnimationModeBlueOn()
        {

        }

        /// <summary>
        /// Writes 0, 0, 255 into each complete triple; trailing partial bytes are left unchanged.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );

            for (int i = 0; i < (NumberOutput - 2); i += 3)
            {
                Bytes[i] = 0;
                Bytes[i + 1] = 0;
                Bytes[i + 2] = 255;
            }

            return Bytes;
        }
    }

    public class AnimationModeManual : AnimationMode
    {
        public AnimationModeManual()
        {

        }

        /// <summary>
        /// Returns the buffer without modifying it. Values written into the returned array persist
        /// into later frames, because the base returns the same instance unless the count changes.
        /// </summary>
        public override byte[] GetNextFrame( int NumberOutput )
        {
            byte[] Bytes = base.GetNextFrame( NumberOutput );
            return Bytes;
        }
    }
}
