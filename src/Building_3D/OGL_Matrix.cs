/*
 * Holds a 4x4 transform as a flat array of 16 doubles in OpenGL's column-major order, with the
 * translation in elements 12 to 14, and builds identity, translation, axis rotation and axis-angle
 * rotation matrices. The factories and the product each build a fresh matrix, so chaining them
 * with operator* never changes the inputs. Products compose right to left: in A * B, B acts on a
 * point first. Points and vectors are transformed as (x, y, z, 1), so the bottom row is never read
 * and no perspective divide happens.
 */
using System;
using System.Windows.Forms;

namespace Building_3D
{
    public class OGL_Matrix
    {
        /// <summary>
        /// The element at row r, column c is m[c * 4 + r]; for example m[13] is row 1, column 3,
        /// the y translation.
        /// </summary>
        public double[] m;
        public OGL_Matrix()
        {
            // The new array is all zeros, not identity; without MakeIdentity or a factory, every
            // point maps to the origin.
            m = new double[16];
        }
        #region MakeIdentity
        public void MakeIdentity()
        {
            m[0] = 1.0; m[1]=0.0; m[2]=0.0; m[3]=0.0;
            m[4] = 0.0; m[5] = 1.0; m[6] = 0.0; m[7] = 0.0;
            m[8] = 0.0; m[9] = 0.0; m[10] =1.0; m[11] = 0.0;
            m[12] = 0.0; m[13] = 0.0; m[14] = 0.0; m[15] = 1.0;
        }
        #endregion
        #region OPERATORS
        #region multiply
        public static OGL_Matrix operator *(OGL_Matrix x1, OGL_Matrix x2)
        {
            OGL_Matrix r = new OGL_Matrix();
            double sum;
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    sum = 0.0;
                    // Result row j, column i is row j of x1 dotted with column i of x2, so the
                    // result is x1 times x2 for column vectors; under TranslationMatrix(5, 0, 0) *
                    // ZRotationMatrix(a), a point is rotated first and then moved 5 along x.
                    for (int k = 0; k < 4; k++)
                        sum = sum + x1.m[k * 4 + j] * x2.m[i * 4 + k];
                    r.m[i * 4 + j] = sum;
                }
            return r;

        }
        #endregion
        #region matrix multiply d_Point
        public static d_Point operator* (OGL_Matrix m, d_Point x)
        {
            d_Point y = new d_Point();
            // Column 3 adds the translation, and row 3 (m[3], m[7], m[11], m[15]) is ignored, so
            // only affine matrices give the expected result.
            y.X.Val = m.m[0] * x.X.Val + m.m[4] * x.Y.Val + m.m[8] * x.Z.Val + m.m[12];
            y.Y.Val = m.m[1] * x.X.Val + m.m[5] * x.Y.Val + m.m[9] * x.Z.Val + m.m[13];
            y.Z.Val = m.m[2] * x.X.Val + m.m[6] * x.Y.Val + m.m[10] * x.Z.Val + m.m[14];
            return y;
        }
        #endregion
        #region matrix multiply vector
        public static OGL_Vector operator* (OGL_Matrix m, OGL_Vector x)
        {
            OGL_Vector y = new OGL_Vector();
            // Works like the d_Point product, so the vector is treated as a position and picks up
            // the translation; to turn a direction only, elements 12 to 14 must be zero.
            y.x  = m.m[0]*x.x+m.m[4]*x.y+m.m[8]*x.z +m.m[12];
 	        y.y  = m.m[1]*x.x+m.m[5]*x.y+m.m[9]*x.z +m.m[13];
 	        y.z  = m.m[2]*x.x+m.m[6]*x.y+m.m[10]*x.z+m.m[14];
            return y;
        }
        #endregion
        #endregion
        #region TRANSLATION MATRIX
        /// <summary>
        /// With dx = 2, the point product maps (1, 1, 1) to (3, 1, 1).
        /// </summary>
        public static OGL_Matrix TranslationMatrix(double dx, double dy, double dz)
        {
            OGL_Matrix m = new OGL_Matrix();
            m.MakeIdentity();
            m.m[12] = dx;
            m.m[13] = dy;
            m.m[14] = dz;
            return m;
        }
        #endregion
        #region ROTATION MATRIX
        /// <summary>
        /// alfa is in radians, as Math.Sin and Math.Cos take it; y turns toward z, so a quarter
        /// turn (pi/2) maps (0, 1, 0) to (0, 0, 1).
        /// </summary>
        public static OGL_Matrix XRotationMatrix(double alfa)
        {
            OGL_Matrix m = new OGL_Matrix();
            m.MakeIdentity();
            double sn = Math.Sin(alfa);
            double cs = Math.Cos(alfa);
            m.m[5] = cs; m.m[6] = sn;
            m.m[9] = -sn; m.m[10] = cs;
            return m;
        }
        /// <summary>
        /// z turns toward x: a quarter turn maps (0, 0, 1) to (1, 0, 0).
        /// </summary>
        public static OGL_Matrix YRotationMatrix(double alfa)
        {
            OGL_Matrix m = new OGL_Matrix();
            m.MakeIdentity();
            double sn = Math.Sin(alfa);
            double cs = Math.Cos(alfa);
            m.m[0] = cs; m.m[2] = -sn;
            m.m[8] = sn; m.m[10] = cs;
            return m;
        }
        /// <summary>
        /// x turns toward y: a quarter turn maps (1, 0, 0) to (0, 1, 0).
        /// </summary>
        public static OGL_Matrix ZRotationMatrix(double alfa)
        {
            OGL_Matrix m = new OGL_Matrix();
            m.MakeIdentity();
            double sn = Math.Sin(alfa);
            double cs = Math.Cos(alfa);
            m.m[0] = cs; m.m[1] = sn;
            m.m[4] = -sn; m.m[5] = cs;
            return m;
        }
        /// <summary>
        /// Takes a precomputed sine and cosine instead of an angle and uses the pair as given, so
        /// sn * sn + cs * cs must equal 1 for a pure rotation.
        /// </summary>
        public static OGL_Matrix XRotationMatrix(double sn,double cs)
        {
            OGL_Matrix m = new OGL_Matrix();
            m.MakeIdentity();
            m.m[5] = cs; m.m[6] = sn;
            m.m[9] = -sn; m.m[10] = cs;
            return m;
        }
        public static OGL_Matrix YRotationMatrix(double sn,double cs)
        {
            OGL_Matrix m = new OGL_Matrix();
            m.MakeIdentity();
            m.m[0] = cs; m.m[2] = -sn;
            m.m[8] = sn; m.m[10] = cs;
            return m;
        }
        public static OGL_Matrix ZRotationMatrix(double sn,double cs)
        {
            OGL_Matrix m = new OGL_Matrix();
            m.MakeIdentity();
            m.m[0] = cs; m.m[1] = sn;
            m.m[4] = -sn; m.m[5] = cs;
            return m;
        }
        /// <summary>
        /// Rotates about axis k through the origin by the angle with sine sn and cosine cs, using
        /// the axis-angle (Rodrigues) form; k is not normalized here, so it must be unit length.
        /// With k = (0, 0, 1) the entries reduce to those of ZRotationMatrix(sn, cs).
        /// </summary>
        public static OGL_Matrix RotationMatrix(double sn,double cs, OGL_Vector k)
        {
            OGL_Matrix m = new OGL_Matrix();
            // vxc is 1 minus the cosine, the weight of the axis-projection terms.
            double vxc = 1.0 - cs;
            m.m[0] = k.x * k.x * vxc + cs;
            m.m[1] = k.x * k.y * vxc + k.z * sn;
            m.m[2] = k.x * k.z * vxc - k.y * sn;
            m.m[3] = 0.0;

            m.m[4] = k.x * k.y * vxc - k.z * sn;
            m.m[5] = k.y * k.y * vxc + cs;
            m.m[6] = k.y * k.z * vxc + k.x * sn;
            m.m[7] = 0.0;

            m.m[8] = k.x * k.z * vxc + k.y * sn;
            m.m[9] = k.y * k.z * vxc - k.x * sn;
            m.m[10] = k.z * k.z * vxc + cs;
            m.m[11] = 0.0;

            // No translation is set, so to rotate about another point, wrap this matrix between
            // two TranslationMatrix calls.
            m.m[12] = 0.0;
            m.m[13] = 0.0;
            m.m[14] = 0.0;
            m.m[15] = 1.0;

            return m;
        }
        public static OGL_Matrix IdentityMatrix()
        {
            OGL_Matrix m = new OGL_Matrix();
            m.MakeIdentity();
            return m;
        }
        #endregion ROTATION MATRIX
    }
}
