/*
 * Draws an hour value as a clock face on a film control. CalcGeometry must run first: it derives
 * the centre and the radii from the smaller side of the control and stores the twelve rim points
 * that drawBackGround turns into alternating grey and white wedges. PaintHour then draws the inner
 * dial and both hands from Hour, which setHour writes. drawBackGround calls PaintHour after the
 * wedges, while drawActual calls it alone, so an update repaints only the dial over the existing
 * wedges.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Building_3D
{

	/// <summary>
	/// Zusammenfassung für Film_Clock.
	/// </summary>
	public class Film_Clock : BaseUserControlFilm
	{
		/// <summary>
		/// Rim points at every twelfth of a turn, filled by CalcGeometry: index 0 is at the top and
		/// the rest run clockwise.
		/// </summary>
		private Point[] CircleXY = new Point[12];
		private Point Centre;
		private int RadiusExtern;
		private int RadiusIntern;
		private int RadiusLong;
		private int RadiusShort;
		private double dAngle;

		/// <summary>
		/// Hour as passed to setHour: values above 12 are folded onto the 12-hour dial, and the
		/// part after the decimal point drives the long hand.
		/// </summary>
		private double Hour = 0;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Film_Clock()
		{
			//
			// Erforderlich für die Windows.Forms-Klassenstellung
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			// Film_Clock
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "Film_Clock";
			this.ResumeLayout(false);

		}
		#endregion

		public override void drawBackGround(System.Drawing.Graphics g)
			{
			Point[] Polygon = new Point[3];
			Polygon[0].X = Centre.X;
			Polygon[0].Y = Centre.Y;
			bool sign=true;
			int next;
			Brush brush;

			for (int i = 0; i < 12; i ++)
				{
				next = i + 1;
				// Wraps the last wedge back to point 0 so that the twelfth segment closes the
				// circle.
				if (i == 11) next = 0;
				for (int j = 0; j < 3;j ++)
					{
					Polygon[1].X = CircleXY[i].X;
					Polygon[1].Y = CircleXY[i].Y;
					Polygon[2].X = CircleXY[next].X;
					Polygon[2].Y = CircleXY[next].Y;
					}
				if (sign) brush = Brushes.LightGray; else brush = Brushes.White;
				sign = !sign;
				g.FillPolygon(brush, Polygon);
				g.DrawPolygon(Pens.Black, Polygon);
				}
			PaintHour(g);
			}
		public void PaintHour(Graphics g)
			{
			if (g != null)
				{
				Brush BrushIntern;
				Pen PenHour;
				// Hours above 18 or below 6 give a dark blue dial with white hands; other hours
				// give a cyan dial with black hands.
				if (Hour > 18 || Hour < 6)
					{
					BrushIntern = Brushes.Blue;
					PenHour = new Pen(Color.White, 3);
					}
				else
					{
					BrushIntern = Brushes.Cyan;
					PenHour = new Pen(Color.Black, 3);
					}
				PenHour.StartCap = LineCap.Round;
				PenHour.EndCap = LineCap.Round;
				// Background
				g.FillEllipse(   BrushIntern, Centre.X - RadiusIntern, Centre.Y - RadiusIntern, 2*RadiusIntern, 2*RadiusIntern);
				g.DrawEllipse(Pens.Black, Centre.X - RadiusIntern, Centre.Y - RadiusIntern, 2*RadiusIntern, 2*RadiusIntern);
				
				// short hour
				double angle = Hour;
				// Folds the afternoon onto the dial: Hour 15.5 gives angle 3.5, so the short hand
				// points at 3.5 × 30° = 105°.
				if (Hour > 12) angle = Hour - 12;
				double accumulated_Angle = dAngle * angle;
				int nextX = (int)(Centre.X + RadiusShort*Math.Sin(accumulated_Angle));
				int nextY = (int)(Centre.Y - RadiusShort*Math.Cos(accumulated_Angle));
				g.DrawLine(PenHour, Centre.X, Centre.Y, nextX, nextY);

				// long
				double fraction = angle - Math.Floor(angle);
				// A near-whole hour sets the long hand exactly upright. Otherwise the fraction is
				// one full turn, so 15.5 gives 0.5 and the hand points straight down.
				if (fraction < 0.001)
					{ // full hour
					nextX = Centre.X;
					nextY = Centre.Y - RadiusLong;
					}
				else
					{
					accumulated_Angle = 2*Math.PI * fraction;
					nextX = (int)(Centre.X + RadiusLong*Math.Sin(accumulated_Angle));
					nextY = (int)(Centre.Y - RadiusLong*Math.Cos(accumulated_Angle));
					}
				g.DrawLine(PenHour, Centre.X, Centre.Y, nextX, nextY);
				PenHour.Dispose();
				}
			}

		public override void drawActual(System.Drawing.Graphics g)
			{
			PaintHour(g);
			}

		public override void CalcGeometry(System.Drawing.Graphics g)
			{
			// Sizing from the smaller side keeps the dial inside the control. The centre sits at
			// (RadiusExtern, RadiusExtern), against the top-left corner of a non-square control.
			int minSize = Math.Min(Width, Height);
			dAngle = 2*Math.PI/12;
			double currentAngle = 0;
			RadiusExtern = minSize/2;
			RadiusIntern = (int)(0.9*RadiusExtern);
			
			RadiusLong   = (int)(0.8*RadiusExtern);
			RadiusShort   = (int)(0.5*RadiusExtern);
	
			Centre.X = RadiusExtern;
			Centre.Y = RadiusExtern;
			for (int i = 0; i < 12;i ++)
				{
				// Screen y grows downward, so sin gives x and minus cos gives y: angle 0 lands at
				// the top, and growing angles run clockwise.
				CircleXY[i].X = Centre.X + (int)(RadiusExtern * Math.Sin(currentAngle));
				CircleXY[i].Y = Centre.Y - (int)(RadiusExtern * Math.Cos(currentAngle));
				currentAngle += dAngle;
				}
			}


		public void setHour(double hour)
			{
			Hour = hour;
			}
		}
}
