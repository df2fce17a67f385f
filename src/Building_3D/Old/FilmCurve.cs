/*
 * Holds the drawing state for one curve as public fields: two pens, drawing flags, two value
 * lists, a current value and three indices.
 */
using System.Drawing;

using BranoRia;

namespace Building_3D
{
	public class FilmCurve
	{

		public bool drawTrace = true;
		public bool NewData = false;
		public bool ScaleRightAxis = false;
		public bool drawOneValue = false;

		public bool CanTmpDraw = true;

		public bool redrawLast = false;

		public Pen penTrace;

		public Pen pen;

		public C_SimpleArrayList iy = new C_SimpleArrayList (kindSimpleArrayList.doubleArray);

		public C_SimpleArrayList yVals = new C_SimpleArrayList (kindSimpleArrayList.boolArray);

		public double yVal;
		
		/// <summary>
		/// Starts at -1, below any valid zero-based index.
		/// </summary>
		public int indexData = -1;

		public int indexDataLast = -1;
		
		public int indexFirstDraw = 1;
		
	}
}
