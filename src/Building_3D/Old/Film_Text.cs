/*
 * Paints a caption in Arial, either horizontally or turned to read from bottom to top, sized to
 * fit the control. CalcGeometry picks the pixel font height. drawBackGround draws the caption with
 * that height and the StringFormat alignment, and each property setter invalidates the control so
 * that a change is repainted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{

	/// <summary>
	/// Zusammenfassung für Film_Text.
	/// </summary>
	public class Film_Text : BaseUserControlFilm
	{
		private bool vertical = false;
		private int fontheight = 15;
		private Color color = Color.Black;
		private string s = "";
		private System.Drawing.FontStyle fontstyle = System.Drawing.FontStyle.Regular;
		private StringFormat sf = new StringFormat();

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Film_Text()
		{
			//
			// Erforderlich für die Windows.Forms-Klassenstellung
			//
			InitializeComponent();
			CanDrawInDesignMode = true;
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null )
					{
						components.Dispose();
					}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Film_Text
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "Film_Text";
			this.Size = new System.Drawing.Size(206, 35);
			this.ResumeLayout(false);
		}
		#endregion

		public String Caption
			{
			set {s = value; Invalidate();}
			get {return s;}
			}

		public Color TextColor
			{
			set {color = value; Invalidate();}
			get {return color;}
			}
		public bool Vertical
			{
			set {vertical = value; Invalidate();}
			get {return vertical;}
			}

		public StringAlignment TextAlignment
			{
			set {sf.Alignment = value; Invalidate();}
			get {return sf.Alignment;}
			}
		public StringAlignment LineAlignment
			{
			set {sf.LineAlignment = value; Invalidate();}
			get {return sf.LineAlignment;}
			}

		public FontStyle TextStyle
			{
			set {fontstyle = value; Invalidate();}
			get {return fontstyle ;}
			}

		public override void drawBackGround(System.Drawing.Graphics g)
			{
			if (s != null)
				{
				int width = Width;
				int height = Height;

				if (vertical) 
					{
					width = Height;
					height = Width;
					}
				Font font = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
				SolidBrush brush = new SolidBrush(color);
				int px = 0;
				int py = 0;
				// The anchor follows the alignment: Near gives 0, Center half the extent and Far
				// the full extent, so Center on a width of 206 gives x = 103.
				if (sf.Alignment == StringAlignment.Center) px = width/2; else
				if (sf.Alignment == StringAlignment.Far   ) px = width;
				if (sf.LineAlignment == StringAlignment.Center) py = height/2; else
				if (sf.LineAlignment == StringAlignment.Far   ) py = height;
				if (vertical)
				   {
				   // Rotating by 270 and then translating by -Height maps a local (x, y) to (y,
				   // Height - x). Text therefore runs upward from the bottom edge, which is why
				   // width and height were swapped.
				   g.RotateTransform(270);
				   g.TranslateTransform(-Height,0);
				   g.DrawString(s, font, brush, px, py, sf);
				   }
				else
				   {
				   g.DrawString(s, font, brush, px, py, sf);
				   }
				font.Dispose();
				brush.Dispose();
				}
			}

		public override void CalcGeometry(System.Drawing.Graphics g)
			{
			int maxWidth = Width;
			if (vertical) 
			   {
			   // The font starts at 88 percent of the cross extent, so a height of 35 gives 30
			   // pixels.
			   fontheight = (int)(0.88 *  Width);
			   maxWidth = Height;
			   }
		   else fontheight = (int)(0.88 *  Height);
				
			if (s != null)
				{
				bool loop = true;
				// Shrinks the font one pixel at a time until the measured text fits the length or
				// the height reaches 3.
				while (loop && fontheight > 3)
					{
					bool ok = false;
					Font font = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
					if (g.MeasureString(s, font).Width > maxWidth) ok = true;
					font.Dispose();
					if (ok) fontheight --;
					else loop = false;
					}
				}
			// A very small control can give 0 from the 88 percent step, and Font needs a positive
			// size.
			if (fontheight <= 0) fontheight = 1;
			}
		}
	}
