using System.Drawing;
using System.Drawing.Text;

namespace ValdaLor.AnalogClock
{
    // A figure on the dial at an angle (degrees anticlockwise from 3 o'clock), centred at position x the dial's radius
    // (moved by offset): its text, or for Numeric its hour (index, 0 for 12). Its font is sized for a dial of designRadius;
    // upright text stays level, other text turns with the angle.
    public class Symbol
    {
        private readonly float angle, designRadius, position;
        private readonly string text;
        private readonly Font font;
        private readonly Color color;
        private readonly Point offset;
        private readonly int index;
        private readonly bool visible, upright;
        private readonly SymbolStyle style;
        private readonly TextRenderingHint renderingHint;

        public Symbol(string name, float angle, string text, Font font, Color color, Point offset, int index, bool visible, bool upright, SymbolStyle style, float designRadius, float position, TextRenderingHint renderingHint, object tag)
        {
            this.angle = angle;
            this.text = text;
            this.font = font;
            this.color = color;
            this.offset = offset;
            this.index = index;
            this.visible = visible;
            this.upright = upright;
            this.style = style;
            this.designRadius = designRadius;
            this.position = position;
            this.renderingHint = renderingHint;
        }

        internal void Paint(Graphics g, PointF centre, float radius)
        {
            if (!visible)
                return;
            g.TextRenderingHint = renderingHint;
            PointF at = Clock.Polar(centre, angle, position * radius) + new Size(offset);
            using (Font scaled = new Font(font.FontFamily, font.Size * radius / designRadius, font.Style, font.Unit))
            using (Brush brush = new SolidBrush(color))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.TranslateTransform(at.X, at.Y);
                if (!upright)
                    g.RotateTransform(90 - angle);
                g.DrawString(style == SymbolStyle.Numeric ? (index == 0 ? 12 : index).ToString() : text, scaled, brush, 0, 0, format);
                g.ResetTransform();
            }
        }
    }
}
