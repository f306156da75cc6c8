// Stand-in for DevComponents.DotNetBar (commercial UI library): Balloon, a borderless top-most popup form placed at
// its Location, shown by Show(bool) without taking the focus. Written from the callers only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Balloon : System.Windows.Forms.Form
    {
        private bool _showCloseButton = true;
        private readonly CloseBox _close;

        /// <summary>The small close glyph in the top-right corner.</summary>
        private sealed class CloseBox : System.Windows.Forms.Control
        {
            public CloseBox()
            {
                SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
                BackColor = Color.Transparent; Size = new Size(16, 16); TabStop = false; Cursor = Cursors.Hand;
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                using (var p = new Pen(Color.FromArgb(21, 66, 139), 2))
                {
                    e.Graphics.DrawLine(p, 4, 4, Width - 5, Height - 5);
                    e.Graphics.DrawLine(p, Width - 5, 4, 4, Height - 5);
                }
            }
        }

        public Balloon()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            _close = new CloseBox();
            _close.Click += (s, e) => Close();
            Controls.Add(_close);
            PlaceCloseButton();
        }

        /// <summary>
        /// AlertAnimation, AlertAnimationDuration, Style and TipPosition are only stored here. This
        /// stub always shows a plain rectangle with no pointer tip and no show animation.
        /// DotNetBar's Balloon uses these values to shape and animate the popup.
        /// </summary>
        public eAlertAnimation AlertAnimation { get; set; }
        public int AlertAnimationDuration { get; set; } = 200;
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.FromArgb(101, 147, 207);
        public eBallonStyle Style { get; set; }
        public eTipPosition TipPosition { get; set; }
        public bool ShowCloseButton
        {
            get => _showCloseButton;
            set { _showCloseButton = value; _close.Visible = value; }
        }

        protected override bool ShowWithoutActivation => true;

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x08000000 /* WS_EX_NOACTIVATE */ | 0x00000080 /* WS_EX_TOOLWINDOW */;
                return cp;
            }
        }

        /// <summary>Shows the popup at its Location; it takes the focus only when <paramref name="focus"/> is true.</summary>
        public void Show(bool focus)
        {
            if (IsDisposed) return;
            base.Show();
            BringToFront();
            if (focus) Activate();
        }

        private void PlaceCloseButton() { _close.Location = new Point(ClientSize.Width - _close.Width - 2, 2); _close.BringToFront(); }

        protected override void OnResize(EventArgs e) { base.OnResize(e); PlaceCloseButton(); }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            var r = ClientRectangle;
            StylePainter.FillGradient(e.Graphics, r, BackColor, BackColor2.IsEmpty ? BackColor : BackColor2, 90);
            StylePainter.DrawSides(e.Graphics, r, BorderColor, eBorderSide.All);
        }
    }
}
