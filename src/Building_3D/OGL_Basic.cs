/*
 * Holds the camera, projection and helper drawing for an OpenGL view hosted in an OpenTK
 * GLControl. Init wires the control and timer, and the view stays blank until Center_ sets coDraw.
 * Each repaint runs through glDraw, which rebuilds the orthographic projection when size or zoom
 * changes, sets lighting, loads AbsMatrix and calls the virtual drawScene. Mouse, wheel and timer
 * input change AbsMatrix, projectionSize or the view centre, then invalidate the control. SelectAt
 * turns a click into an object id, either by OpenGL selection-mode names or by reading back a
 * unique flat colour drawn for each pickable item.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace Building_3D
   {
    public class OGL_Basic
       {
        /// <summary>
        /// Receives OpenGL selection-mode hit records in SelectAt; it is static, so all instances
        /// share it.
        /// </summary>
        private static UInt32[] selectBuffer = new UInt32[512];
       
        /// <summary>
        /// Picks which action timer_Tick repeats: rotating about axisAct, zooming, or a single
        /// recentring.
        /// </summary>
        public enum StateTimer {rotating, zoom, center};
        public enum Axis { X, Y, Z };

       
        private float[] LightDif = new float[] { 0.65f, 0.65f, 0.65f, 1f };
        private float[] LightAmbient = new float[] { 0.35f, 0.35f, 0.35f, 1f };
        private float[] LightPos = new float[] { 1f, 1f, 0, 0f };

        /// <summary>
        /// Model-view rotation/translation loaded before drawScene, and its inverse. Every rotate
        /// or move applies the same step to both, on opposite sides, so the pair stays mutually
        /// inverse.
        /// </summary>
        public OGL_Matrix AbsMatrix = new OGL_Matrix();
        public OGL_Matrix AbsInverseMatrix = new OGL_Matrix();
        public StateTimer stateTimer;
        public Axis axisAct;
        public int PickingHits;
        /// <summary>
        /// Sign (+1 or -1) of each timer-driven rotate or zoom step.
        /// </summary>
        public int PlusMinus=1;
        public int lastMouseX=0;
        public int lastMouseY=0;
        public Color ColorPicking;
        /// <summary>
        /// Axis under wheel control and drawn highlighted: 1 = X, 2 = Y, 3 = Z; a negative value
        /// makes the wheel zoom.
        /// </summary>
        public int NrAxisChecked=-1;
        /// <summary>
        /// Set by SelectAt to the opposite of coPickingByColor, so the axis drawing pops selection
        /// names only in selection mode.
        /// </summary>
        public bool coNotPickingByColor;
        public int SizeVertices=2;
        /// <summary>
        /// World units per screen pixel, recomputed in UpdateProjection_; it keeps line widths and
        /// arrow sizes constant on screen.
        /// </summary>
        public double PixelSize;
        /// <summary>
        /// Values glDraw last built the projection for. They are static, so all instances share
        /// them.
        /// </summary>
        public static int last_Width=-1;
        public static int last_Height=-1;
        public static double last_projectionSize=-1;

        public Color ColorAxis = Color.LightGreen;
        public Color ColorAxisChecked = Color.Yellow;
        public Color ColorBackGround = SC_ProgData.Options.OptionsView.BkgColor3Dvizualisation.Val; 
        public Color ColorOrientation = Color.Red;
        public Color ColorPoints = Color.Red;
        public Color ColorPointMarker = Color.Cyan;
        public Color ColorPolygonBorder = Color.Gray;
        public Color ColorSelectedPolygonBorder = Color.Orange;
        public Color ColorSpecialSelectedPolygonBorder = Color.Red;
        public Color ColorLines = Color.DarkGray;
        
        /// <summary>
        /// Windows Forms timer, so ticks run on the UI thread where the GL context is used.
        /// </summary>
        public Timer timer = new Timer();

        public bool axisX=true;
        public bool axisY=true;
        public bool axisZ=true;
        public bool DrawOrientations=false;
        public bool ShowNormalVector=true;
        /// <summary>
        /// Both true/false only while SelectAt renders for picking: they switch on name pushing or
        /// colour ids and suppress labels and Light0.
        /// </summary>
        public bool Picking_ = false;
        public bool NotPicking=true;
        /// <summary>
        /// glDraw does nothing until this is true; Center_ sets it.
        /// </summary>
        public bool coDraw=false;
        /// <summary>
        /// When true, the Z arrow head and its label sit at the negative end of the axis.
        /// </summary>
        public bool AxisZdivers=false;
        /// <summary>
        /// Makes the next glDraw rebuild viewport and projection even if size and zoom are
        /// unchanged.
        /// </summary>
        public bool ForceUpdateProjection=true;
        public bool coPickingByColor = true;

    
        /// <summary>
        /// Scale factors applied to the integer HowMuch argument of the rotate, move and zoom
        /// methods (radians or world units per unit).
        /// </summary>
        public double RotStep = 0.001;
        public double MoveStep = 0.0001;
        public double ZoomStep = 0.000003;
        /// <summary>
        /// World extent of the shorter viewport side; smaller values zoom in.
        /// </summary>
        public double projectionSize=12;
        public double startingProjectionSize=12;
        /// <summary>
        /// Scales the depth range with projectionSize; Zminmax sets its minimum half-depth.
        /// </summary>
        public double ZdistFactor=1;
        /// <summary>
        /// Orthographic clip bounds written by UpdateProjection_ and read to find the current view
        /// centre.
        /// </summary>
        public double X1Clip;
        public double X2Clip;
        public double Y1Clip;
        public double Y2Clip;
        public double Z1Clip;
        public double Z2Clip;
        /// <summary>
        /// World point at the centre of the view; panning and resizing move it.
        /// </summary>
        public double CentrX=0;
        public double CentrY=0;
        public double XYgridScaleX=1;
        public double XYgridScaleY=1;
        public double XZgridScaleX=1;
        public double XZgridScaleZ=1;
        public double YZgridScaleY=1;
        public double YZgridScaleZ=1;

        /// <summary>
        /// Outline and point sizes in world units, kept at 2, 3, 4 and SizeVertices+3 pixels.
        /// </summary>
        public double polyContourSelectedWidth;
        public double polyContourSpecialSelectedWidth;
        public double polyContourWidth ;
        public double pointSize_;
        public double Zminmax=10;
        
        /// <summary>
        /// Anchor of the current label after transform by AbsMatrix, set by
        /// prepareMatrixLettersVert and read by DrawLinesLetterVert.
        /// </summary>
        private OGL_Vector VectorLetters;
        
        public OpenTK.GLControl OGLControl=null;

        /// <summary>
        /// Ids that SelectAt returns when an axis is hit. In colour picking DrawAxisAndGrid
        /// replaces them with that frame's ARGB colour values.
        /// </summary>
        public int NrPickXAxis = int.MaxValue; 
        public int NrPickYAxis = int.MaxValue-1;
        public int NrPickZAxis = int.MaxValue-2;

        /// <summary>
        /// Must run before any other call that touches OGLControl. Without it the start* methods
        /// enable a timer whose ticks do nothing.
        /// </summary>
        public void Init(OpenTK.GLControl OGLControl)
          {
           timer.Enabled = false;
           timer.Tick += new EventHandler(timer_Tick);
           this.OGLControl = OGLControl;
          }

        /// <summary>
        /// Asks the control to repaint, which leads to glDraw through the host's paint handling; it
        /// is a no-op before Init.
        /// </summary>
        public void Invalidate()
          {
            if (OGLControl != null) OGLControl.Invalidate();
          } 

        /// <summary>
        /// Ignores a zero-size control and keeps the current centre. glDraw sees the changed size
        /// through last_Width/last_Height and rebuilds the projection.
        /// </summary>
        public void OnSizeChanged(EventArgs e)
          {
            if (OGLControl.Size.Height > 0 && OGLControl.Size.Width > 0)
             {
               CentrX = (X2Clip + X1Clip) / 2d;
               CentrY = (Y2Clip + Y1Clip) / 2d;               
               Invalidate();
             }
          }

        /// <summary>
        /// Builds an orthographic projection in which the shorter side spans projectionSize.
        /// Example: an 800x400 control with projectionSize 12 gives aspect 2, Y ±6, X ±12, depth
        /// ±12 and PixelSize 24/800 = 0.03. It needs the GL context current and leaves Modelview as
        /// the active matrix mode.
        /// </summary>
        public void UpdateProjection_()
         {
          GL.MatrixMode(MatrixMode.Projection);
          GL.LoadIdentity();
          double aspectRatio = OGLControl.Size.Width / (double)OGLControl.Size.Height;
          double width, height;
          
         
          // Landscape fixes the height, portrait fixes the width, so the whole projectionSize
          // square always fits.
          if (OGLControl.Size.Width > OGLControl.Size.Height)
           {
             height = projectionSize/2d;
             width = projectionSize * aspectRatio/2d;
            }
          else 
           {
             width = projectionSize/2d;
             height = projectionSize / aspectRatio/2d;
           }
                  
          X1Clip = CentrX - width;
          X2Clip = CentrX + width;
          Y1Clip = CentrY - height;
          Y2Clip = CentrY + height;
          // Depth is at least ±Zminmax so small zooms do not clip the model in depth.
          Z1Clip = Math.Min(-ZdistFactor * projectionSize, -Zminmax );
          Z2Clip = Math.Max(ZdistFactor * projectionSize, Zminmax);

          GL.Ortho(X1Clip, X2Clip, Y1Clip, Y2Clip, Z1Clip, Z2Clip);
          GL.MatrixMode(MatrixMode.Modelview);
          // Pixel-relative widths derived below; 0.03 world units per pixel gives a contour width
          // of 0.06.
          if (OGLControl.Size.Width > 0) PixelSize = (X2Clip - X1Clip) / OGLControl.Size.Width; else PixelSize = 0.000001;
           
          polyContourWidth = PixelSize * 2;
          polyContourSelectedWidth = PixelSize * 3;
          polyContourSpecialSelectedWidth = PixelSize * 4;
          pointSize_ =( SizeVertices + 3) * PixelSize;
         }


        /// <summary>
        /// Changes only the point size and needs no projection rebuild, because PixelSize is
        /// unchanged.
        /// </summary>
        public void VerticesSizeChanged(int newSize)
         {
           SizeVertices=newSize;
           pointSize_ = (SizeVertices + 3) * PixelSize;
         }
        

        /// <summary>
        /// Resets the view to a fixed tilted orientation: X by -π/2, then X by 0.25 rad, then Z by
        /// -0.25 rad. It centres on the origin, keeps the current zoom and enables drawing.
        /// </summary>
        public virtual void Center_(bool coRightButton)
         {
           AbsMatrix.MakeIdentity();
           AbsInverseMatrix.MakeIdentity();
          
           // Each inverse factor is prepended, mirroring (A·B)⁻¹ = B⁻¹·A⁻¹.
           AbsMatrix *= OGL_Matrix.XRotationMatrix(-Math.PI / 2);
           AbsInverseMatrix = OGL_Matrix.XRotationMatrix(Math.PI / 2) * AbsInverseMatrix;
           AbsMatrix *= OGL_Matrix.XRotationMatrix( 0.25);
           AbsInverseMatrix = OGL_Matrix.XRotationMatrix(-0.25) * AbsInverseMatrix;
           AbsMatrix *= OGL_Matrix.ZRotationMatrix(-0.25);
           AbsInverseMatrix = OGL_Matrix.ZRotationMatrix(0.25) * AbsInverseMatrix;
          
           
           CentrX = 0;
           CentrY = 0;
           coDraw = true;
           ForceUpdateProjection = true;
         }

        /// <summary>
        /// Scales projectionSize by (1 - HowMuch*ZoomStep). Example: a wheel notch of 120 reaches
        /// here as 12000, a = 0.036, and the size shrinks by 3.6 %. Large positive steps are capped
        /// at a factor of 0.1. Outside 1e-6..1e6 the size is frozen.
        /// </summary>
        public void Zoom(Int32 HowMuch)
         {
          // Captures the current centre so the next projection rebuild zooms about the middle of
          // the view.
          CentrX = (X1Clip + X2Clip) / 2d;
          CentrY = (Y1Clip + Y2Clip) / 2d;         
          double bx=projectionSize;
          double a = HowMuch * ZoomStep;
          if (bx>0.000001 && bx<1000000)
           {
             if (a < 0.9) bx *= (1 - a);
             else bx *= 0.1;
           }
         // glDraw notices the change through last_projectionSize, so no forced update is needed.
         projectionSize = bx;
         Invalidate();
        }


        /// <summary>
        /// Empty hook for derived views.
        /// </summary>
        public virtual void OnMouseUp(MouseEventArgs e)
         {
         }

        public virtual void OnMouseDown(MouseEventArgs e)
          {
          }

        /// <summary>
        /// With an axis checked the wheel rotates about it, 0.001 rad per delta unit (0.12 rad per
        /// 120 notch); with none it zooms.
        /// </summary>
        public void OnMouseWheel(MouseEventArgs e)
         {
          if (NrAxisChecked == 1) RotateX(e.Delta);
          else if (NrAxisChecked == 2) RotateY(e.Delta);
          else if (NrAxisChecked == 3) RotateZ(e.Delta);
          else if (NrAxisChecked < 0)
           {//zoom
            Zoom(e.Delta * 100);
           }
         }

        /// <summary>
        /// Pans only while the left button is held, shifting the centre by the pointer delta times
        /// PixelSize.
        /// </summary>
        public void OnMouseMove(MouseEventArgs e)
          {
           Point p = Control.MousePosition;
           if (e.Button == MouseButtons.Left)
            {
              if (e.X != lastMouseX && e.Y!=lastMouseY)
               {
                  Cursor.Current = Cursors.Hand;
                // X is subtracted and Y added because screen Y grows downward while world Y grows
                // upward, so the scene follows the pointer.
                CentrX = (X1Clip + X2Clip) / 2 + (lastMouseX - p.X) * PixelSize;
                CentrY = (Y1Clip + Y2Clip) / 2 + (p.Y - lastMouseY) * PixelSize;

                lastMouseX = p.X;
                lastMouseY = p.Y;
                ForceUpdateProjection=true;
                Invalidate();
               }
            }
         }

       

        /// <summary>
        /// Post-multiplies AbsMatrix, so the rotation is about the model's own axis.
        /// </summary>
        public void RotateX(Int32 HowMuch)
         {
          AbsMatrix *= OGL_Matrix.XRotationMatrix(RotStep * HowMuch);
          AbsInverseMatrix = OGL_Matrix.XRotationMatrix(-RotStep * HowMuch) * AbsInverseMatrix;
          Invalidate();
         }

        public void RotateY(Int32 HowMuch)
         {
          AbsMatrix  *= OGL_Matrix.YRotationMatrix(RotStep * HowMuch);
          AbsInverseMatrix = OGL_Matrix.YRotationMatrix(-RotStep * HowMuch) * AbsInverseMatrix;
          Invalidate();
         }

        public void RotateZ(Int32 HowMuch)
         {
          AbsMatrix *= OGL_Matrix.ZRotationMatrix(RotStep * HowMuch);
          AbsInverseMatrix = OGL_Matrix.ZRotationMatrix(-RotStep * HowMuch) * AbsInverseMatrix;
          Invalidate();
         }

        /// <summary>
        /// Translation in model coordinates; MoveStep 0.0001 means HowMuch 10000 moves one unit.
        /// </summary>
        public void MoveX(Int32 HowMuch)
         {
          AbsMatrix *= OGL_Matrix.TranslationMatrix(MoveStep * HowMuch, 0, 0);
          AbsInverseMatrix = OGL_Matrix.TranslationMatrix(-MoveStep * HowMuch, 0, 0) * AbsInverseMatrix;
          Invalidate();
         }

        public void MoveY(Int32 HowMuch)
         {
          AbsMatrix *= OGL_Matrix.TranslationMatrix(0, MoveStep * HowMuch, 0);
          AbsInverseMatrix = OGL_Matrix.TranslationMatrix(0, -MoveStep * HowMuch, 0) * AbsInverseMatrix;
          Invalidate();
         }

        public void MoveZ(Int32 HowMuch)
         {
          AbsMatrix *= OGL_Matrix.TranslationMatrix(0, 0, MoveStep * HowMuch);
          AbsInverseMatrix = OGL_Matrix.TranslationMatrix(0, 0, -MoveStep * HowMuch) * AbsInverseMatrix;
          Invalidate();
         }

        /// <summary>
        /// Restarting the timer discards any pending action; each tick then rotates 40*RotStep =
        /// 0.04 rad.
        /// </summary>
        public void startRotate(Axis axis, Int32 Plus_Minus)
         {
             timer.Enabled = false;
             timer.Interval = 10;
             stateTimer= StateTimer.rotating ;
             axisAct = axis;
             PlusMinus = Plus_Minus;
             timer.Enabled = true;
         }
        
        /// <summary>
        /// Each tick calls Zoom(±10000), a 3 % change in projectionSize per tick.
        /// </summary>
        public void startZoom(Int32 Plus_Minus)
         {
             timer.Enabled = false;
             PlusMinus = Plus_Minus;
             timer.Interval = 1;
             stateTimer= StateTimer.zoom ;
             timer.Enabled = true;
         }

        
        /// <summary>
        /// Deferred recentring that runs once on the next tick.
        /// </summary>
        public void startCenter()
         {
          timer.Enabled = false;
             timer.Interval = 10;
             stateTimer = StateTimer.center;
             timer.Enabled = true;
        }

        /// <summary>
        /// The timer is switched off first and re-enabled only for rotate and zoom, so those repeat
        /// until stopTimer while centring runs once.
        /// </summary>
        public void timer_Tick(object sender, EventArgs e)
           {
             timer.Enabled = false;
             
            if (stateTimer == StateTimer.rotating)
             {
               switch (axisAct)
                {
                 case Axis.X:
                             // Also highlights the axis being turned.
                             NrAxisChecked = 1;
                             RotateX(40 * PlusMinus);
                             timer.Enabled = true;
                             break;
                 case Axis.Y:
                             NrAxisChecked = 2;
                             RotateY(40 * PlusMinus);
                             timer.Enabled = true;
                             break;
                 case Axis.Z:
                             NrAxisChecked = 3;
                             RotateZ(40 * PlusMinus);
                             timer.Enabled = true;
                             break;
                }
             }
            else if (stateTimer == StateTimer.zoom)
             {
               // Clears any axis highlight during timed zoom.
               NrAxisChecked = -1;
               Zoom(10000 *  PlusMinus);
               timer.Enabled = true;
             } 
            else if (stateTimer == StateTimer.center)
             {
                  // Center_ only sets state, so the repaint is requested here.
                  Center_(false);
                  Invalidate();
             
             }
           }

        public void stopTimer()
           {
             timer.Enabled = false;
           }

        /// <summary>
        /// Returns the largest power of ten strictly below half of projectionSize. Example: 12
        /// gives 6, so m drops from 10 to 1; 250 gives 125, so m climbs to 1000 and drops back to
        /// 100.
        /// </summary>
        private double NearestScale()
          {
            double barManji = projectionSize / 2;
            double m = 10;
            while (barManji > m) m *= 10;
            while (barManji <= m) m /= 10;
            return m;
          }

        /// <summary>
        /// Draws the arrow heads, each 35 px long with a 5 px base radius, at distance rz along
        /// each enabled axis. In selection mode each head gets its axis pick name.
        /// </summary>
        private void DrawArrows(double rx,double ry,double rz)
         {
          double d = 5 * PixelSize;
          double dh = d * 7;
           if (axisZ)
            {
          
             if (NrAxisChecked == 3) GL.Color3(ColorAxisChecked.R, ColorAxisChecked.G,ColorAxisChecked.B);
             else GL.Color3(ColorAxis.R, ColorAxis.G, ColorAxis.B);
                     
             if (Picking_) GL.PushName((UInt32)NrPickZAxis);
             if (AxisZdivers) GLUdll.RenderCylinderCone(0, 0, -rz + dh, 0, 0, -rz, d, 0);
             else GLUdll.RenderCylinderCone(0, 0, rz - dh, 0, 0, rz, d, 0);
             if (Picking_) GL.PopName();
            }
           if (axisX)
            {
             if (NrAxisChecked == 1) GL.Color3(ColorAxisChecked.R, ColorAxisChecked.G, ColorAxisChecked.B);
             else GL.Color3(ColorAxis.R, ColorAxis.G, ColorAxis.B);
             if (Picking_) GL.PushName((UInt32)NrPickXAxis);
             GLUdll.RenderCylinderCone(rz - dh, 0, 0, rz, 0, 0, d, 0);
             if (Picking_) GL.PopName();
            }
           if (axisY)
            {
             if (NrAxisChecked == 2) GL.Color3(ColorAxisChecked.R, ColorAxisChecked.G, ColorAxisChecked.B);
             else GL.Color3(ColorAxis.R, ColorAxis.G, ColorAxis.B);
             if (Picking_) GL.PushName((UInt32)NrPickYAxis);
             GLUdll.RenderCylinderCone(0, rz - dh, 0, 0, rz, 0, d, 0);
             if (Picking_) GL.PopName();
            }           
         }

        /// <summary>
        /// Draws each enabled axis as a thin shaft (1.1 px radius) plus a cone head, in the
        /// highlight colour, a pick colour or with a pick name. Compass lines and XYZ labels appear
        /// only in normal rendering. It reloads AbsMatrix at the end because DrawXYZ loads
        /// identity.
        /// </summary>
        public void DrawAxisAndGrid()
           {
            double m = NearestScale();
            OGL_Vector v = new OGL_Vector(0, 0, 0);
            double rr = projectionSize;
            double tleftX = v.x - rr;
            double trightX = v.x + rr;
            double tleftZ = v.z - rr;
            double trightZ = v.z + rr;
            double tleftY = v.y - rr;
            double trightY = v.y + rr;
         
            double d = 5 * PixelSize;
            double dh = d * 7;
            double s = 1.1 * PixelSize;
             // Just under half of projectionSize, so with the centre at the origin the arrow tips
             // stay inside the shorter side.
             rr = projectionSize / 2.01;
             tleftX = v.x - rr;
             trightX = v.x + rr - dh;
             tleftZ = v.z - rr;
             trightZ = v.z + rr - dh;
             tleftY = v.y - rr;
             trightY = v.y + rr - dh;

            // In colour picking each axis gets a fresh unique colour, and its ARGB value becomes
            // that axis's pick id for this frame.
            bool cpic = Picking_ && coPickingByColor;
         
            if (axisX)
             {
              if (cpic)
               {
                NrPickXAxis = GetNextPickingColor();
                GL.Color4(ColorPicking.R, ColorPicking.G, ColorPicking.B, ColorPicking.A);
               }
              else
                {
                 if (NrAxisChecked == 1) GL.Color3(ColorAxisChecked.R, ColorAxisChecked.G, ColorAxisChecked.B);
                 else GL.Color3(ColorAxis.R, ColorAxis.G, ColorAxis.B);
                 // PushName here is balanced by the PopName below only when coNotPickingByColor
                 // was set by SelectAt.
                 if (Picking_) GL.PushName((UInt32)NrPickXAxis);
                }
              GLUdll.RenderCylinderCone(tleftX, 0, 0, trightX, 0, 0, s, s);
              GLUdll.RenderCylinderCone(rr - dh, 0, 0, rr, 0, 0, d, 0);
             
              if (Picking_ && coNotPickingByColor) GL.PopName();
             }
            if (axisY)
             {
              if (cpic)
               {
                NrPickYAxis = GetNextPickingColor();
                GL.Color4(ColorPicking.R, ColorPicking.G, ColorPicking.B, ColorPicking.A);
               }
              else
                {
                 if (NrAxisChecked == 2) GL.Color3(ColorAxisChecked.R, ColorAxisChecked.G, ColorAxisChecked.B);
                 else GL.Color3(ColorAxis.R, ColorAxis.G, ColorAxis.B);
                 if (Picking_) GL.PushName((UInt32)NrPickYAxis);
                }

             GLUdll.RenderCylinderCone(0, tleftY, 0, 0, trightY, 0, s, s);
             GLUdll.RenderCylinderCone(0, rr - dh, 0, 0, rr, 0, d, 0);
             if (Picking_ && coNotPickingByColor) GL.PopName();
             }
            if (axisZ)
             {
              if (cpic)
               {
                NrPickZAxis = GetNextPickingColor();
                GL.Color4(ColorPicking.R, ColorPicking.G, ColorPicking.B, ColorPicking.A);
               }
              else
                {
                 if (NrAxisChecked == 3) GL.Color3(ColorAxisChecked.R, ColorAxisChecked.G, ColorAxisChecked.B);
                 else GL.Color3(ColorAxis.R, ColorAxis.G, ColorAxis.B);
                 if (Picking_) GL.PushName((UInt32)NrPickZAxis);
                }
             
             GLUdll.RenderCylinderCone(0, 0, tleftZ, 0, 0, trightZ, s, s);
             // The shaft always spans both sides; only the head moves to the negative end when
             // AxisZdivers is set.
             if (AxisZdivers) GLUdll.RenderCylinderCone(0, 0, -rr + dh, 0, 0, -rr, d, 0);
             else GLUdll.RenderCylinderCone(0, 0, rr - dh, 0, 0, rr, d, 0);
             if (Picking_ && coNotPickingByColor) GL.PopName();
             }
            if (DrawOrientations)
             {
              if (NotPicking) DrawOrientationsLines(rr);
                }                        
            // Labels are skipped while picking so their strokes cannot cover pick colours or add
            // hits.
            if (NotPicking) DrawXYZ(rr, rr, rr);

            GL.LoadMatrix(AbsMatrix.m);
           }



        /// <summary>
        /// Draws the letters X, Y, Z as line strokes beside each arrow head, with lighting off so
        /// they keep a flat cyan.
        /// </summary>
        private void DrawXYZ(double rx, double ry, double rz)
           {
              GL.Disable(EnableCap.Lighting);
              GL.Color3(Color.Cyan);
              double d = 4 * PixelSize;
              double dh = 35 * PixelSize;
           //draw xyz
           OGL_Vector p = new OGL_Vector(rx-dh, 0, 0);
           OGL_Vector q = new OGL_Vector(0, ry-dh, 0);
           OGL_Vector r;
           if (AxisZdivers) r = new OGL_Vector(0, 0, -rz+dh);
           else r = new OGL_Vector(0, 0, rz-dh);
           
           // The anchors are transformed on the CPU and identity is then loaded. The anchors
           // follow the rotation, but the strokes stay in the screen plane and upright.
           OGL_Vector pp= AbsMatrix * p;
           OGL_Vector qq = AbsMatrix * q;
           OGL_Vector rr=AbsMatrix*r;
           GL.LoadIdentity();
           GL.LineWidth(2);
           GL.Begin(BeginMode.Lines);
            if (axisX)
             {
               // Strokes lie between 2 and 5 stroke units below the anchor; d is 4 px, so the
               // letters are about 12 px tall.
               GL.Vertex3(pp.x-d, pp.y-2*d, pp.z);
               GL.Vertex3(pp.x+d, pp.y-5*d, pp.z);
               GL.Vertex3(pp.x+d, pp.y-2*d, pp.z);
               GL.Vertex3(pp.x-d, pp.y-5*d, pp.z);
             }
           if (axisY)
             {
               GL.Vertex3(qq.x-d, qq.y-2*d, qq.z);
               GL.Vertex3(qq.x, qq.y-4*d, qq.z);
               GL.Vertex3(qq.x+d, qq.y-2*d, qq.z);
               GL.Vertex3(qq.x, qq.y-4*d, qq.z);
               GL.Vertex3(qq.x, qq.y-4*d, qq.z);
               GL.Vertex3(qq.x, qq.y-5*d, qq.z);
             }
           if (axisZ)
             {
             // The negative-end Z label is drawn above its anchor instead of below.
             if (AxisZdivers)
              {
                GL.Vertex3(rr.x+d, rr.y+2*d, rr.z);
                GL.Vertex3(rr.x-d, rr.y+2*d, rr.z);
                GL.Vertex3(rr.x-d, rr.y+2*d, rr.z);
                GL.Vertex3(rr.x+d, rr.y+5*d, rr.z);
               
                GL.Vertex3(rr.x+d, rr.y+5*d, rr.z);
                GL.Vertex3(rr.x-d, rr.y+5*d, rr.z);
              }
             else
              {
               GL.Vertex3(rr.x-d, rr.y-2*d, rr.z);
               GL.Vertex3(rr.x+d, rr.y-2*d, rr.z);
               GL.Vertex3(rr.x+d, rr.y-2*d, rr.z);
               GL.Vertex3(rr.x-d, rr.y-5*d, rr.z);
               GL.Vertex3(rr.x-d, rr.y-5*d, rr.z);
               GL.Vertex3(rr.x+d, rr.y-5*d, rr.z);
              }
             }

//оринтиры
           if (DrawOrientations)
            {
              // Shrinks the stroke unit once here and once more in DrawOrientationsLetters: 4 px *
              // 0.75 * 0.75 = 2.25 px. These vertices belong to the same GL.Lines batch.
              d = 3 * d / 4;
              DrawOrientationsLetters(rx - dh, d);
            }
           GL.End();
           GL.Enable(EnableCap.Lighting);
           GL.LineWidth(1.0f);
         }

        /// <summary>
        /// Draws a polygon's normal from VectorStartNormal. A 3 px line covers the first 40 % of
        /// the length, and a cone with base radius pointSize_ covers the rest.
        /// </summary>
        public void drawOrientation(d_Polygon poly)
         {
         if (ShowNormalVector)
          {
           // Length is 8 point sizes, so it scales with zoom like the vertex markers.
           double length = 8 * pointSize_;
           d_Point startP = poly.VectorStartNormal.point();
           d_Point endP = (poly.VectorStartNormal + length * poly.VectorNormal).point();
           d_Point endPH = (poly.VectorStartNormal + 0.4 * length * poly.VectorNormal).point();
      
           GL.Color3(ColorAxis);
           GLUdll.RenderCylinderCone(endPH, endP, pointSize_, 0);
           GL.LineWidth(3.0f);
        
           GL.Begin(BeginMode.Lines);
            GL.Vertex3(startP.X.Val, startP.Y.Val, startP.Z.Val);
            GL.Vertex3(endPH.X.Val, endPH.Y.Val, endPH.Z.Val);
           GL.End();
           GL.LineWidth(1.0f);
          }
        
         }

        /// <summary>
        /// Emits n-1 connected segments as separate vertex pairs, so it must be called inside
        /// GL.Begin(Lines). yy needs at least as many entries as xx.
        /// </summary>
        public void DrawLinesLetterVert(double[] xx, double[] yy, double dx, double dy)
          {
            for (int i = 0; i < xx.Length - 1; ++i)
             {
                GL.Vertex3(VectorLetters.x + xx[i] + dx, VectorLetters.y + yy[i] + dy, VectorLetters.z);
                GL.Vertex3(VectorLetters.x + xx[i + 1] + dx, VectorLetters.y + yy[i + 1] + dy, VectorLetters.z);
             }
          }

        /// <summary>
        /// Sets the label anchor in view space; call it before DrawLinesLetterVert.
        /// </summary>
        private void prepareMatrixLettersVert(double x_, double y_, double z_)
          {
           OGL_Vector v = new OGL_Vector(x_, y_, z_);
           VectorLetters = AbsMatrix * v;
          }

        /// <summary>
        /// Stroke glyphs in a box 2*dd wide and 4*dd tall centred on (dx, dy); characters without a
        /// case draw nothing.
        /// </summary>
        private void DrawLetterVert(char ch, double x_, double y_, double z_, double dx, double dy, double dd)
          {
           switch (ch)
            {
             case 'N':
                     DrawLinesLetterVert(new double[] { -dd, -dd, dd, dd }, new double[] { -2 * dd, 2 * dd, -2 * dd, 2 * dd }, dx, dy);
                     break;
             case 'E':
                     DrawLinesLetterVert(new double[] { dd, -dd, -dd, dd }, new double[] { 2 * dd, 2 * dd, -2 * dd, -2 * dd }, dx, dy);
                     DrawLinesLetterVert(new double[] { -dd, dd }, new double[] { 0, 0 }, dx, dy);
                     break;
             case 'S':
                     DrawLinesLetterVert(new double[] { dd, dd, -dd, -dd, dd, dd, -dd, -dd }, new double[] { dd, 2 * dd, 2 * dd, 0, 0, -2 * dd, -2 * dd, -dd }, dx, dy);
                     break;
            case 'W':
                     DrawLinesLetterVert(new double[] { -dd, -dd, 0, dd, dd }, new double[] { 2 * dd, -2 * dd, 0, -2 * dd, 2 * dd }, dx, dy);
                     break;
            case 'M':
                     DrawLinesLetterVert(new double[] { -dd, -dd, 0, dd, dd }, new double[] { -2 * dd, 2 * dd, 0, 2 * dd, -2 * dd }, dx, dy);
                     break;
            case 'F':
                     DrawLinesLetterVert(new double[] { dd, -dd, -dd }, new double[] { 2 * dd, 2 * dd, -2 * dd }, dx, dy);
                     DrawLinesLetterVert(new double[] { -dd, dd }, new double[] { 0, 0 }, dx, dy);
                     break;
              }
           }

        /// <summary>
        /// Places glyphs 4*dd apart, starting at -floor(n/2)*2*dd. Example: "SE" puts S at -2dd and
        /// E at +2dd around the anchor.
        /// </summary>
        private void DrawTextVert(String s, double x_, double y_, double z_, double dx, double dy, double dd)
         {
          int sl = s.Length;
          double pos = -Math.Floor(sl / 2.0) * 2 * dd;
          prepareMatrixLettersVert(x_, y_, z_);
             for (int i = 0; i < sl; ++i)
                {
                DrawLetterVert(s[i], x_, y_, z_, dx + pos, dy, dd);
                 pos += 4 * dd;
                }
            
          }
           
        /// <summary>
        /// Writes eight compass labels on a circle of radius r, 45° apart, starting at the building
        /// azimuth minus 180°. The order via nn is S, SE, E, NE, N, NW, W, SW. It ends with "MF"
        /// below the point (0, -r).
        /// </summary>
        public void DrawOrientationsLetters(double r, double d)
          {
           int[] nn = { 1, 2, 4, 6, 8, 7, 5, 3 };
           String[] ss= {"S","SE","SW","E","W","NE","NW","N","H"};
           d = 3 * d / 4;
           GL.Color3(1.0, 0.1, 0.1);
           int nrv = 0;
           if (nrv > -1)
            {
                // Angle in degrees, so S is rotated away from straight down by the main-facade
                // azimuth.
                double alfa = -180 + SC_ProgData.VariantAct.Building.GenerateBuilding.AzimuthMainFacade_N.Val;
                double xx=0, yy=0;
                double y0 =-r;
                double xxx = xx;
                double yyy = yy;
                 for (int i = 0; i < 8; ++i)
                  {
                   String str = ss[nn[nrv]-1];                  
                   double sinalfa = Math.Sin(alfa*3.141592654 / 180);
                   double cosalfa = Math.Cos(alfa*3.141592654 / 180);

                   // Rotates the point (0, -r) by alfa around the origin.
                   xxx = xx * cosalfa - y0 * sinalfa;
                   yyy = xx * sinalfa + y0 * cosalfa;

                   // Each label sits 5 stroke units above its rotated point.
                   DrawTextVert(str, xxx, yyy, 0, 0, 5 * d, d);

                   alfa +=  45 ;
                   nrv += 1;
                   if (nrv>7) nrv=0;
                  }
           
             }
            DrawTextVert("MF", 0, -r, 0, 0, -5 * d, d);
           
          }
       
         /// <summary>
         /// Draws four diameters through the origin, 45° apart in the model XY plane, giving eight
         /// compass rays that line up with the letters from DrawOrientationsLetters.
         /// </summary>
         public void DrawOrientationsLines(double r)
          {
           GL.Color3(1.0, 0.1, 0.1);
            double alfa = -180 + SC_ProgData.VariantAct.Building.GenerateBuilding.AzimuthMainFacade_N.Val;
            double xx = 0, yy = 0;
            double y0 = -r;
            double xxx =xx;
            double yyy =yy;
            double d = 1.5 * PixelSize;
            for (int i = 0; i < 4; ++i)
               {
                 double sinalfa = Math.Sin(alfa * 3.141592654 / 180);
                 double cosalfa = Math.Cos(alfa * 3.141592654 / 180);

                 xxx = xx * cosalfa - y0 * sinalfa;
                 yyy = xx * sinalfa + y0 * cosalfa;

                 // Each diameter runs from the rotated point to its mirror through the origin, as
                 // a cylinder with a 1.5 px radius.
                 GLUdll.RenderCylinderCone(xxx, yyy, 0, -xxx, -yyy, 0, d, d);
                 alfa += 45;
               }
        
           }

        /// <summary>
        /// Clears only the colour buffer to the background colour, with alpha 0.
        /// </summary>
        public void drawEnd()
         {
            
            GL.ClearColor((float)ColorBackGround.R, (float)ColorBackGround.G, (float)ColorBackGround.B, 0.0f);
            GL.Clear(ClearBufferMask.ColorBufferBit);
            
         }

        /// <summary>
        /// Treats the RGB of ColorPicking as a counter with R as the lowest byte, and skips values
        /// equal to the background or orientation colour. Example: (255,255,0,0) rolls over to
        /// (255,0,1,0). It returns the ARGB int that SelectAt reads back as the id.
        /// </summary>
        public int GetNextPickingColor()
         {
          bool cont = true;
          int r = ColorPicking.R, g = ColorPicking.G, b = ColorPicking.B;
          while (cont)
           {
            r += 1;
            if (r > 255)
             {
              r = 0;
              g += 1;
              if (g > 255) 
               {
                 g = 0;
                 b += 1;
               }
             }
            ColorPicking = Color.FromArgb(255, r, g, b);
            cont = (ColorPicking == ColorBackGround)||(ColorPicking==ColorOrientation);
           }
         return ColorPicking.ToArgb();
        }
       
        /// <summary>
        /// Returns the id of the object under client pixel (x, y). In selection mode this is the
        /// name of the nearest hit, or -1. In colour mode it is the ARGB of the pixel read back,
        /// matching GetNextPickingColor values.
        /// </summary>
        public Int32 SelectAt(Int32 x, Int32 y)
         {
               int PickedObjectnr = -1;
              
               // Tells the axis drawing whether to pop the names it pushes.
               coNotPickingByColor = !coPickingByColor;
               if (!coPickingByColor)
                {
                 GL.SelectBuffer(512, selectBuffer);
                 GL.RenderMode(RenderingMode.Select);
                 GL.InitNames();
                 GL.MatrixMode(MatrixMode.Projection);
                 GL.PushMatrix();
                 
                 int[] viewport = new int[4];
                 GL.GetInteger(GetPName.Viewport, viewport);
                 double[] projection = new double[16];
                 GL.GetDouble(GetPName.ProjectionMatrix, projection);
                
                 GL.LoadIdentity();
                 // Limits rendering to a 0.01 x 0.01 pixel region around the click; Y is flipped
                 // because GL counts rows from the bottom.
                 GLUdll.PickMatrix(x, viewport[3] - y,0.01, 0.01, viewport);
                 GL.MultMatrix(projection);
                       
                 GL.MatrixMode(MatrixMode.Modelview); 
                 // drawScene runs with picking flags set so that subclasses push names and skip
                 // decorations.
                 Picking_ = true;
                 NotPicking = false;
                 drawScene();
                 Picking_ = false;
                 NotPicking = true;
                 GL.MatrixMode(MatrixMode.Projection);
                 GL.PopMatrix();
                 GL.MatrixMode(MatrixMode.Modelview);         
                 GL.Flush();

                 // Leaving selection mode returns the hit count and fills selectBuffer.
                 int hits = GL.RenderMode(RenderingMode.Render);
                 uint min = uint.MaxValue;

                 // Each hit is read as four words: name count, min depth, max depth and one name.
                 // Ties go to the later hit because of >=.
                 for (int i = 0; i < hits; ++i)
                        {
                         UInt32 dist = selectBuffer[i * 4 + 1];
                         if (min>=dist)
                          {
                            min = dist;
                            PickedObjectnr = (int)selectBuffer[i * 4 + 3];
                          }
                        }
                }
               else
                {
                 Picking_ = true;
                 NotPicking = false;
                 // Resets the counter so ids are handed out from the start of the range on each
                 // pick.
                 ColorPicking = Color.FromArgb(255, 0, 0, 0);
                 glDraw(false);
                 GL.Flush();
                  byte[] pixels = new byte[3];
                  int[] viewport = new int[4];
                  GL.GetInteger(GetPName.Viewport, viewport);
                  // Reads the not-yet-swapped frame before the normal redraw overwrites it.
                  GL.ReadPixels(x, (viewport[3] - y), 1, 1, PixelFormat.Rgb, PixelType.UnsignedByte, pixels);
                  Color c = Color.FromArgb(255, pixels[0], pixels[1], pixels[2]);
                  // Adding alpha 255 makes the value comparable with GetNextPickingColor's result.
                  PickedObjectnr = c.ToArgb();
                  
                 Picking_ = false;
                 NotPicking = true;
                 GL.MatrixMode(MatrixMode.Projection);
                 GL.PopMatrix();
                 GL.MatrixMode(MatrixMode.Modelview);
                 // Redraws normally and swaps so the user never sees the picking colours.
                 glDraw(true);
                 GL.Flush();                                        
                }

              
              return PickedObjectnr ;
         }

        /// <summary>
        /// Empty hook where derived views draw their model; glDraw and SelectAt call it.
        /// </summary>
        public virtual void drawScene()
         {
         }

        


        /// <summary>
        /// Renders one frame when coDraw is set. The projection is rebuilt only when zoom, size or
        /// the force flag changed. Controls 100 px or smaller only get cleared. Pass false to skip
        /// SwapBuffers, as colour picking does.
        /// </summary>
        public void glDraw(bool coSwapBuffers)
         {
          if (coDraw)
            {
             // Binds this control's context before any GL call, since other GL controls may own
             // the current context.
             OGLControl.MakeCurrent();
             if (last_projectionSize!=projectionSize||ForceUpdateProjection || last_Width !=OGLControl.Size.Width || last_Height!=OGLControl.Size.Height )
               {
                GL.Viewport(0, 0, OGLControl.Size.Width, OGLControl.Size.Height);
                UpdateProjection_();
                last_projectionSize=projectionSize;
                last_Width = OGLControl.Size.Width;
                last_Height = OGLControl.Size.Height;
                ForceUpdateProjection=false;
                }
             GL.ClearColor(ColorBackGround);
             GL.Clear(ClearBufferMask.ColorBufferBit);
             if (OGLControl.Height > 100 && OGLControl.Width > 100)
               {
               
                GL.Clear(ClearBufferMask.DepthBufferBit);
                GL.LoadIdentity();
                GL.Light(LightName.Light0, LightParameter.Diffuse, LightDif);
                GL.Light(LightName.Light0, LightParameter.Ambient, LightAmbient);
                GL.Enable(EnableCap.ColorMaterial);
                GL.ColorMaterial(MaterialFace.FrontAndBack, ColorMaterialParameter.AmbientAndDiffuse);
                GL.Enable(EnableCap.Blend);
                // While picking, Light0 is not enabled here, so pick colours are not shaded.
                if (NotPicking) GL.Enable(EnableCap.Light0);
                GL.Enable(EnableCap.DepthTest);
                GL.DepthFunc(DepthFunction.Less);
       
                // Loads the view rotation; drawScene draws in this frame.
                GL.LoadMatrix(AbsMatrix.m);
                GL.MatrixMode(MatrixMode.Modelview);
                    
                drawScene();
               }
             GL.Flush();
             
             if (coSwapBuffers) OGLControl.SwapBuffers();
             
            }
         }
      }
  }
