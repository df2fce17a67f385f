#region Using directives
using System.Drawing;
#endregion

namespace RS_Film {
	// User control used as a clock.
	public class Film_Clock : BaseUserControlFilm {

		Point Centre;
		Point[] CircleXY = new Point[12];
		int RadiusExtern;
		int RadiusIntern;
		int RadiusLong;
		int RadiusShort;
		double dAngle;
		double Hour = 0;
		private System.ComponentModel.IContainer components = null;

		// Contructor.
		public Film_Clock() { InitializeComponent(); }

		// Draw the back ground.
		public override void drawBackGround(Graphics g) {
			Point[] TriangleXY = new Point[3];
			TriangleXY[0].X = Centre.X; TriangleXY[0].Y = Centre.Y;
			int iIndexStart;
			bool bColour = true;

			// Draw the point.
			for (int i = 0; i < 12; i++) {
				iIndexStart = i + 1;
				// The last sector wraps to point 0 to close the ring.
				if (i == 11) iIndexStart = 0;
				for (int j = 0; j < 3; j++) {
					TriangleXY[1].X = CircleXY[i].X; TriangleXY[1].Y = CircleXY[i].Y;
					TriangleXY[2].X = CircleXY[iIndexStart].X; TriangleXY[2].Y = CircleXY[iIndexStart].Y;
				}
				Brush brush;
				if (bColour) brush = Brushes.LightGray; else brush = Brushes.White;
				bColour = !(bColour);
				g.FillPolygon(brush, TriangleXY);
				g.DrawPolygon(Pens.Black, TriangleXY);
			}
			// The disc covers the sector tips and leaves only an outer ring showing.
			PaintHour(g); // Paint the clock's hand.
		}

		// Paint the clock's hand.
		public void PaintHour(Graphics g) {
			if (g != null) {
				Brush brush;
				Pen pen;
				// The comparisons are strict, so 6 and 18 draw as day.
				if (Hour > 18 || Hour < 6) { brush = Brushes.Blue; pen = new Pen(Color.White, 3); }
				else { brush = Brushes.Cyan; pen = new Pen(Color.Black, 3); }
				pen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
				pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
				g.FillEllipse(brush, Centre.X - RadiusIntern, Centre.Y - RadiusIntern, 2 * RadiusIntern, 2 * RadiusIntern);
				g.DrawEllipse(Pens.Black, Centre.X - RadiusIntern, Centre.Y - RadiusIntern, 2 * RadiusIntern, 2 * RadiusIntern);

				// Draw the hand.
				double fHour = Hour;
				// Only hours above 12 are folded. An hour of exactly 12 gives a full turn, the
				// same as 0.
				if (Hour > 12) fHour = Hour - 12; // am-pm
				double hd = dAngle * fHour;
				int XPos = (int)(Centre.X + RadiusShort * System.Math.Sin(hd));
				int YPos = (int)(Centre.Y - RadiusShort * System.Math.Cos(hd));
				g.DrawLine(pen, Centre.X, Centre.Y, XPos, YPos);

				// The hour's fraction turns the long hand once per hour. For 14.25, fHour is 2.25,
				// the short hand is at 67.5 degrees and the long hand at 90.
				double deltaz = fHour - System.Math.Floor(fHour);
				if (deltaz < (0.001)) {
					XPos = Centre.X;
					YPos = Centre.Y - RadiusLong;
				}
				else {
					hd = 2 * System.Math.PI * deltaz;
					XPos = (int)(Centre.X + RadiusLong * System.Math.Sin(hd));
					YPos = (int)(Centre.Y - RadiusLong * System.Math.Cos(hd));
				}
				g.DrawLine(pen, Centre.X, Centre.Y, XPos, YPos);
				pen.Dispose();
			}
		}

		// Event with new picture container.
		public override void drawActual(Graphics g) { PaintHour(g); }

		// Calculate the geometry.
		public override void CalcGeometry(Graphics g) {
			int Radius = System.Math.Min(this.Width, this.Height);
			// 0.5235987755982988 is pi/6, one twelfth of a turn. Twelve steps of it close the
			// circle, and each hour moves the short hand this far.
			dAngle = (0.5235987755982988);
			double Angle1 = 0;
			RadiusExtern = Radius / 2;
			RadiusIntern = (int)(0.9 * RadiusExtern);
			RadiusLong = (int)(0.8 * RadiusExtern);
			RadiusShort = (int)(0.5 * RadiusExtern);
			Centre.X = RadiusExtern;
			Centre.Y = RadiusExtern;

			// Compute the points and distrubute them on the circle.
			for (int i = 0; i < 12; i++) {
				// Sin for X and minus cos for Y put angle 0 at the top and turn clockwise, because
				// screen Y grows downward.
				CircleXY[i].X = Centre.X + (int)(RadiusExtern * System.Math.Sin(Angle1));
				CircleXY[i].Y = Centre.Y - (int)(RadiusExtern * System.Math.Cos(Angle1));
				Angle1 += dAngle;
			}
		}

		// Set the hour of the clock.
		public void setHour(double hour) { Hour = hour; }

		#region Component Designer generated code
		// Clean up any resources being used.
		protected override void Dispose(bool disposing) {
				if (disposing && components != null)	 {
					components.Dispose();
				}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		// Required method for Designer support - do not modify the contents of this method with the code editor.
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// Film_Clock
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "Film_Clock";
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	} // public class Film_Clock 
} // namespace TalviNo
