/*
 * A ToolStrip or StatusStrip item that hosts a SmoothProgressBar inside a transparent, borderless
 * Panel. Its value, range, caption and colour properties pass straight through to the bar, so the
 * clamping and repaint rules are the bar's own.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

namespace TallaNia
{
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
				ToolStripItemDesignerAvailability.StatusStrip)]
	public class MyToostripProgressBar : ToolStripControlHost
	{
		SmoothProgressBar pBar = new SmoothProgressBar();
		Panel controlPanel;		
		public Color ProgressBarColor1
		{
			get { return pBar.ProgressBarColor1; }
			set { pBar.ProgressBarColor1 = value; }
		}

		public Color ProgressBarColor2
		{
			get { return pBar.ProgressBarColor2; }
			set { pBar.ProgressBarColor2 = value; }
		}
		public int Value
		{
			get { return pBar.Value; }
			set { pBar.Value = value; }

		}
		public string Caption
		{
			get { return pBar.Caption; }
			set { pBar.Caption = value; }
		}
		public int Minimum
		{
			get { return pBar.Minimum; }
			set { pBar.Minimum = value; }
		}
		public int Maximum
		{
			get { return pBar.Maximum; }
			set { pBar.Maximum = value; }
		}

		#region 

		private IContainer components = null;

		#region Constructor

		public MyToostripProgressBar() : 
				base(new Panel())
		{
			pBar.Value = 0;
			pBar.Dock = DockStyle.None;
			// The bar is not docked and is set to 200 px wide, so it does not stretch with the
			// host panel.
			pBar.Width = 200;
			// Cast the base Control.
			controlPanel = (Panel)Control;
			
			controlPanel.BorderStyle = BorderStyle.None;
			controlPanel.BackColor = Color.Transparent;
			controlPanel.Controls.Add(pBar);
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

		private void InitializeComponent()
		{
			this.Size = new System.Drawing.Size(256, 150);
		}
		#endregion
	}
}
