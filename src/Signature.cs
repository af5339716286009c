using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

namespace TimeTrackMobile
{
    public class Signature : UserControl
    {
        private struct LineToDraw
        {
            public int StartX;
            public int StartY;
            public int EndX;
            public int EndY;
        }
        // Off Screen Bitmap and Graphic interface to which all drawn elements are rendered
        private Bitmap m_OffScreenBitmap;
        private bool m_HasData;

        // MemoryStream and Graphic objects needed to draw from the byte array to the control
        private MemoryStream m_MemoryStream;

        // This is for drawing signature onto the OffScreenBitmap
        private Graphics m_GraphicsHandle;
        // This variable indicates whether to capture mouse movements or not
        private bool CaptureMouseCoordinates;
        // This is the pen color used to render the signature
        private Pen m_Pen = new Pen(Color.Black);

        // LastMouseCoordinates stores the last mouse Coordinate for line drawing purpose
        Point LastMouseCoordinates = new Point(0, 0);

        // Default control constructor
        public Signature()
        {
            // Keeps the size at least 10 pixels, since the offscreen bitmap is created with these
            // dimensions.
            if (Width <= 0)
                this.Width = 10;
            if (Height <= 0)
                this.Height = 10;
        }

        // Creates an offscreen bitmap with the current width and height
        // and then adds a white background to it
        private void CreateOffScreenBitmap()
        {
            m_OffScreenBitmap = new Bitmap(Width, Height);
            m_GraphicsHandle = Graphics.FromImage(m_OffScreenBitmap);
            m_GraphicsHandle.Clear(Color.White);
        }

        // Yes you guessed it, we are checking if we need to create an offscreen bitmap
        private void CreateOffScreenBitmapIfInvalid()
        {
            // Rebuilds the bitmap after a resize and copies the old drawing at the origin. Growing
            // keeps all strokes; shrinking crops the right and bottom edges.
            if (m_OffScreenBitmap == null ||
                m_OffScreenBitmap.Width != Width || m_OffScreenBitmap.Height != Height)
            {
                // Back up old Bitmap
                Bitmap oldOffScreenBitmap = m_OffScreenBitmap;

                // Create a new bitmap
                this.CreateOffScreenBitmap();

                if (oldOffScreenBitmap != null)
                {
                    // Copy contents of the backup to the new bitmap
                    m_GraphicsHandle.DrawImage(oldOffScreenBitmap, 0, 0);
                    // Release the old resource
                    oldOffScreenBitmap.Dispose();
                }
            }
        }

        // Since OnResize gets called when the control is resized, we need to ensure that the 
        // we create a new offscreen bitmap with the new size and not lose the data drawn to it.
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CreateOffScreenBitmapIfInvalid();
        }

        internal void Clear()
        {
           if (m_GraphicsHandle != null)
           {
              m_GraphicsHandle.Clear(Color.White);
              Invalidate();
           }

           m_HasData = false;
        }

        public bool HasData
        {
            get { return m_HasData; }
        }

        // This is the byte array interface of the user control. We can use this to draw to the control
        // or to retrieve the data drawn to the control.
        public byte[] ImageBytesAsPNG
        {
            get
            {
                // Gives an empty array rather than a white image when nothing has been drawn or
                // loaded.
                if (m_HasData)
                {
                    // 20000 is only the starting capacity; the stream grows if the PNG is larger.
                    m_MemoryStream = new MemoryStream(20000);
                    m_OffScreenBitmap.Save(m_MemoryStream, ImageFormat.Png);
                    return m_MemoryStream.ToArray();
                }
                else
                    return new Byte[0];
            }
            set
            {
                // Null and empty input both count as no signature, which clears the pad.
                m_HasData = ((value != null) && (value.Length > 0));

                if (m_HasData)
                {
                    m_MemoryStream = new MemoryStream(value.GetLength(0));
                    m_MemoryStream.Write(value, 0, value.GetLength(0));
                    m_MemoryStream.Position = 0;

                    // Release the old resource
                    if (m_OffScreenBitmap != null)
                        m_OffScreenBitmap.Dispose();

                    // The bitmap is copied from an image read while the stream is still open, so
                    // it no longer depends on the stream once the stream is closed.
                    using (Bitmap loadedBitmap = new Bitmap(m_MemoryStream))
                    {
                        m_OffScreenBitmap = new Bitmap(loadedBitmap);
                    }
                    m_GraphicsHandle = Graphics.FromImage(m_OffScreenBitmap);
                    m_MemoryStream.Close();
                }
                else
                {
                    // The bitmap must exist before Clear, since Clear only wipes it when a
                    // graphics handle is already set.
                    CreateOffScreenBitmapIfInvalid();
                    Clear();
                }

                // Make the control re-paint itself
                Invalidate();
            }
        }

        // Public interface for the pen color and width.
        public Pen Pen
        {
            get { return m_Pen; }
            set { m_Pen = value; }
        }

        // Paint the off screen image to the controls device context
        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting can run before any resize, so the bitmap is created here when it is still
            // missing.
            CreateOffScreenBitmapIfInvalid();
            e.Graphics.DrawImage(m_OffScreenBitmap, 0, 0);
        }

        // Turn off default background paint mechanism. We will do our own paint, thank you !
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        // Capture mouse events and set the capture of mouse movements to true
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // A second press while already capturing keeps the current start point.
            if (CaptureMouseCoordinates == false)
            {
                CaptureMouseCoordinates = true;
                LastMouseCoordinates.X = e.X;
                LastMouseCoordinates.Y = e.Y;
            }
        }

        // Capture mouse events and set the capture of mouse movements to false
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            CaptureMouseCoordinates = false;
        }

        // If we are supposed to be capturing mouse movements, then draw it onto the 
        // offscreen bitmap.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (CaptureMouseCoordinates == true)
            {
                LineToDraw LineToDraw = new LineToDraw();

                LineToDraw.StartX = LastMouseCoordinates.X;
                LineToDraw.StartY = LastMouseCoordinates.Y;
                LineToDraw.EndX = e.X;
                LineToDraw.EndY = e.Y;

                // Only actual movement marks the pad as signed; a tap without movement leaves
                // HasData false.
                m_HasData = true;

                // Draws straight segments between successive move points, so a fast stroke appears
                // as a polyline.
                m_GraphicsHandle.DrawLine(m_Pen, LineToDraw.StartX, LineToDraw.StartY, LineToDraw.EndX, LineToDraw.EndY);

                LastMouseCoordinates.X = LineToDraw.EndX;
                LastMouseCoordinates.Y = LineToDraw.EndY;
                Invalidate();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Signature
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.Name = "Signature";
            this.ResumeLayout(false);
        }
    }
}
