/*
 * Shows two percentage thresholds as a three-coloured bar that the user can drag to change. The
 * green and yellow thresholds set the widths of the left and right panels as fractions of the
 * content panel, and the middle panel fills what is left. SetSize applies these widths and, once a
 * lifetime in seconds is set, rewrites the tooltips with the matching durations. Dragging a
 * splitter turns its position back into a percent and assigns it through the setters. The setters
 * clamp the value, resize the panels and raise TresholdChanged, after which the drag handler
 * raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BeldaVex
{
    public partial class RangeBar : UserControl, INotifyPropertyChanged
    {
        private int greenTreshold = 50;
        private int yellowTreshold = 10;
        private int lifetime;
        private int redTreshold;

        public event EventHandler TresholdChanged;

        public RangeBar()
        {
            InitializeComponent();
            SetSize();
        }

        int PercentFromWidth(int width)
        {
            int content = panelContent.Width;
            // The result is truncated toward zero: 227 of 327 pixels is 69.4, giving 69.
            return (int)((width / (double)content) * 100);
        }

        int WidthFromPercent(int percent)
        {
            int content = panelContent.Width;
            return (int)((percent / 100.0) * content);
        }

        void SetSize()
        {
            // The green panel shows the part above the green threshold. At width 327 and threshold
            // 50 it gets 163 pixels, and the red panel gets 32 pixels at yellow 10.
            panelGreen.Width = WidthFromPercent(100 - GreenTreshold);
            panelRed.Width = WidthFromPercent(YellowTreshold);
            // At zero lifetime only the widths change, and the tooltips keep their earlier text.
            if (LifeTime > 0)
            {
                TimeSpan T = TimeSpan.FromSeconds(LifeTime);

                TimeSpan greenLife = TimeSpan.FromSeconds((((100 - GreenTreshold) / 100.0) * T.TotalSeconds));
                TimeSpan yellowLife = TimeSpan.FromSeconds((YellowTreshold / 100.0) * T.TotalSeconds);
                // Example: lifetime 3600 s, green 50 and yellow 10 give 1800 s green, 360 s yellow
                // and 1440 s for the middle span.
                TimeSpan redLife = TimeSpan.FromSeconds((T.TotalSeconds - greenLife.TotalSeconds - yellowLife.TotalSeconds));

                // Matches twenty characters followed by whitespace, and the replacement adds a
                // line break after each match to wrap long tooltip text.
                Regex regex = new Regex("(.{20}\\s)");
                toolTip.SetToolTip(panelRed, regex.Replace(String.Format("The Led will change from yellow to red {0} before expiry.",
                    yellowLife.ToUserFriendlyString()),"$1\n"));
                toolTip.SetToolTip(panelOrange, regex.Replace(String.Format("The Led will change from green to yellow {0} before expiry.", 
                    (yellowLife + redLife).ToUserFriendlyString()), "$1\n"));
                toolTip.SetToolTip(panelGreen, regex.Replace(String.Format("The led will be green for {0}",
                    greenLife.ToUserFriendlyString()), "$1\n"));
            }
        }

        [Browsable(true)]
        [Category("Data")]
        public int LifeTime
        {
            get
            {
                return lifetime;
            }
            set
            {
                lifetime = value;
                SetSize();
            }
        }
        
        [Browsable(true)]
        [Category("Data")]
        [DefaultValue(50)]
        [Bindable(true)]
        public int GreenTreshold
        {
            get
            {
                return greenTreshold;
            }
            set
            {
                // Clamped to 20..90 percent. Yellow is set again so it stays at most green minus 10;
                // its setter resizes and raises TresholdChanged.
                greenTreshold = Math.Min(90, Math.Max(value,20));
                YellowTreshold = yellowTreshold;
            }
        }

        [Browsable(true)]
        [Category("Data")]
        [DefaultValue(10)]
        [Bindable(true)]
        public int YellowTreshold
        {
            get
            {
                return yellowTreshold;
            }
            set
            {
                // The result is the smaller of green minus 10 and the value raised to at least 5.
                // Example: green 20 with value 50 gives 10, and value 2 gives 5.
                int low = Math.Max(greenTreshold - 10, 0);
                int up = Math.Max(value, 5);
                yellowTreshold = Math.Min(low,up);
                SetSize();
                // Raised on every assignment, including the one from the green setter and one that
                // leaves the value unchanged.
                if (TresholdChanged != null)
                    TresholdChanged(this, new EventArgs());
            }
        }

        [Browsable(true)]
        [Category("Data")]
        [DefaultValue(0)]
        [Bindable(true)]
        public int RedTreshold
        {
            get
            {
                return redTreshold;
            }
        }

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int content = panelContent.Width;
            // The width to the right of the splitter, as a percent, becomes the green threshold:
            // e.X 100 in 327 pixels gives 69, which the setter then clamps to 20..90.
            GreenTreshold = PercentFromWidth(content - e.X);
            // PropertyChanged is raised only after drags, not when code sets the properties.
            RaisePropertychanged("GreenTreshold");
        }

        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int content = panelContent.Width;
            YellowTreshold = PercentFromWidth(content - e.X);
            RaisePropertychanged("YellowTreshold");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertychanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        private void panelContent_Resize(object sender, EventArgs e)
        {
            // Widths derive from stored percents, so they must be recomputed whenever the content
            // panel's width changes.
            SetSize();
            this.Invalidate();
        }
    }
}
