/*
 * A WinForms control that draws a compass rose with a red needle and a black crossbar, and lets
 * the user pick a direction with the mouse. In Orientation mode the pick is one of eight sectors
 * numbered 1 to 8; in Azimuth mode it is a whole-degree bearing measured clockwise from north.
 * setData binds two data references, reads the current value from one and passes the derived
 * counterpart to the other through SC_D.Assign. A click, or a drag in Azimuth mode, turns the
 * pointer position into an azimuth, sets Azimuth_Deg (which repaints) and writes both references
 * before any notifications run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BranoRia
{
public class GraphEdit_OrientationAzimuth : UserControl
{
   /// <summary>
   /// Chooses the mode, which also sets how the rose is drawn: 16 sectors for Orientation, 8 for
   /// Azimuth.
   /// </summary>
   public enumOrientationAzimuth kindedit = enumOrientationAzimuth.Orientation;
   /// <summary>
   /// Gates only the SC_D.DataChangedNotify call. The NotifyChange callback and SC_D.Data_Changed
   /// still run after each accepted pick.
   /// </summary>
   public bool NotifyChanges = true;

   /// <summary>
   /// Set in Paint and then reused by the mouse hit tests, so those tests use the geometry from the
   /// last paint. XY0 is both the x and the y of the centre, because the rose sits in a square at
   /// the top-left corner.
   /// </summary>
   private int XY0;
   private int Radius1;
   private int Radius2;
   private int RadiusMax;

   /// <summary>
   /// These hold the last value that was written; a click that gives the same value writes and
   /// notifies nothing.
   /// </summary>
   private int OrientationOld = 1;
   /// <summary>
   /// A value above 0 makes the tooltips come from a numbered list; otherwise the built-in compass
   /// names are used.
   /// </summary>
   private int IndexList_Orientation = -1;
   private double AzimuthOld = 180;
   private double azimuth_deg = 180;
   private bool DescriptOrient = true;
   private bool MouseIsDown = false;

   private object pDataOrientation = null;
   private object pDataAzimuth = null;

   public delegate void Notify_Change(object sender,object o);
   private Notify_Change NotifyChange;
   private IContainer components = null;
   private ToolTip toolTip1;
   public enumOrientationAzimuth Kind_Edit
   {
      get {return kindedit;}
      set {kindedit = value;}
   }

   public GraphEdit_OrientationAzimuth()
   {
      this.InitializeComponent();
    }


   /// <summary>
   /// The handler is added with +=, so registering the same handler twice makes it fire twice per
   /// change.
   /// </summary>
   public void setNotifyChange(Notify_Change NotifyChange)
   {
      this.NotifyChange += NotifyChange;
   }

   public bool Notify_Changes
   {
      get {return NotifyChanges;}
      set {NotifyChanges = value;}
   }

   public double Azimuth_Deg
   {
      get {return azimuth_deg;}
      // Refresh repaints at once, and this runs on every drag step in Azimuth mode.
      set {azimuth_deg = value; Refresh();}
   }

   public bool Description_Orientation
   {
      get {return DescriptOrient;}
      set {DescriptOrient = value; Refresh();}
   }

   public void setIndexListOrientation(int IndexList_Orientation)
   {
      this.IndexList_Orientation = IndexList_Orientation;
   }

   /// <summary>
   /// The reference is always stored. Only in Orientation mode is the value read, and it is used
   /// only when it is a boxed int. Example: 2 maps to 135 degrees, and that azimuth is passed to
   /// pDataAzimuth as well.
   /// </summary>
   public void setData(object pDataOrientation)
   {
      this.pDataOrientation = pDataOrientation;
      if (kindedit == enumOrientationAzimuth.Orientation)
      {
         object o = SC_D.getValue(pDataOrientation);
         if (o != null)
         {
            if (o is int)
            {
               int Orientation_1bis8 = (int) o;
               Azimuth_Deg = getAzimuth_Orient(Orientation_1bis8);
               AzimuthOld = Azimuth_Deg;
               SC_D.Assign(pDataAzimuth,Azimuth_Deg);
               OrientationOld = Orientation_1bis8;
               Invalidate();
            }
         }
      }
   }

   public void setData(enumOrientationAzimuth kind_edit,object pDataOrientation,object pDataAzimuth)
   {
      this.kindedit = kind_edit;
      // This is assigned before setData runs so that the azimuth mirrored in Orientation mode goes
      // to the new reference.
      this.pDataAzimuth = pDataAzimuth;
      setData(pDataOrientation);
      if (kind_edit == enumOrientationAzimuth.Azimuth)
      {
         if(pDataAzimuth != null)
         {
            // The value is unboxed as a double. A negative value leaves the display and
            // OrientationOld unchanged.
            double Azimut_Deg = (double) SC_D.getValue(pDataAzimuth);
            if (Azimut_Deg >= 0)
            {
               Azimuth_Deg = Azimut_Deg;
               AzimuthOld = Azimuth_Deg;
               OrientationOld = getOrientation(Azimut_Deg);
               SC_D.Assign(pDataOrientation,OrientationOld);
               Invalidate();
            }
         } 
      }
   }

   /// <summary>
   /// Rotates counterclockwise in y-up coordinates and truncates the result to int. drawLineRotated
   /// uses it only for the sector lines, which are symmetric, so the direction of rotation does not
   /// change them.
   /// </summary>
   private void XYRotated(double x, double y, double angle, out int xResult,out int yResult)
   {
      double sa;
      double ca;

      sa = Math.Sin(angle * Math.PI/180);
      ca = Math.Cos(angle * Math.PI/180);
      xResult = (int)(x * ca - y * sa);
      yResult = (int)(x * sa + y * ca);
   }

   private void drawLineRotated(Pen pen,double x1,double y1,double x2,double y2,double angle,PaintEventArgs e)
   {
      int x1s,x2s,y1s,y2s;
      XYRotated(x1,y1,angle,out  x1s,out y1s);
      XYRotated(x2,y2,angle,out  x2s,out y2s);
      e.Graphics.DrawLine(pen,XY0 + x1s,XY0 - y1s,XY0 + x2s,XY0 - y2s);
   }

   
   /// <summary>
   /// Rotates clockwise, so the angle acts as a compass azimuth. Example: the point (0, r) at 90
   /// degrees becomes (r, 0), which is east. The y value is then flipped to screen coordinates.
   /// </summary>
   private void drawPolygon(double[] x,double[] y,double angle,Brush br,PaintEventArgs e)
   {
      Point[] p = new Point[x.Length];
      double sa;
      double ca;

      sa = Math.Sin(angle * Math.PI/180);
      ca = Math.Cos(angle * Math.PI/180);
      for (int i = 0;i < p.Length;i++)
      {
         p[i].X = XY0 + (int)(x[i] * ca + y[i] * sa);
         p[i].Y = XY0 - (int)(-x[i] * sa + y[i] * ca);
      }
      e.Graphics.FillPolygon(br,p);
   }
   
   private void GraphEdit_OrientationAzimuth_Paint(object sender,PaintEventArgs e)
   {
      e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
      int dy = 0;
      // The margin is kept for the N/E/S/W labels and is the larger of the width and height of
      // "W", plus 2.
      if ( DescriptOrient )  dy = (int) Math.Max(e.Graphics.MeasureString("W",Font).Width,e.Graphics.MeasureString("W",Font).Height) + 2;

      // Example: a 156×153 control with a 14 px margin gives RadiusMax = 76 - 14 = 62 and a centre
      // at 76.
      RadiusMax = Math.Min(  Width , Height) / 2  - dy;
      XY0 = dy + RadiusMax; // Center
 
      if ( RadiusMax > 10)
      {
         // The two ring radii set a thin outer band between Radius1 and Radius2.
         Radius2 = (int)(0.90 * RadiusMax);
         Radius1 = (int)(0.83 * RadiusMax);
         bool gray = true;
         
         int delta_angle = 1;

         if ( kindedit == enumOrientationAzimuth.Azimuth ) delta_angle = 2;

         // With delta 1 the start angles run 11.25, 33.75 … 348.75, giving 16 slices of 22.5°
         // centred on multiples of 22.5°. With delta 2 there are 8 slices of 45° centred on
         // multiples of 45°.
         for (float i = 1 * delta_angle * 11.25f;i <360;i+= 22.5f * delta_angle)
         {
            Brush br;
            if (gray ) br = Brushes.Silver;
            else br = Brushes.LightGray;
            e.Graphics.FillPie(br,XY0 - Radius2,XY0 - Radius2,2*Radius2,2*Radius2,i,22.5f * delta_angle);
            gray = !gray;
            if (gray ) br = Brushes.Silver;
            else br = Brushes.LightGray;
            // The inner slice covers the outer one, leaving only the band between the radii in the
            // outer colour. The toggle makes band and inside contrast and makes neighbours
            // alternate.
            e.Graphics.FillPie(br,XY0 - Radius1,XY0 - Radius1,2*Radius1,2*Radius1, i,22.5f *delta_angle); 
         }
         for (float i = 1 * delta_angle * 11.25f;i <350;i+= 22.5f *delta_angle)
         {
            drawLineRotated(Pens.Gray,0,0,RadiusMax,0,i,e);
         }

         e.Graphics.DrawEllipse(Pens.Gray, XY0-RadiusMax ,XY0-RadiusMax, 2*RadiusMax,2*RadiusMax);
         e.Graphics.DrawEllipse(Pens.Gray, XY0-Radius1 ,XY0-Radius1, 2*Radius1,2*Radius1);
         e.Graphics.DrawEllipse(Pens.Gray, XY0-Radius2 ,XY0-Radius2, 2*Radius2,2*Radius2);
      }
     


      // The needle is a hexagon with its tip at Radius3, shoulders at ±Radius4 and a notched tail
      // at 65% of the radius on the opposite side.
      int Radius4 = (int)(0.10 * Radius1);
      int Radius3 = Radius1-1;
      
      int hRadius3= (int)(0.65 * Radius3);
      
      double[] x = {0,Radius4,Radius4,0,-Radius4,-Radius4}; 
      double[] y = {Radius3,Radius3- Radius4,-hRadius3,-hRadius3+Radius4,-hRadius3,Radius3- Radius4 }; 
      
      drawPolygon(x,y,Azimuth_Deg,Brushes.Red, e);
                  

      // The black crossbar is drawn after the needle, so it lies on top of it at right angles.
      int maxRadius3 = (int)(0.77 * Radius1);
      int maxBack = (int)(0.11 * Radius1);

      double[] x1 = {-maxRadius3,maxRadius3,maxRadius3,-maxRadius3}; 
      double[] y1 = {maxBack,maxBack,-maxBack,-maxBack}; 

      drawPolygon(x1,y1,Azimuth_Deg,Brushes.Black, e);
      

      if ( DescriptOrient )
      {
         StringFormat f = new StringFormat();
         f.Alignment = StringAlignment.Near;
         f.LineAlignment = StringAlignment.Center;
         e.Graphics.DrawString("W",Font,Brushes.Black, 0,XY0,f);
         f.Alignment = StringAlignment.Center;
         f.LineAlignment = StringAlignment.Far;
         e.Graphics.DrawString("N",Font,Brushes.Black, XY0,XY0- RadiusMax,f);
         f.Alignment = StringAlignment.Near;
         f.LineAlignment = StringAlignment.Center;
         e.Graphics.DrawString("E",Font,Brushes.Black, XY0  + RadiusMax ,XY0,f);
         f.Alignment = StringAlignment.Center;
         f.LineAlignment = StringAlignment.Near;
         e.Graphics.DrawString("S",Font,Brushes.Black, XY0 ,XY0 + RadiusMax ,f);
      }
      
   }

   /// <summary>
   /// Converts a client point to an azimuth. It returns false, and turns off the tooltip, when the
   /// point lies within 5 px of the centre or beyond RadiusMax.
   /// </summary>
   private bool getAzimuthXY(int X,int Y,out double azimuth_Y)
   {
      bool inside = false;
      azimuth_Y = 0;

      X -= XY0;
      Y = XY0 - Y;
      
      double azimuth_Deg;
      int length = (int) Math.Sqrt(X * X + Y * Y);

      if (length > 5 && length <= RadiusMax)
      {
         // Atan2 gives degrees counterclockwise from east. The branches convert this to clockwise
         // from north: -90 (down) becomes 180, 0 becomes 90, 90 becomes 0 and 180 becomes 270.
         azimuth_Deg = Math.Atan2(Y,X) * 180 / Math.PI;
         azimuth_Deg = Math.Round(azimuth_Deg);
         if (azimuth_Deg < 0) azimuth_Deg = 90 - azimuth_Deg;
         else
         {
            if (azimuth_Deg <= 90) azimuth_Deg = 90 - azimuth_Deg;
            else                   azimuth_Deg = 450 - azimuth_Deg;
         }
         inside = true;
         azimuth_Y = azimuth_Deg;
      }
      else toolTip1.Active = false;
      
      return inside;
   }

   private int getOrientation(double angle)
   {
      // Passes whether Azimuth mode is active along with the angle.
      return SC_D.getOrientation(angle,kindedit == enumOrientationAzimuth.Azimuth);
   }


   private int getOrientationXY(int X,int Y)
   {
      // Stays -1 when the point is outside the rose; callers test for a value above 0.
      int orientation_8 = -1;
      double azimuth_Deg;
      if (getAzimuthXY(X,Y,out azimuth_Deg))
      {
         orientation_8 = getOrientation(azimuth_Deg);
      }
      return orientation_8;
   }


   private void setToolTipOrientation(int io) 
   {
      if ( IndexList_Orientation > 0) 
      {
         toolTip1.SetToolTip(this,SC_D.getListDatafromNr_Name(IndexList_Orientation,io));
      }
      else
      {
         // The name order matches the sector numbers in getAzimuth_Orient, so index io-1 names
         // sector io.
         string[] names = {"South","South-East","South-West","East","West","North-East","North-West","North"};
         toolTip1.SetToolTip(this,SC_D.tr(names[io-1]));        
      }
   }

   private void GraphEdit_OrientationAzimuth_MouseMove(object sender,MouseEventArgs e)
   {
      if (kindedit == enumOrientationAzimuth.Orientation)
      {
         int orientation_8 = getOrientationXY(e.X,e.Y);
         if (orientation_8 > 0) 
         {
            setToolTipOrientation(orientation_8);
            toolTip1.Active = true;
         }
         else toolTip1.Active = false;
      }
      else
      {
         if (kindedit == enumOrientationAzimuth.Azimuth)
         {
            double azimuth_Deg;
            if (getAzimuthXY(e.X,e.Y,out azimuth_Deg))
            {
               // Example: 45 shows as "45" and 0 as "0".
               toolTip1.SetToolTip(this,azimuth_Deg.ToString("##0"));
               toolTip1.Active = true;
               // While the button is held, each move is treated as a new click, so dragging sweeps
               // the needle.
               if (MouseIsDown) GraphEdit_OrientationAzimuth_MouseDown(sender,e);
            }
         
         }
         else toolTip1.Active = false;
     
      }
   }
 
   private double getAzimuth_Orient(int io)
   {
      // Sectors 1 to 8 map to these bearings. Any other number gives 0, which is north.
      double[] orientations = {180, 135, 225, 90, 270, 45, 315, 0};
      if (io >= 1 && io <= orientations.Length)  return orientations[io-1];
      else return 0;

   }

   private void GraphEdit_OrientationAzimuth_MouseDown(object sender, MouseEventArgs e)
   {
    
      MouseIsDown = true;
      if (kindedit == enumOrientationAzimuth.Orientation)
      {
         int orientation_8 = getOrientationXY(e.X,e.Y);
         if (orientation_8 > 0) 
         {
            if (orientation_8 != OrientationOld)
            {
               bool accept = true;
               if (pDataOrientation != null)
               {
                  NamedData nd = SC_D.getNamedData(pDataOrientation);

                  if (nd != null)
                  {
                     // A null ValidNumbers accepts every sector. Otherwise the sector must appear
                     // in the list.
                     if (nd.ValidNumbers != null)
                     {
                        accept = false;
                        foreach (int i in nd.ValidNumbers) if (i == orientation_8) accept = true;
                     }
                  }
               }

               if (accept)
               {
                  SC_D.Assign(pDataOrientation,orientation_8);
                  Azimuth_Deg = getAzimuth_Orient(orientation_8);
                  OrientationOld = orientation_8;
                  SC_D.Assign(pDataAzimuth,Azimuth_Deg);
                  // The order is: callback with the changed reference, then the optional SC_D
                  // notification, then SC_D.Data_Changed.
                  if (NotifyChange != null ) NotifyChange(this,pDataOrientation);
                  if (NotifyChanges)  SC_D.DataChangedNotify(this,pDataOrientation);
                  SC_D.Data_Changed();
               }
            }
         }
      }
      else
      {
         if (kindedit == enumOrientationAzimuth.Azimuth)
         {
            double azimuth_Deg;
            if (getAzimuthXY(e.X,e.Y,out azimuth_Deg))
            {
               // An equal bearing is ignored, so a drag within the same degree causes no writes.
               if (azimuth_Deg != AzimuthOld)
               {
                  Azimuth_Deg = azimuth_Deg;
                  AzimuthOld = azimuth_Deg;
                  SC_D.Assign(pDataAzimuth,Azimuth_Deg);
                  OrientationOld = getOrientation(azimuth_Deg);
                  SC_D.Assign(pDataOrientation,OrientationOld);
                  if (NotifyChange != null ) NotifyChange(this,pDataAzimuth);
                  if (NotifyChanges)  SC_D.DataChangedNotify(this,pDataAzimuth);
                  SC_D.Data_Changed();
               }
            }
         }
      }
   }

   private void GraphEdit_OrientationAzimuth_MouseUp(object sender, MouseEventArgs e)
   {
      // Ends the drag that started in MouseDown.
      MouseIsDown = false;
   }

   //  Clean up any resources being used.
   protected override void Dispose(bool disposing)
   {
      // Disposes the designer container that owns the tooltip.
      if (disposing && (this.components != null))
      {
         this.components.Dispose();
      }
      base.Dispose(disposing);
   }

   #region Vom Komponenten-Designer generierter Code
   /// <summary>
   /// Erforderliche Methode für die Designerunterstützung.
   /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
   /// </summary>
   private void InitializeComponent()
   {
      this.components = new System.ComponentModel.Container();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // toolTip1
      // 
      this.toolTip1.AutomaticDelay = 50;
      // 
      // GraphEdit_OrientationAzimuth
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "GraphEdit_OrientationAzimuth";
      this.Size = new System.Drawing.Size(156, 153);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphEdit_OrientationAzimuth_Paint);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphEdit_OrientationAzimuth_MouseMove);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphEdit_OrientationAzimuth_MouseDown);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphEdit_OrientationAzimuth_MouseUp);
      this.ResumeLayout(false);

   }
   #endregion
}
}
