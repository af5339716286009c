using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TimeTrackMobile {
	/// <summary>
	/// Benutzerdefiniertes Fortschrittsbalken
	/// </summary>
	public class TTProgress : System.Windows.Forms.UserControl {
		private int m_Min;
		private int m_Max;
		private int m_Value;

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Every setter repaints at once, so setting Minimum, Maximum and Value one after another
		/// repaints three times.
		/// </summary>
		public int Minimum {
			get {return m_Min;}
			set {m_Min = value; this.Refresh();}
		}
		
		public int Maximum {
			get {return m_Max;}
			set {m_Max = value; this.Refresh();}
		}

		public int Value {
			get {return m_Value;}
			set {m_Value = value; this.Refresh();}
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		public TTProgress() {
			// Erforderlicher Aufruf für Windows.Forms-Klassen-Designer-Unterstützung
			InitializeComponent();
		}


		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// An empty or inverted range would divide by zero below, so nothing is drawn then.
			if(m_Max - m_Min <= 0){
				return;
			}
			Rectangle ClientRect = this.ClientRectangle;
			// The bar width is the client width times (Value - Minimum) / (Maximum - Minimum);
			// width 150, range 0..10 and Value 4 give 60 pixels.
			Rectangle drawRect = new Rectangle(ClientRect.X, ClientRect.Y,
				ClientRect.Width * (m_Value - m_Min) / (m_Max - m_Min), ClientRect.Height);
			GradientFill.Fill(e.Graphics, drawRect, TTSystem.ListSelBackBeginColor, TTSystem.ListSelBackEndColor, GradientFill.FillDirection.TopToBottom);
		}
		

		/// <summary>
		/// Die vom Objekt verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ){
				if (components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// TTProgress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Name = "TTProgress";
			this.Size = new System.Drawing.Size(150, 22);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
