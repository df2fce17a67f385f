/*
 * A double-buffered control that draws a vertical gradient bar, a centred caption and a sunken 3D
 * border. The bar's width is in proportion to Value within Minimum..Maximum. Each property setter
 * clamps its input where needed and invalidates the control, so any change repaints it. The
 * caption is separate from the value and is not updated when Value changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TallaNia
{
	public class SmoothProgressBar : System.Windows.Forms.UserControl
	{
		int min = 0;
		int max = 100;
		int val = 0;
		public Color BarColor1 = Color.LightBlue;
		public Color BarColor2 = Color.White;
		/// <summary>
		/// The caption text is drawn as it stands. It is set only through Caption or this field,
		/// never from the value.
		/// </summary>
		public string sText = "0%";

		#region private components
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region constructor

		public SmoothProgressBar()
		{
			this.DoubleBuffered = true;			
		}
		#endregion

		#region overrides
		protected override void OnResize(EventArgs e)
		{			
			base.OnResize(e);
			this.Invalidate();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{			
			base.OnPaintBackground(e);			
		}

		protected override void OnPaint(PaintEventArgs e)
		{			
			Graphics g = e.Graphics;
			LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, BarColor1, BarColor2, LinearGradientMode.Vertical);
			// For example, with min 0, max 200 and val 50, the factor is 0.25, so a quarter of the
			// client width is filled.
			float scaleFactor = (float)(val - min) / (float)(max - min);
			Rectangle rectClient = this.ClientRectangle;
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			rectClient.Width = (int)((float)rectClient.Width * scaleFactor);
			g.FillRectangle(brush, rectClient);
			g.DrawString(sText,this.Font, Brushes.Black,
				this.ClientRectangle.Width / 2, (this.ClientRectangle.Height / 2) +1, sf);
			Draw3DBorder(g);			
			brush.Dispose();
			sf.Dispose();
		}
		#region properties
		public int Minimum
		{
			get { return min; }

			set
			{
				// A negative minimum is clamped to 0, and a value below the new minimum is raised
				// to it.
				if (value < 0)
				{
					min = 0;
				}
				else
				{
					min = value;
				}

				if (val < min)
				{
					val = min;
				}
				this.Invalidate();
			}
		}
		public int Maximum
		{
			get { return max; }

			set
			{
				// Setting Maximum below min pulls min down with it, so min never exceeds max. The
				// value is then clamped to the new maximum.
				if (value < min)
				{
					min = value;
				}

				max = value;

				if (val > max)
				{
					val = max;
				}
				this.Invalidate();
			}
		}

		public int Value
		{
			get { return val; }
			set
			{
				// Out-of-range input is clamped rather than rejected. For example, with a range of
				// 0..100, setting 150 stores 100.
				if (value < min)
				{
					val = min;
				}
				else if (value > max)
				{
					val = max;
				}
				else
				{
					val = value;
				}
				this.Invalidate();
			}
		}
		public string Caption
		{
			get { return sText; }
			set
			{
				sText = value;
				this.Invalidate();
			}
		}
		public Color ProgressBarColor1
		{
			get { return BarColor1; }

			set
			{
				BarColor1 = value;
				this.Invalidate();
			}
		}

		public Color ProgressBarColor2
		{
			get { return BarColor2; }

			set
			{
				BarColor2 = value;
				this.Invalidate();
			}
		}
		#endregion
		private void Draw3DBorder(Graphics g)
		{
			// With a pen width of 1, the border lines fall on the last pixel column and row inside
			// the client area. Dark top and left edges with white bottom and right edges give the
			// sunken look.
			int PenWidth = (int)Pens.White.Width;

			g.DrawLine(Pens.DarkGray, new Point(this.ClientRectangle.Left, this.ClientRectangle.Top),
																	new Point(this.ClientRectangle.Width - PenWidth, this.ClientRectangle.Top));
			g.DrawLine(Pens.DarkGray, new Point(this.ClientRectangle.Left, this.ClientRectangle.Top),
						new Point(this.ClientRectangle.Left, this.ClientRectangle.Height - PenWidth));
			g.DrawLine(Pens.White, new Point(this.ClientRectangle.Left, this.ClientRectangle.Height - PenWidth),
				new Point(this.ClientRectangle.Width - PenWidth, this.ClientRectangle.Height - PenWidth));
			g.DrawLine(Pens.White, new Point(this.ClientRectangle.Width - PenWidth, this.ClientRectangle.Top),
				new Point(this.ClientRectangle.Width - PenWidth, this.ClientRectangle.Height - PenWidth));
		}
		#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SmoothProgressBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SmoothProgressBar";
			this.Size = new System.Drawing.Size(150, 19);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
