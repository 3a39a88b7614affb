/*
 * Keeps a track bar and a label in step with a whole-number display value, which is the single
 * source of truth. Property setters push that value onto the track through UpdateTrack, and user
 * scrolling pulls it back through ToDisplay. Both paths end in UpdateLabel.
 */
using System;
using System.Windows.Forms;

namespace solteTra
{
    /// <summary>
    /// A slider that shows its name and value, for example "Async Update Rate: 40hz". The track runs
    /// over Minimum..Maximum and maps linearly onto DisplayMinimum..DisplayMaximum; the value is
    /// kept whole, since callers convert it to bytes and words.
    /// </summary>
    public class CustomSilder : UserControl
    {
        private readonly Label _Label = new Label();
        private readonly TrackBar _TrackBar = new TrackBar();
        private double _DisplayValue;
        private double _DisplayMinimum;
        private double _DisplayMaximum = 10;
        private string _DisplayName = "";
        private string _DisplayFormat = "F0";
        private string _Unit = "";

        public CustomSilder()
        {
            _Label.Dock = DockStyle.Left;
            _Label.Width = 150;
            _Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            _TrackBar.Dock = DockStyle.Fill;
            _TrackBar.AutoSize = false;
            _TrackBar.TickStyle = TickStyle.None;
            // Scroll is raised only by mouse or keyboard moves, so setting _TrackBar.Value in
            // UpdateTrack does not loop back into this handler.
            _TrackBar.Scroll += (sender, e) => { _DisplayValue = ToDisplay(_TrackBar.Value); UpdateLabel(); };
            Controls.Add(_TrackBar);
            Controls.Add(_Label);
            UpdateLabel();
        }

        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; UpdateLabel(); } }
        public string DisplayFormat { get { return _DisplayFormat; } set { _DisplayFormat = value; UpdateLabel(); } }
        public string Unit { get { return _Unit; } set { _Unit = value; UpdateLabel(); } }
        public double DisplayMinimum { get { return _DisplayMinimum; } set { _DisplayMinimum = value; UpdateTrack(); } }
        public double DisplayMaximum { get { return _DisplayMaximum; } set { _DisplayMaximum = value; UpdateTrack(); } }

        public int Minimum
        {
            get { return _TrackBar.Minimum; }
            set { _TrackBar.Minimum = value; UpdateTrack(); }
        }

        public int Maximum
        {
            get { return _TrackBar.Maximum; }
            set { _TrackBar.Maximum = value; UpdateTrack(); }
        }

        /// <summary>
        /// May be set before the ranges; it is then placed on the track once they are known.
        /// </summary>
        public double DisplayValue
        {
            get { return _DisplayValue; }
            set { _DisplayValue = Math.Round(value); UpdateTrack(); }
        }

        private double ToDisplay(int TrackValue)
        {
            // A one-position track would divide by zero below.
            if (Maximum == Minimum)
            {
                return DisplayMinimum;
            }
            // For example, with track 0..10 and display 0..255, track 4 gives 0 + 4 * 255 / 10 =
            // 102.
            return Math.Round(DisplayMinimum + (TrackValue - Minimum) * (DisplayMaximum - DisplayMinimum) / (Maximum - Minimum));
        }

        private void UpdateTrack()
        {
            double span = DisplayMaximum - DisplayMinimum;
            // This is the inverse of ToDisplay. A zero display span pins the track to Minimum.
            int position = span == 0 ? Minimum : (int)Math.Round(Minimum + (_DisplayValue - DisplayMinimum) * (Maximum - Minimum) / span);
            // TrackBar.Value throws outside Minimum..Maximum, so the position is clamped while
            // _DisplayValue stays untouched. For example, DisplayValue 40 set while the defaults
            // (display 0..10, track 0..10) still apply gives position 40, shown at 10. It lands on
            // 40 once the real ranges arrive.
            _TrackBar.Value = Math.Max(Minimum, Math.Min(Maximum, position));
            UpdateLabel();
        }

        private void UpdateLabel()
        {
            _Label.Text = _DisplayName + ": " + _DisplayValue.ToString(_DisplayFormat) + _Unit;
        }
    }
}
