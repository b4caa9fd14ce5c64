/*
 * Paints the panel's whole background itself. OnPaintBackground clears to the parent's colour,
 * takes a rounded outline from RoundedRectangle, fills it with a solid colour or a gradient, then
 * draws the border. Each appearance property invalidates the panel when set, so the next paint
 * uses the new value.
 */
namespace CSharpCustomPanelControl
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A tile: a panel with rounded corners (Curvature, the radius in pixels), filled with a
    /// gradient from BackColor to BackColor2 and outlined in BorderColor.
    /// </summary>
    public class CustomPanel : Panel
    {
        private Color borderColor = Color.Gray;
        private Color backColor2 = Color.White;
        /// <summary>
        /// The corner radius in pixels; zero or a negative value draws square corners.
        /// </summary>
        private int curvature;
        private CSharpCustomPanelControl.LinearGradientMode gradientMode = CSharpCustomPanelControl.LinearGradientMode.None;

        public CustomPanel()
        {
            // UserPaint with AllPaintingInWmPaint sends all drawing through the paint messages,
            // and double buffering avoids flicker. ResizeRedraw repaints the whole panel on
            // resize, so the corners follow the new size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; this.Invalidate(); }
        }

        public Color BackColor2
        {
            get { return this.backColor2; }
            set { this.backColor2 = value; this.Invalidate(); }
        }

        public int Curvature
        {
            get { return this.curvature; }
            set { this.curvature = value; this.Invalidate(); }
        }

        public CSharpCustomPanelControl.LinearGradientMode GradientMode
        {
            get { return this.gradientMode; }
            set { this.gradientMode = value; this.Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.Parent != null)
            {
                // Clearing to the parent's colour makes the area outside the rounded corners match
                // its surroundings; without a parent, nothing is cleared first.
                e.Graphics.Clear(this.Parent.BackColor);
            }
            // One pixel comes off the width and height so that the border, drawn along the path's
            // edge, stays inside the client area. A panel 1 pixel wide gets width 0 and paints
            // nothing more.
            Rectangle bounds = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            using (GraphicsPath path = RoundedRectangle(bounds, this.curvature))
            {
                // None fills with BackColor alone; the other modes line up with Drawing2D's.
                using (Brush fill = this.gradientMode == CSharpCustomPanelControl.LinearGradientMode.None
                    ? (Brush)new SolidBrush(this.BackColor)
                    : new LinearGradientBrush(bounds, this.BackColor, this.backColor2, (System.Drawing.Drawing2D.LinearGradientMode)this.gradientMode))
                {
                    e.Graphics.FillPath(fill, path);
                }
                using (Pen border = new Pen(this.borderColor))
                {
                    e.Graphics.DrawPath(border, path);
                }
            }
        }

        private static GraphicsPath RoundedRectangle(Rectangle bounds, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // The diameter is capped by the shorter side so that opposite arcs cannot cross. For
            // example, 100 by 40 bounds with radius 30 give min(60, min(100, 40)) = 40.
            int diameter = System.Math.Min(2 * radius, System.Math.Min(bounds.Width, bounds.Height));
            if (diameter <= 0)
            {
                path.AddRectangle(bounds);
                return path;
            }
            // The arcs run clockwise from the top-left corner (180 to 270 degrees) through the
            // top-right, bottom-right and bottom-left corners. The path joins consecutive arcs
            // with straight edges, and CloseFigure adds the last edge up the left side.
            path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
            path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
            path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
