/*
 * Output_Group places its child output items at page positions and draws them only when the
 * group's span is near the visible band. Organize fills XGlob/YGlob recursively, so it must run
 * before Draw. Output_Rectangle draws an outline at its page position, and Output_RectangleColor
 * fills it with a colour and can add an outline.
 */
using System.Drawing;
using System.Collections;

namespace BranoRia
{
	public class Output_Group : Output_Base
	{
		/// <summary>
		/// Holds Output_Base items: plain items, nested groups and tables.
		/// </summary>
		public ArrayList ListEl=new ArrayList();

		public Output_Group(double Height) {
			X=0;
			Y = 0;
			dYTop=0;
			Width = 0;
			this.Height=Height;
			ConnectWithNext=false;
		}

		/// <summary>
		/// Width is left at 0; only Height feeds the visibility test in Draw.
		/// </summary>
		public Output_Group(double x, double dYTop, double Height, bool ConnectWithNext)
		{
			X = x;
			Y = 0;
			this.dYTop = dYTop;
			Width = 0;
			this.Height=Height;
			this.ConnectWithNext=ConnectWithNext;
		}

		/// <summary>
		/// Children are placed relative to the group: x from XGlob plus the child's X, and y from YGlob plus
		/// the child's own Y and dYTop. Nested groups then recurse.
		/// </summary>
		public void setChildrenXY(bool paginated, C_OutputPredefined OutputPredefined)
		{
			foreach (Output_Base o in ListEl)
			{
				o.XGlob = XGlob + o.X;
				o.YGlob = YGlob + o.Y + o.dYTop;
				if (o is Output_Group) (o as Output_Group).setChildrenXY(paginated, OutputPredefined);
				// Tables read their start position from OutputPredefined.yGlob. It is set to the
				// table's page top for Organize and then restored, so the caller's running
				// position is unchanged.
				if (o is Output_Table)
				{
					double yG = OutputPredefined.yGlob;
					OutputPredefined.yGlob = YGlob + o.Y +  o.dYTop;
					(o as Output_Table).Organize(paginated, null, OutputPredefined);
					OutputPredefined.yGlob = yG;
				}
			}
		}

		public override void Organize(bool paginated, object Onext, C_OutputPredefined OutputPredefined) {
			base.Organize(paginated, Onext, OutputPredefined);
			setChildrenXY(paginated, OutputPredefined);
		}

		public override void Draw(C_Draw drawer)
		{
			// Children are drawn without another group-level test. Each child does its own culling
			// through drawer.
			if (drawer.InRange(YGlob, YGlob + Height+dYTop))
			{
				foreach (Output_Base o in ListEl)
				{
					o.Draw(drawer);
				}
			}
		}
		
	}

	public class Output_Rectangle : Output_Base
	{

		public Output_Rectangle(double X, double Y, double Width, double Height)
		{
			this.X=X;
			// Only XGlob is seeded here. YGlob is set when a parent group places the rectangle.
			XGlob=X;
			this.Y=Y;
			dYTop=0;
			this.Width=Width;
			this.Height=Height;
		}

		public override void Draw(C_Draw drawer)
		{
			drawer.Rectangle(XGlob,YGlob,Width,Height);
		}
	}

	public class Output_RectangleColor : Output_Rectangle
	{
		private Color color;
		private bool Line;

		public Output_RectangleColor(double X, double Y, double Width, double Height, Color color, bool Line) : base(X, Y, Width, Height)
		{
			this.color=color;
			this.Line=Line;
		}

		public override void Draw(C_Draw drawer)
		{
			// The brush is created and disposed on every draw. The outline is drawn after the fill
			// so it stays on top.
			SolidBrush br=new SolidBrush(color);
			drawer.FillRectangle(XGlob, YGlob, Width, Height, br);
			br.Dispose();
			if (Line) drawer.Rectangle(XGlob, YGlob, Width, Height);
		}
	}

} // Namespace
