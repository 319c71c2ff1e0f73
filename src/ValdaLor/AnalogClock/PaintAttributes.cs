using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValdaLor.AnalogClock
{
    // How a clock part (hand, centre point, rectangle marker) is painted: outlined with a pen of the given width, or filled.
    public class PaintAttributes
    {
        private readonly PaintObject paintObject;
        private readonly float penWidth;

        public PaintAttributes(PaintObject paintObject, float penWidth)
        {
            this.paintObject = paintObject;
            this.penWidth = penWidth;
        }

        internal void Paint(Graphics g, GraphicsPath path, Color color)
        {
            if (paintObject == PaintObject.Solid)
                using (Brush brush = new SolidBrush(color))
                    g.FillPath(brush, path);
            else
                using (Pen pen = new Pen(color, penWidth))
                    g.DrawPath(pen, path);
        }
    }
}
