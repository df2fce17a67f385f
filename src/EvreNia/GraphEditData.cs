/*
 * Holds one item for the GraphEdit_Points control. The first constructor builds a circular marker:
 * a name, a position as image fractions, a colour, a radius, an attached object and an identifier.
 * The second builds a named rectangle given by its corner and its size as image fractions. The
 * control fills iX/iY with pixel positions when it draws.
 */
using System.Drawing;

namespace EvreNia
{
		public class GraphEditData
		{
			public string name;
			public double relX;
			public double relY;
			public double dX;
			public double dY;
			public Color color;
			public int iX;
			public int iY;
			public int iRadius;
			public int Ident_Nr;
			public object o;

			public GraphEditData(string name, 
								 double relX, 
								 double relY, 
								 Color color, 
								 int iRadius,
								 object o,
								 int IdentNr)
			{
				this.name = name;
				this.relX = relX;
				this.relY = relY;
				this.color = color;
				this.iRadius = iRadius;
				this.o = o;
				this.Ident_Nr = IdentNr;
			}

			public GraphEditData(string name, 
								 double relX, 
								 double relY,
								 double dX,
								 double dY)
			{
				this.name = name;
				this.relX = relX;
				this.relY = relY;
				this.dX = dX;
				this.dY = dY;
			}
			
		}
	}
