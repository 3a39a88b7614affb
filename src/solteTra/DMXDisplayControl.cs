using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace solteTra
{
    /// <summary>
    /// Shows DMX channel values as a grid of 32 columns, each cell a level bar with its value.
    /// Unless DisplayOnly, a left click sets the level at the clicked height, the wheel steps it
    /// and a right click selects channels, which then change together.
    /// </summary>
    public class DMXDisplayControl : UserControl
    {
        private const int COLUMNS = 32;
        private byte[] _DMXValues = new byte[512];
        private readonly HashSet<int> _Selected = new HashSet<int>();

        public bool DisplayOnly { get; set; }

        /// <summary>
        /// The array last given to SetValues; edits are written into it.
        /// </summary>
        public byte[] DMXValues { get { return _DMXValues; } }

        public DMXDisplayControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Font = new Font(FontFamily.GenericSansSerif, 6.5f);
        }

        /// <summary>
        /// Keeps the caller's array and repaints; safe from any thread.
        /// </summary>
        public void SetValues(byte[] Values)
        {
            _DMXValues = Values ?? new byte[0];
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Invalidate));
            }
        }

        private Rectangle CellBounds(int Channel)
        {
            int width = ClientSize.Width / COLUMNS;
            int height = ClientSize.Height / Math.Max(1, (_DMXValues.Length + COLUMNS - 1) / COLUMNS);
            return new Rectangle((Channel % COLUMNS) * width, (Channel / COLUMNS) * height, width, height);
        }

        private int ChannelAt(Point Location)
        {
            for (int i = 0; i < _DMXValues.Length; i++)
            {
                if (CellBounds(i).Contains(Location))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            byte[] values = _DMXValues;
            for (int i = 0; i < values.Length; i++)
            {
                Rectangle cell = CellBounds(i);
                int bar = (cell.Height - 1) * values[i] / 255;
                e.Graphics.FillRectangle(Brushes.DarkGreen, cell.X, cell.Bottom - 1 - bar, cell.Width - 1, bar);
                e.Graphics.DrawRectangle(_Selected.Contains(i) ? Pens.Yellow : Pens.DimGray, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                e.Graphics.DrawString((i + 1).ToString(), Font, Brushes.Gray, cell.X + 1, cell.Y + 1);
                e.Graphics.DrawString(values[i].ToString(), Font, Brushes.White, cell.X + 1, cell.Y + cell.Height / 2);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int channel = ChannelAt(e.Location);
            if (DisplayOnly || channel < 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                if (!_Selected.Remove(channel))
                {
                    _Selected.Add(channel);
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                Rectangle cell = CellBounds(channel);
                int level = 255 * (cell.Bottom - 1 - e.Y) / Math.Max(1, cell.Height - 1);
                ChangeValues(channel, v => level);
            }
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int channel = ChannelAt(e.Location);
            if (!DisplayOnly && channel >= 0)
            {
                ChangeValues(channel, v => v + Math.Sign(e.Delta));
                Invalidate();
            }
        }

        /// <summary>
        /// Applies the change to the selected channels, or to the one under the mouse when none
        /// is selected, clamped to 0..255.
        /// </summary>
        private void ChangeValues(int Channel, Func<int, int> Change)
        {
            byte[] values = _DMXValues;
            foreach (int i in _Selected.Count > 0 ? _Selected : new HashSet<int> { Channel })
            {
                if (i < values.Length)
                {
                    values[i] = (byte)Math.Max(0, Math.Min(255, Change(values[i])));
                }
            }
        }
    }
}
