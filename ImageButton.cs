/*
 * Draws an owner-painted button whose picture follows an integer status and, optionally, the mouse
 * pointer. SetButtonStatus, SetButtonImage and SetButtonImageStatus store per-status images and
 * resolve the current one through GetStatusImage into ButtonImage. The mouse handlers set
 * mouseOver and mouseDown through SetMouseState, and OnPaint asks GetShownImage which picture wins
 * before stretching it and drawing the text. Assigning ButtonImageNormal or the other status
 * properties directly neither repaints nor changes ButtonImage; only the Set methods resolve and
 * show them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SFC30XInput
{
    /// <summary>
    /// Picture button. Each status (buttonStatus codes, 3 = disabled) has its own image, which is
    /// stretched over the whole control with ButtonText centred on top. ButtonImage is the image
    /// of the current status. With mouseActionEnable the mouse-over and mouse-down images stand in
    /// for it while the pointer is on the button; buttons whose image is set by code (key
    /// pictures, pad icons) leave it off. Click is raised on every left click.
    /// </summary>
    public class ImageButton : Control
    {
        public delegate void ClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Hides Control.Click, so only code holding the control as an ImageButton reaches this
        /// event; OnMouseUp raises it.
        /// </summary>
        public new event ClickEventHandler Click;

        /// <summary>
        /// Disable has no buttonStatus constant here, so comparisons use (int)Status.Disable.
        /// </summary>
        public enum Status
        {
            Normal = buttonStatus.Normal,
            Press = buttonStatus.Press,
            Focus = buttonStatus.Focus,
            Disable = 3,
        }

        /// <summary>
        /// Any int is accepted; GetStatusImage treats unknown values like normal.
        /// </summary>
        private int status = (int)Status.Normal;
        private bool mouseOver;
        private bool mouseDown;
        private bool round;
        private Image buttonImage;
        private string buttonText = "";
        private Color buttonTextColor = Color.White;

        public ImageButton()
        {
            // UserPaint with AllPaintingInWmPaint and double buffering lets OnPaint draw
            // everything without flicker, and ResizeRedraw repaints the whole stretched image
            // after a resize.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw, true);
        }

        public Image ButtonImage
        {
            get { return buttonImage; }
            set { buttonImage = value; Invalidate(); }
        }
        public Image ButtonImageNormal { get; set; }
        public Image ButtonImagePress { get; set; }
        public Image ButtonImageFocus { get; set; }
        public Image ButtonImageDisable { get; set; }
        public Image MouseOverImage { get; set; }
        public Image MouseClickImage { get; set; }
        // Shown instead of MouseOverImage when mouseOverImage2Enable is set and the button is
        // focused (a toggle that is on).
        public Image ButtonMouseOverImage2 { get; set; }
        public bool mouseActionEnable { get; set; }
        public bool mouseOverEnable { get; set; }
        public bool mouseOverImage2Enable { get; set; }

        public string ButtonText
        {
            get { return buttonText; }
            // Null becomes an empty string, so the Length test in OnPaint never meets null.
            set { buttonText = value ?? ""; Invalidate(); }
        }
        public Color ButtonTextColor
        {
            get { return buttonTextColor; }
            set { buttonTextColor = value; Invalidate(); }
        }
        // Clips the button to the ellipse inside its bounds.
        public bool roundEnable
        {
            get { return round; }
            set { round = value; UpdateRegion(); }
        }

        public void SetButtonStatus(int status)
        {
            // The status is stored first so the ButtonImage setter's repaint and later
            // SetButtonImage calls see it.
            this.status = status;
            ButtonImage = GetStatusImage(status);
        }

        // Replaces the image of one status (0 normal, 1 pressed, 2 focused, 3 disabled).
        public void SetButtonImage(Image image, int status)
        {
            switch (status)
            {
                case buttonStatus.Normal: ButtonImageNormal = image; break;
                case buttonStatus.Press: ButtonImagePress = image; break;
                case buttonStatus.Focus: ButtonImageFocus = image; break;
                // Every value other than 0, 1 and 2 lands here, so a status of 7 replaces the
                // disabled image.
                default: ButtonImageDisable = image; break;
            }
            // Replacing another status's image leaves the display alone; with status 2 shown,
            // setting the pressed image (1) changes nothing until the status becomes 1.
            if (status == this.status)
                ButtonImage = GetStatusImage(status);
        }

        public void SetButtonImageStatus(Image normal, Image press, Image focus, int status)
        {
            ButtonImageNormal = normal;
            ButtonImagePress = press;
            ButtonImageFocus = focus;
            // The disabled image is left as it was.
            SetButtonStatus(status);
        }

        // A missing pressed image falls back to the focused one, any other missing one to normal.
        private Image GetStatusImage(int status)
        {
            switch (status)
            {
                // With only the normal image set, status 1 shows the normal image.
                case buttonStatus.Press: return ButtonImagePress ?? ButtonImageFocus ?? ButtonImageNormal;
                case buttonStatus.Focus: return ButtonImageFocus ?? ButtonImageNormal;
                case (int)Status.Disable: return ButtonImageDisable ?? ButtonImageNormal;
                default: return ButtonImageNormal;
            }
        }

        private Image GetShownImage()
        {
            // Mouse images are ignored while disabled, by Enabled or by status 3, so the status
            // image always shows then.
            if (mouseActionEnable && Enabled && status != (int)Status.Disable)
            {
                // The click image wins over every hover image and does not need mouseOverEnable.
                if (mouseDown && MouseClickImage != null)
                    return MouseClickImage;
                if (mouseOver && mouseOverEnable)
                {
                    if (mouseOverImage2Enable && status == buttonStatus.Focus && ButtonMouseOverImage2 != null)
                        return ButtonMouseOverImage2;
                    if (MouseOverImage != null)
                        return MouseOverImage;
                }
            }
            // Falls back to the status image, which may be null, leaving only the text.
            return buttonImage;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint handlers run first, so the image and text cover whatever they draw.
            base.OnPaint(e);
            Image image = GetShownImage();
            if (image != null)
            {
                // Nearest-neighbour sampling keeps the stretched edges from fading into the
                // background.
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                // Half offset puts samples at pixel centres, so nearest-neighbour stretching does
                // not shift the picture by half a pixel.
                e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            if (buttonText.Length > 0)
            {
                // The format and brush are created and disposed on every paint.
                using (StringFormat format = new StringFormat())
                using (Brush brush = new SolidBrush(buttonTextColor))
                {
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(buttonText, Font, brush, ClientRectangle, format);
                }
            }
        }

        /// <summary>
        /// Both flags change together and always trigger a repaint.
        /// </summary>
        private void SetMouseState(bool over, bool down)
        {
            mouseOver = over;
            mouseDown = down;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            SetMouseState(true, false);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetMouseState(false, false);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button switches to the click image; the hover flag is kept.
            if (e.Button == MouseButtons.Left)
                SetMouseState(mouseOver, true);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Leaving the control clears mouseDown, so a press, drag out and release back inside
            // raises no Click.
            if (e.Button != MouseButtons.Left || !mouseDown)
                return;
            SetMouseState(mouseOver, false);
            // With roundEnable the ellipse region is tested, so releases in the corners outside it
            // raise no Click.
            bool inside = Region != null ? Region.IsVisible(e.Location) : ClientRectangle.Contains(e.Location);
            if (inside && Click != null)
                Click(this, e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Clears hover and press so stale mouse images are not shown when the button is
            // enabled again.
            SetMouseState(false, false);
            base.OnEnabledChanged(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The ellipse is rebuilt for the new size.
            UpdateRegion();
        }

        private void UpdateRegion()
        {
            // Turning round off drops the region, so hit testing falls back to ClientRectangle.
            if (round)
            {
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddEllipse(ClientRectangle);
                    Region = new Region(path);
                }
            }
            else if (Region != null)
                Region = null;
        }
    }
}
