/*
 * Draws a 3D view in an OpenTK GLControl, using bindings to the GLU library (glu32) for camera
 * setup, unprojection, picking and quadric shapes. The cylinder and sphere helpers each create a
 * GLU quadric, draw it inside a pushed modelview matrix, then delete it. OGL_View_3Dobject builds
 * on OGL_Basic: its scene calls DrawAxisAndGrid and then an optional caller-supplied callback, and
 * Center_ puts the zoom back to its starting size.
 */
using System;
using System.Linq;
using Building_3D;
using OpenTK;
using System.Windows.Forms;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using System.Drawing;
using BranoRia;
using System.Runtime.InteropServices;




using Point = System.Drawing.Point;
using System;
using System.Linq;
using Building_3D;
using System.Windows.Forms;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using System.Drawing;
using BranoRia;
using System.Runtime.InteropServices;


namespace Building_3D
{
    public static class GLUdll
    {
        // A wrapper for the gluLookAt function

        [DllImport("glu32", EntryPoint = "gluLookAt")]
        public static extern void LookAt( double eyex, double eyey, double eyez, double centerx, double centery, double centerz, double upx, double upy, double upz );


        // A wrapper for the gluUnProject function

        [DllImport("glu32", EntryPoint = "gluUnProject")]
        public static extern int UnProject( double winx, double winy, double winz, double[] modelViewMatrix, double[] projectionMatrix, int[] viewPort, double[] posX, double[] posY, double[] posZ );

        // A wrapper for gluNewQuadric...


        [DllImport("glu32", EntryPoint = "gluNewQuadric")]
        public static extern IntPtr NewQuadric();


        // A wrapper for the function gluSphere.

        [DllImport("glu32", EntryPoint = "gluSphere")]
        public static extern void Sphere( IntPtr quadric, double radius, int slices, int stacks );

        [DllImport("glu32", EntryPoint = "gluCylinder")]
        public static extern void Cylinder( IntPtr quad, double baseRadius, double topRadius, double height, int slices, int stacks );

        [DllImport("glu32", EntryPoint = "gluDisk")]
        public static extern void Disk( IntPtr quad, double innerRadius, double outerRadius, int slices, int loops );

        [DllImport("glu32", EntryPoint = "gluDeleteQuadric")]
        public static extern void DeleteQuadric( IntPtr quadric );

        // A wrapper for gluPickMatrix (the pick region of OGL_Basic's selection)

        [DllImport("glu32", EntryPoint = "gluPickMatrix")]
        public static extern void PickMatrix( double x, double y, double delX, double delY, int[] viewport );


        // Renders the Glu quadric cylinder or cone.
        // a specific aim is to draw from the base of the object and end at the tip of 
        // the extent of the object_  i.e. stretch.
        public static void RenderCylinderCone( double x1, double y1, double z1, double x2, double y2, double z2, double radius1, double radius2 )
        {
            // Eight facets around the circumference; the cylinder is drawn with a single stack.
            int slices = 8;
            // Compute all of the vector stuff...


            double diffx = x2 - x1;
            double diffy = y2 - y1;
            double diffz = z2 - z1;

            IntPtr pQuad = NewQuadric();

            // With diffz at zero the rotation axis below would be a zero vector for any segment in
            // the XY plane, and two equal points would give Acos(0/0) = NaN; the tiny value makes
            // that second case angle 0 instead.
            if( diffz == 0.0 )
                diffz = 0.00000001;

            //length
            double length = Math.Sqrt( diffx * diffx + diffy * diffy + diffz * diffz );


            // Now calculate the angle to the rotational axis...

            double angle = 57.2957795 * Math.Acos( diffz / length );

            // The Acos result is in radians and is scaled to degrees for GL.Rotate. When diffz is
            // negative the axis below points the other way, so negating the angle keeps the same
            // rotation.
            if( diffz < 0.0 )
                angle = -angle;

            // This is Z cross the direction, (-dy, dx, 0), scaled by diffz. Example: (0,0,0) to
            // (1,0,1) gives length √2, angle 45° and axis (0,1,0), which tilts +Z onto the
            // segment.
            double rotvecX = -diffy * diffz;
            double rotvecY = diffx * diffz;

            // GLU builds the cylinder along +Z from the origin, so translate to the start point
            // and then rotate it onto the segment.
            GL.PushMatrix();
            GL.Translate( x1, y1, z1 );
            GL.Rotate( angle, rotvecX, rotvecY, 0.0 );
            // Lighting is on only for this draw and is always off afterwards, whatever its earlier
            // state.
            GL.Enable( EnableCap.Lighting );

            // radius1 lies at the first point and radius2 at the second, so unequal radii give a
            // cone.
            Cylinder( pQuad, radius1, radius2, length, slices, 1 );
            GL.Disable( EnableCap.Lighting );

            GL.PopMatrix();
            // clean up...
            DeleteQuadric( pQuad );
        }

        /// <summary>
        /// Unpacks the .Val of each coordinate of both points into the overload above.
        /// </summary>
        public static void RenderCylinderCone( d_Point pt1, d_Point pt2, double radius1, double radius2 )
        {
            RenderCylinderCone( pt1.X.Val, pt1.Y.Val, pt1.Z.Val, pt2.X.Val, pt2.Y.Val, pt2.Z.Val, radius1, radius2 );
         }


        /// <summary>
        /// When NotPicking is false the sphere is drawn without lighting.
        /// </summary>
        public static void RenderSphere( double x1,
                                         double y1,
                                         double z1,
                                         double radius, bool NotPicking )
        {
            IntPtr pQuad = NewQuadric();
            GL.PushMatrix();
            GL.Translate( x1, y1, z1 );
            if( NotPicking )
                GL.Enable( EnableCap.Lighting );
            Sphere( pQuad, radius, 8, 8 );
            if( NotPicking )
                GL.Disable( EnableCap.Lighting );
            GL.PopMatrix();
            // clean up...
            DeleteQuadric( pQuad );
        }
    }







    public class OGL_View_3Dobject : OGL_Basic
    {
        

        /// <summary>
        /// Called after the axes and grid on every redraw; it may be null.
        /// </summary>
        private Procedure_NoParams drawExtern = null;
        


        /// <summary>
        /// Init runs first, then the zoom is set to 12 and remembered in startingProjectionSize so
        /// Center_ can restore it.
        /// </summary>
        public OGL_View_3Dobject( GLControl OGLControl, Procedure_NoParams drawExtern ) 
        {
 
            Init( OGLControl );
            startingProjectionSize = 12.0;
            projectionSize = startingProjectionSize;
            this.drawExtern = drawExtern;
        }

        /// <summary>
        /// After the base reset, the zoom returns to its start and Invalidate asks for a redraw.
        /// </summary>
        public override void Center_( bool coRightButton )
        {
            base.Center_( coRightButton );
            projectionSize = startingProjectionSize;
            Invalidate();


        }
 

        

        /// <summary>
        /// Empty override, so a mouse press does nothing in this view.
        /// </summary>
        public override void OnMouseDown( MouseEventArgs e )
        {
         }

      



        /// <summary>
        /// The axes and grid are drawn first, so the callback's geometry is drawn over them.
        /// </summary>
        public override void drawScene()
        {
            DrawAxisAndGrid();

            if( drawExtern != null )
                drawExtern();
        }
  }
}
