/*
 * Draws an owner-drawn button by painting into an offscreen bitmap and copying that bitmap to the
 * screen in one step. OnResize creates or replaces the bitmap and its Graphics to match the client
 * size, and OnPaint draws nothing until that has happened. Each paint lays down the banded
 * gradient background from GradientFill.FillWithSolid, then the image with its top-left pixel
 * colour keyed out, the text, and a focus or border rectangle. Stylus and Enter/Space input go
 * through ShowPressed and ShowUnpressed, which set m_Checked; that field is both the pressed look
 * and, in toggle mode, the lasting checked state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace TimeTrackMobile
{
    /// <summary>
    /// 
    /// A button class that has an image on it.
    /// 
    /// </summary>
    /// 
    public class ImageButton : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Both pens are static, so every ImageButton instance shares them.
        /// </summary>
        static Pen m_BlackPen = new Pen(Color.Black);
        static Pen m_FocusPen = new Pen(Color.Black);

        private SolidBrush m_TextBrush;
        private SolidBrush m_DisabledTextBrush;

        private Color m_BackgroundImageColor = Color.White;
        /// <summary>
        /// This inset moves the image away from the border: 2 pixels when TTSystem.IsVGA() is true,
        /// otherwise 1.
        /// </summary>
        private static int m_Displace = TTSystem.IsVGA() ? 2 : 1;

        /// <summary>
        /// The bitmap is sized to the client area, and both fields stay null until the first
        /// OnResize.
        /// </summary>
        Bitmap m_bmpOffscreen;
        Graphics m_gxOff;    // Graphics object of the offscreen bitmap.

        private bool m_IsToggle = false;
        /// <summary>
        /// For non-toggle buttons this is true only while the button is held down.
        /// </summary>
        private bool m_Checked = false;
        private bool m_NoBorder = false;

        private Image m_Image = null;
        private Image m_DisabledImage = null;
        private bool m_Transparent;

        private bool m_HostedInContainer;

        private GradientFill.FillDirection fillDir = GradientFill.FillDirection.TopToBottom;
        private Color m_BeginColor;	//Color of the top/end of the given fill
        private Color m_EndColor;	//Color of the bottom/end of the given fill

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The brushes must exist before SetDefColors runs, because the ForeColor setter it calls
        /// disposes and replaces m_TextBrush.
        /// </summary>
        public ImageButton()
        {
            m_TextBrush = new SolidBrush(base.ForeColor);
            m_DisabledTextBrush = new SolidBrush(System.Drawing.SystemColors.GrayText);
            SetDefColors();
            InitializeComponent();
            this.GotFocus += new EventHandler(ImageButton_GotFocus);
            this.LostFocus += new EventHandler(ImageButton_LostFocus);
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        #region properties

        public bool IsToggle
        {
            get { return m_IsToggle; }
            set { m_IsToggle = value; }
        }

        /// <summary>
        /// The new value is repainted at once only in toggle mode. A non-toggle button shows the
        /// change on its next repaint.
        /// </summary>
        public bool Checked
        {
            get { return m_Checked; }
            set
            {
                if (value != m_Checked)
                {
                    m_Checked = value;
                    if (m_IsToggle)
                        this.Invalidate();
                }
            }
        }

        public bool NoBorder
        {
            get { return m_NoBorder; }
            set
            {
                m_NoBorder = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Pixel (0,0) of the image becomes the transparency key used in OnPaint, read from a
        /// temporary Bitmap copy. Setting the image to null keeps the previous key.
        /// </summary>
        public Image Image
        {
            get { return m_Image; }
            set
            {
                m_Image = value;
                if (m_Image != null)
                {
                    Bitmap bmp = new Bitmap(m_Image);
                    m_BackgroundImageColor = bmp.GetPixel(0, 0);
                    bmp.Dispose();
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// disabled Image 
        /// </summary>
        public Image DisabledImage
        {
            // The setter does not repaint. OnPaint draws this image with the main image's width
            // and height as the source rectangle, so it should match that size.
            get { return m_DisabledImage; }
            set
            {
                m_DisabledImage = value;
            }
        }

        /// <summary>
        /// background is made by hosting panel 
        /// </summary>
        public bool Transparent
        {
            get { return m_Transparent; }
            set
            {
                m_Transparent = value;
                this.Invalidate();
            }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Only the text brush is replaced here; no repaint is requested.
        /// </summary>
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                m_TextBrush.Dispose();
                m_TextBrush = new SolidBrush(base.ForeColor);
            }
        }

        /// <summary>
        /// Indicates whether the button is in containr control or not
        /// CF has no tabpage control 
        /// </summary>
        public bool HostedInContainer
        {
            // This is read only by GetBackColor, and only when Transparent is set.
            get { return m_HostedInContainer; }
            set { m_HostedInContainer = value; }
        }

        #endregion

        /// <summary>
        /// Returns backgroung color according to the current mode
        /// </summary>
        /// <returns>background color</returns>
        private Color GetBackColor()
        {
            //just static color to indicate Checked state
            if (m_Checked)
                return Color.LightGray;

            // A checked button always returns LightGray first. Otherwise, a transparent button
            // takes its parent's colour, or its grandparent's colour when it is hosted in a
            // container.
            if (m_Transparent && base.Parent != null)
                if (m_HostedInContainer && base.Parent.Parent != null)
                    return base.Parent.Parent.BackColor;
                else
                    return base.Parent.BackColor;

            return this.BackColor;
        }

        /// <summary>
        /// OnPaint decides whether to draw text from this property, and setting it requests a
        /// repaint.
        /// </summary>
        public string Text2
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Returns the text brush according to the curret mode
        /// </summary>
        /// <returns></returns>
        private SolidBrush GetTextBrush()
        {
            if (!base.Enabled)
                return m_DisabledTextBrush;

            return m_TextBrush;
        }

        [DefaultValue(GradientFill.FillDirection.TopToBottom)]
        public GradientFill.FillDirection FillDirection
        {
            get { return fillDir; }
            set
            {
                fillDir = value;
                this.Invalidate();
            }
        }

        public System.Drawing.Color BeginColor
        {
            get { return m_BeginColor; }
            set
            {
                m_BeginColor = value;
                this.Invalidate();
            }
        }

        public System.Drawing.Color EndColor
        {
            get { return m_EndColor; }
            set
            {
                m_EndColor = value;
                this.Invalidate();
            }
        }


        #region handle events

        /// <summary>
        /// The bitmap is rebuilt only when its size differs from the client size. Math.Max keeps
        /// both sides at least 1, so a zero-sized control still gets a valid bitmap. The old
        /// Graphics and bitmap are disposed before being replaced.
        /// </summary>
        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);

            if (m_bmpOffscreen == null
                  || m_bmpOffscreen.Width != this.ClientSize.Width
                  || m_bmpOffscreen.Height != this.ClientSize.Height)
            {
                int width = Math.Max(1, this.ClientSize.Width);
                int height = Math.Max(1, this.ClientSize.Height);

                if (m_bmpOffscreen != null) m_bmpOffscreen.Dispose();
                if (m_gxOff != null) m_gxOff.Dispose();

                m_bmpOffscreen = new Bitmap(width, height);
                m_gxOff = Graphics.FromImage(m_bmpOffscreen);
            }
        }

        private void PaintBackground()
        {
            // Checked is passed as the down flag, so a pressed or checked button draws the
            // gradient and bands inverted.
            GradientFill.FillWithSolid(this.ClientRectangle, m_gxOff, this.Width, this.Height, GetBackColor(), BeginColor, EndColor, fillDir, Checked);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (m_bmpOffscreen != null)
            {
                PaintBackground();

                Rectangle rectImage;
                // Content starts inset by m_Displace unless NoBorder is set, in which case it
                // starts at 0,0.
                int x = m_NoBorder ? 0 : m_Displace, y = m_NoBorder ? 0 : m_Displace;
                int iImgWidth = 0;

                bool bDrawText = this.Text2 != null && this.Text2 != string.Empty;
                bool bDrawImage = m_Image != null;

                if (bDrawImage)
                {
                    iImgWidth = m_Image.Width;

                    // With no text, the image is centred. For example, a button 21 wide with a
                    // 16-pixel image gives x = (21-16)/2 = 2.
                    if (!bDrawText)
                    {
                        // center image if no text
                        x = (this.Width - m_Image.Width) / 2;
                        y = (this.Height - m_Image.Height) / 2;
                    }

                    // A checked button shifts the image by one pixel to the right and down, giving
                    // a pressed look.
                    if (m_Checked)
                        rectImage = new Rectangle(x + 1, y + 1, m_Image.Width, m_Image.Height);
                    else
                        rectImage = new Rectangle(x, y, m_Image.Width, m_Image.Height);

                    //make transparent
                    ImageAttributes imgAttrib = new ImageAttributes();
                    // The low and high key are the same colour, so only that exact colour is made
                    // transparent.
                    imgAttrib.SetColorKey(m_BackgroundImageColor, m_BackgroundImageColor);

                    Image drawImg = (!base.Enabled && m_DisabledImage != null) ? m_DisabledImage : m_Image;

                    //draw the button's image to the offscreen graphics
                    m_gxOff.DrawImage(drawImg, rectImage, 0, 0,
                        m_Image.Width, m_Image.Height, GraphicsUnit.Pixel, imgAttrib);
                }
                if (bDrawText)
                {
                    SolidBrush brush = GetTextBrush();
                    // The difference is cast to int before halving. For example, with Height 21
                    // and a text height of 13.4, (int)7.6 = 7 and 7/2 gives a top of 3.
                    SizeF size = m_gxOff.MeasureString(this.Text, this.Font);
                    int iTop = (int)(this.Height - size.Height) / 2;
                    // With an image, the text starts 2 pixels after the image's right edge. Here x
                    // is still the m_Displace inset, because centring only happens when there is
                    // no text.
                    if (bDrawImage)
                        m_gxOff.DrawString(this.Text, this.Font, brush, x + iImgWidth + 2, iTop);
                    else
                        m_gxOff.DrawString(this.Text, this.Font, brush, (this.Width - size.Width) / 2, iTop);
                }
                if (this.Focused)
                {
                    Rectangle rect = this.ClientRectangle;

                    //make it appear inside the control
                    //also give it a small margin 
                    int iDisplace = (int)(m_FocusPen.Width) / 2;
                    Rectangle rectDraw = new Rectangle(
                        rect.Left + iDisplace, //left
                        rect.Top + iDisplace,  //top
                        rect.Width - 1 - 2 * iDisplace, //width
                        rect.Height - 1 - 2 * iDisplace); //height

                    m_gxOff.DrawRectangle(m_FocusPen, rectDraw);

                }
                else if (m_Checked || !m_NoBorder)
                {
                    // With no focus, a border is drawn if the button is checked or NoBorder is
                    // off. Width and Height drop by 1 so the right and bottom lines stay visible.
                    Rectangle rectLocal = this.ClientRectangle;
                    rectLocal.Width -= 1;
                    rectLocal.Height -= 1;
                    m_gxOff.DrawRectangle(m_BlackPen, rectLocal);
                }
                // This is the only draw to the screen, so the whole button appears at once.
                e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);
                base.OnPaint(e);
            }
        }

        /// <summary>
        /// The offscreen copy in OnPaint covers the whole client area, so erasing it first here
        /// would only add a visible flash.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //don't call base.OnPaintBackground 
            //this better implements flicker-free drawing
            return;
        }

        void ImageButton_LostFocus(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Gaining or losing focus changes between the focus rectangle and the plain border, so
        /// both handlers request a repaint.
        /// </summary>
        void ImageButton_GotFocus(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        //
        // Visual pressed state handling
        //

        private void ShowPressed()
        {
            // A toggle button flips its state on each press, while a normal button is pressed only
            // until release. Taking focus makes the button show its focus rectangle and receive
            // the Enter and Space keys.
            if (m_IsToggle)
                m_Checked = !m_Checked;
            else
                m_Checked = true;

            this.Focus();
            this.Invalidate();

        }

        private void ShowUnpressed()
        {
            // A toggle button keeps the state set in ShowPressed.
            if (!m_IsToggle)
                m_Checked = false;

            this.Invalidate();
        }


        //
        // Stylus and Enter/Space key handling
        //

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            ShowPressed();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            ShowUnpressed();
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// Enter and Space run the press, raise Click, and release in sequence. For a toggle button
        /// the net result is one flip of Checked and one Click event.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.Space:
                    ShowPressed();
                    base.OnClick(EventArgs.Empty);
                    ShowUnpressed();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Each value is set through its property, so each one requests a repaint, and ForeColor
        /// also replaces the text brush.
        /// </summary>
        internal void SetDefColors()
        {
            BeginColor = Color.FromArgb(232, 232, 232);
            EndColor = Color.FromArgb(154, 154, 154);

            ForeColor = Color.Black;
            BackColor = System.Drawing.SystemColors.Control;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The offscreen bitmap, its Graphics and both brushes are per-instance and disposed
            // here. The static pens are left alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_gxOff != null) m_gxOff.Dispose();
                if (m_bmpOffscreen != null) m_bmpOffscreen.Dispose();
                m_gxOff = null;
                m_bmpOffscreen = null;
                m_TextBrush.Dispose();
                m_DisabledTextBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImageButton
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoValidate = AutoValidate.Disable;
            this.Name = "ImageButton";
            this.Size = new System.Drawing.Size(21, 21);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
