using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValdaLor.AnalogClock
{
    // A hand of the Clock (and its centre point): its length (or the point's radius) relative to the dial's radius.
    public class Hand
    {
        public Color Color { get; set; } = Color.Black;

        public PaintAttributes PaintAttributes { get; set; } = new PaintAttributes(PaintObject.Solid, 1f);

        public float RelativeRadius { get; set; }

        public object Tag { get; set; }

        public float Width { get; set; } = 1f;

        // A slim kite from a short tail behind the centre to the tip.
        internal void Paint(Graphics g, PointF centre, float radius, float angle)
        {
            SizeF side = new SizeF(Clock.Polar(PointF.Empty, angle + 90, Width / 2));
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(new PointF[] { Clock.Polar(centre, angle + 180, RelativeRadius * radius * 0.15f), centre + side, Clock.Polar(centre, angle, RelativeRadius * radius), centre - side });
                PaintAttributes.Paint(g, path, Color);
            }
        }

        internal void PaintPoint(Graphics g, PointF centre, float radius)
        {
            float r = RelativeRadius * radius;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(centre.X - r, centre.Y - r, 2 * r, 2 * r);
                PaintAttributes.Paint(g, path, Color);
            }
        }
    }
}
