using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValdaLor.AnalogClock
{
    // A mark on the dial at an angle (degrees anticlockwise from 3 o'clock): its outer end at position x the dial's
    // radius, length x the radius long, its width given for a dial of designRadius.
    public class Marker
    {
        private readonly float angle, designRadius, width, length, position;
        private readonly Color color;
        private readonly MarkerStyle style;
        private readonly bool visible;
        private readonly PaintAttributes paintAttributes;
        private readonly SmoothMode smoothMode;

        /// <summary>
        /// name and tag are accepted but not stored, so they have no effect on painting.
        /// </summary>
        public Marker(string name, float angle, Color color, MarkerStyle style, bool visible, float designRadius, float width, float length, float position, PaintAttributes paintAttributes, SmoothMode smoothMode, object tag)
        {
            this.angle = angle;
            this.color = color;
            this.style = style;
            this.visible = visible;
            this.designRadius = designRadius;
            this.width = width;
            this.length = length;
            this.position = position;
            this.paintAttributes = paintAttributes;
            this.smoothMode = smoothMode;
        }

        internal void Paint(Graphics g, PointF centre, float radius)
        {
            if (!visible)
                return;
            // The smoothing mode is left set on g after this call, so later drawing on the same
            // Graphics inherits it.
            g.SmoothingMode = smoothMode == SmoothMode.AntiAlias ? SmoothingMode.AntiAlias : SmoothingMode.Default;
            // Width scales with the dial. For example, width 4 at designRadius 100 drawn on radius
            // 50 gives thickness 2.
            float thickness = width * radius / designRadius;
            PointF outer = Clock.Polar(centre, angle, position * radius);
            // The inner end lies length radii inward from the outer end. For example, position 1,
            // length 0.1 and radius 50 give 50 and 45 from the centre.
            PointF inner = Clock.Polar(centre, angle, (position - length) * radius);
            if (style == MarkerStyle.Line)
            {
                using (Pen pen = new Pen(color, thickness))
                    g.DrawLine(pen, inner, outer);
                return;
            }
            // This is a half-thickness offset at right angles to the marker. Adding and
            // subtracting it gives a four-sided band of full thickness.
            SizeF side = new SizeF(Clock.Polar(PointF.Empty, angle + 90, thickness / 2));
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(new PointF[] { inner + side, outer + side, outer - side, inner - side });
                paintAttributes.Paint(g, path, color);
            }
        }
    }
}
