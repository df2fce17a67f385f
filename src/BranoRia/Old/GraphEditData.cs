/*
 * Holds one marker used to highlight a 2D graph coordinate: a name, a relative position, a colour,
 * a radius, an identifier and an attached object. Each constructor fills a different subset of
 * these fields.
 */
using System.Drawing;

namespace BranoRia
{
/// <summary>
/// Kreis zum Hervorheben von 2D-Grafikkoordinaten.
/// </summary>
public class GraphEditData
{
   public string name;
   public double relX,relY,dX,dY;
   public Color color;
   public int iX,iY,iRadius;
   public int Ident_Nr;
   public object o;
   
   public GraphEditData(string name,double relX,double relY,Color color,int iRadius,object o,int IdentNr)
   {
      this.name = name;
      this.relX = relX;
      this.relY = relY;
      this.color = color;
      this.iRadius = iRadius;
      this.o = o;
      this.Ident_Nr= IdentNr;
   }

   /// <summary>
   /// Only name, position and the dX/dY offsets are set here, so color stays Color.Empty, iRadius
   /// and Ident_Nr stay 0 and o stays null.
   /// </summary>
   public GraphEditData(string name,double relX,double relY,double dX,double dY)
   {
      this.name = name;
      this.relX = relX;
      this.relY = relY;
      this.dX = dX;
      this.dY = dY;
   }
      
   
   
}
}
