/*
 * Draws an analog clock control that repaints itself each second: the timer's tick only
 * invalidates the control, and OnPaint then draws the rim, small markers, big markers, symbols,
 * hands and centre point in that order, so later parts lie on top. Every part is sized from one
 * dial radius taken from the client area, and Polar turns each angle and distance into a point.
 * The hands' angles come from the current UTC time shifted by UtcOffset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.AnalogClock
{
    // An analog clock: dial rim, markers, symbols and hands showing the time at UtcOffset from UTC, redrawn every second.
    public class Clock : Control
    {
        private readonly Timer timer = new Timer { Interval = 1000 };

        public Clock()
        {
            // Double buffering and painting everything in WM_PAINT keep the per-second redraw from
            // flickering; ResizeRedraw repaints the whole dial when the size changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            timer.Tick += (s, e) => Invalidate();
            timer.Start();
        }

        public Hand HourHand { get; } = new Hand { RelativeRadius = 0.6f, Width = 4f };

        public Hand MinuteHand { get; } = new Hand { RelativeRadius = 0.8f, Width = 3f };

        public Hand SecondHand { get; } = new Hand { RelativeRadius = 0.9f, Width = 2f, Color = Color.Red };

        public Hand CenterPoint { get; } = new Hand { RelativeRadius = 0.03f };

        public Marker[] BigMarkers { get; set; } = new Marker[0];

        public Marker[] SmallMarkers { get; set; } = new Marker[0];

        public Symbol[] Symbols { get; set; } = new Symbol[0];

        public BorderStyles BorderStyle { get; set; }

        public TimeSpan UtcOffset { get; set; }

        // The point at a distance from centre, at an angle in degrees anticlockwise from 3 o'clock.
        internal static PointF Polar(PointF centre, float angle, float distance)
        {
            double a = angle * Math.PI / 180;
            // Y is subtracted because screen Y grows downward, so at 90 degrees the point lies
            // straight above centre.
            return new PointF(centre.X + (float)(distance * Math.Cos(a)), centre.Y - (float)(distance * Math.Sin(a)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float rim = BorderStyle == BorderStyles.Solid ? 3f : 1f;
            // Example: a 200 by 150 client area with a Solid rim gives 75 − 3 = 72.
            float radius = Math.Min(ClientSize.Width, ClientSize.Height) / 2f - rim;
            if (radius <= 0)
                return;
            PointF centre = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(ForeColor, rim))
                g.DrawEllipse(pen, centre.X - radius, centre.Y - radius, 2 * radius, 2 * radius);
            // The pen straddles the drawn circle, so the other parts are measured to the rim's
            // inner edge.
            radius -= rim / 2;
            foreach (Marker marker in SmallMarkers)
                marker.Paint(g, centre, radius);
            foreach (Marker marker in BigMarkers)
                marker.Paint(g, centre, radius);
            foreach (Symbol symbol in Symbols)
                symbol.Paint(g, centre, radius);
            DateTime now = DateTime.UtcNow + UtcOffset;
            // Hours turn 30 degrees each and minutes 6, clockwise; 90 minus that gives Polar's
            // anticlockwise angle. At 3:30 the hour hand is at 90 − 3.5 × 30 = −15 degrees.
            HourHand.Paint(g, centre, radius, 90 - (now.Hour % 12 + now.Minute / 60f) * 30);
            MinuteHand.Paint(g, centre, radius, 90 - (now.Minute + now.Second / 60f) * 6);
            SecondHand.Paint(g, centre, radius, 90 - now.Second * 6);
            CenterPoint.PaintPoint(g, centre, radius);
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is disposed only when managed resources are released.
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
