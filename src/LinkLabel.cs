/*
 * A user control that draws its own text as a link-style label: blue when UnderLine is set,
 * window-text colored otherwise, gray when disabled, and bold while focused. The Text, UnderLine,
 * Align and Transparent setters invalidate the control so OnPaint redraws. The Font setter also
 * measures the text height, which sets the control's height and the underline's vertical position.
 * Three static StringFormats are created once and shared by all instances, picked per Align.
 * Clicking, or pressing Space or Enter, focuses the control and raises Click.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TimeTrackMobile
{
	public class LinkLabel : UserControl
	{
		#region Private Fields
		/// <summary>
		/// Bold copy of Font, used only while the control is focused. OnPaint rebuilds it when its
		/// size or name no longer matches Font.
		/// </summary>
		Font m_BoldFont = null;
		StringAlignment m_Align = StringAlignment.Near;

		/// <summary>
		/// Shared by every instance and created once in CreateStringFormats, guarded by a null
		/// check on m_StringFarFormat.
		/// </summary>
		static StringFormat m_StringNearFormat = null;
		static StringFormat m_StringFarFormat = null;
		static StringFormat m_StringCenterFormat = null;

		static SolidBrush m_TextBrush = new SolidBrush(Color.Blue);
		static SolidBrush m_NormalTextBrush = new SolidBrush(SystemColors.WindowText);
		static SolidBrush m_DimmedTextBrush = new SolidBrush(SystemColors.GrayText);
		static Pen m_UnderLinePen = new Pen(Color.Blue);

		private int m_MaxLength = -1;
		private bool m_UnderLine = true;
		/// <summary>
		/// Pixel height of an "Ag" sample in the current font, 10 until the Font setter runs. The
		/// underline is drawn at this height minus one.
		/// </summary>
		private int m_TextHeight = 10;
		bool m_Transparent = false;
		/// <summary>
		/// Together with Transparent, this takes the background from the grandparent instead of the
		/// parent.
		/// </summary>
		bool m_HostedInContainer = false;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor
		public LinkLabel()
		{
			CreateStringFormats();

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Focus changes repaint the control so the switch between bold and normal font shows.
			this.GotFocus += new EventHandler(this.LinkLabel_GotFocus);
			this.LostFocus +=new EventHandler(this.LinkLabel_LostFocus);
		}

		private void LinkLabel_LostFocus(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}

		private void LinkLabel_GotFocus(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}
		#endregion

		#region Text
		public override string Text
		{
			get	{return base.Text;}
			set
			{
				base.Text = value;
				this.Invalidate();
			}
		}
		#endregion

		#region MaxLength
		public int MaxLength
		{
			get	{return m_MaxLength;}
			set	{m_MaxLength = value;}
		}
		#endregion

		private void CreateBoldFont()
		{
			if (m_BoldFont == null || m_BoldFont.Size != Font.Size || m_BoldFont.Name != Font.Name )
				m_BoldFont = new Font(Font.Name, Font.Size, FontStyle.Bold);
		}

		#region Font
		new public Font Font
		{
			get	{return base.Font;}
			set
			{
				base.Font = value;

				// Measured on the screen: CreateGraphics would make the label's window while its
				// parent has none yet, and Mono leaves such a window on its hidden parking window.
				Graphics g;
				g = Graphics.FromHwnd(IntPtr.Zero);
				// "Ag" has both an ascender and a descender, so the height covers a full line of
				// text.
				m_TextHeight = (int)g.MeasureString("Ag",value).Height;
				// The control is sized to the text, so a font measuring 16 pixels makes the label
				// 16 pixels tall.
				this.Height = m_TextHeight;
				g.Dispose();
				this.Invalidate();
			}
		}
		#endregion

		#region UnderLine
		public bool UnderLine
		{
			get	{return m_UnderLine;}
			set
			{
				m_UnderLine = value;
				this.Invalidate();
			}
		}
		#endregion

		#region Alignment
		public StringAlignment Align
		{
			get	{return m_Align;}
			set
			{
				m_Align = value;
				this.Invalidate();
			}
		}
		#endregion	

		/// <summary>
		/// Any Align value other than Far or Center falls back to the Near format.
		/// </summary>
		protected internal StringFormat GetStringFormat() 
		{
			if (m_Align == StringAlignment.Far)
				return m_StringFarFormat;
			else if (m_Align == StringAlignment.Center)
				return m_StringCenterFormat;
			else
				return m_StringNearFormat;
		}

		private static void CreateStringFormats()
		{
			if (m_StringFarFormat == null)
			{
				m_StringNearFormat = new StringFormat(StringFormatFlags.NoWrap);
				m_StringNearFormat.Alignment = StringAlignment.Near;
		
				m_StringFarFormat = new StringFormat(StringFormatFlags.NoWrap);
				m_StringFarFormat.Alignment = StringAlignment.Far;
	
				m_StringCenterFormat = new StringFormat(StringFormatFlags.NoWrap);
				m_StringCenterFormat.Alignment = StringAlignment.Center;
			}
		}

		#region Transparent
		public bool Transparent
		{
			get	{return m_Transparent;}
			set	
			{
				m_Transparent = value;
				this.Invalidate();
			}
		}
		#endregion

		#region HostedInContainer
		public bool HostedInContainer
		{
			get	{return m_HostedInContainer;}
			set	
			{
				m_HostedInContainer = value;
			}
		}
		#endregion

		#region OnPaint
		protected override void OnPaint( PaintEventArgs e )
		{
			Graphics g = this.CreateGraphics();
			Color BackColor = this.BackColor;

			// Transparency only borrows a color: the client area is cleared to the parent's or
			// grandparent's BackColor, and nothing beneath is drawn through.
			if (m_Transparent && this.Parent != null)
			{
				if (m_HostedInContainer && this.Parent.Parent != null)
					BackColor = this.Parent.Parent.BackColor;
				else
					BackColor = this.Parent.BackColor;
			}

			g.Clear(BackColor);

			Font font = Font;
			if (Focused)
			{
				// The cached bold font is reused until the font's size or name changes.
				if (m_BoldFont == null || m_BoldFont.Size != Font.Size || m_BoldFont.Name != Font.Name )
					m_BoldFont = new Font(Font.Name, Font.Size, FontStyle.Bold);

				font = m_BoldFont;
			}

			if (Enabled)
			{
				// The link brush is tied to UnderLine, so turning off underlining also drops the
				// blue color.
				g.DrawString(Text, font, m_UnderLine ? m_TextBrush : m_NormalTextBrush, this.ClientRectangle, GetStringFormat());
				if (m_UnderLine)
				{
					SizeF szf = g.MeasureString(Text, font);
					int vskip = m_TextHeight-1;
					float hskip = 0;
					// The underline starts where the aligned text starts. For a width of 113 and
					// text 40 wide, Far gives 73, Center gives 36.5 and Near gives 0.
					if (m_Align == StringAlignment.Far)
					{
						Rectangle rc = this.ClientRectangle;
						hskip = rc.Width - szf.Width;
					}
					else if (m_Align == StringAlignment.Center)
					{
						hskip = (this.ClientRectangle.Width-szf.Width)/2;
					}

					float hright = hskip + szf.Width;
					// Both ends are truncated to whole pixels, so 36.5 becomes 36.
					g.DrawLine(m_UnderLinePen, (int)hskip, vskip, (int)hright, vskip);
				}
			}
			else
			{
				// Disabled text is drawn gray and never underlined.
				g.DrawString(Text, font, m_DimmedTextBrush, this.ClientRectangle, GetStringFormat());
			}

			g.Dispose();
		}
		#endregion

		/// <summary>
		/// Repainting on reparent lets a transparent label pick up the new parent's color.
		/// </summary>
		private void LinkLabel_ParentChanged(object sender, EventArgs e)
		{
			if (this.Parent != null)
				this.Invalidate();
		}

		#region Tag
		new public object Tag
		{
			get	{return base.Tag;}
			set	
			{
				base.Tag = value;
				// TagChanged fires on every set, even when the value is unchanged.
				if (TagChanged != null)
					TagChanged(this, EventArgs.Empty);
			}
		}

		public event EventHandler TagChanged;

		#endregion

		private void LinkLabel_EnabledChanged(object sender, EventArgs e)
		{
			this.Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			// Focus is taken before Click handlers run, so the label repaints bold.
			Focus();
			base.OnClick(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// KeyDown handlers run before the synthetic click. Space and Enter go through OnClick,
			// so they also focus the control.
			base.OnKeyDown(e);
			switch(e.KeyCode)
			{
				case Keys.Space:
				case Keys.Enter:
				{
					OnClick(EventArgs.Empty);
					break;
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// LinkLabel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.Name = "LinkLabel";
			this.Size = new System.Drawing.Size(113, 23);
			this.ParentChanged += new System.EventHandler(this.LinkLabel_ParentChanged);
			this.EnabledChanged += new System.EventHandler(this.LinkLabel_EnabledChanged);
			this.ResumeLayout(false);

		}
		#endregion
}

}
