using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BELVEVEX.Gui
{
    /// <summary>Drawing of owner-drawn controls (buttons painted into grid cells).</summary>
    public static class DrawingHelper
    {
        /// <summary>Paints a push button in <paramref name="bounds"/> with <paramref name="text"/> centred in it.</summary>
        public static void DrawButton(Graphics graphics, Rectangle bounds, string text, Font font, Brush textBrush)
        {
            ButtonRenderer.DrawButton(graphics, bounds, PushButtonState.Normal);
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                graphics.DrawString(text ?? string.Empty, font, textBrush, bounds, format);
            }
        }
    }
}
