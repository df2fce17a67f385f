/*
 * Represents a 3D vector of three doubles and supplies the arithmetic and tests the geometry code
 * relies on: construction from d_Point values or point pairs, sums, scaling, cross and dot
 * products, length and normalization, and angle checks. Operators and most methods return new
 * vectors; among the methods, only Normalize and SetPoints change the instance. Every equality and
 * angle test compares through AreEqual, so all of them share the static precision tolerance. That
 * tolerance is absolute, not scaled to the vectors' size.
 */
using System;
using System.Windows.Forms;

namespace Building_3D
{
	public class OGL_Vector
	{
        /// <summary>
        /// Shared by all instances and writable, so changing it affects every later comparison;
        /// because it is absolute, for vectors about 1000 long Angle90 accepts a dot product of at
        /// most 0.0001, a far tighter angle than for unit vectors.
        /// </summary>
        public static double precision = 0.0001;

		public double x;
		public double y;
		public double z;
        #region CONSTRUCTORS
        /// <summary>
        /// Leaves x, y and z at 0.0.
        /// </summary>
        public OGL_Vector()
        {
        }
        public OGL_Vector(double x,double y, double z)
        {
            this.x=x;
            this.y = y;
            this.z = z;
        }
        #region d_Point
        public OGL_Vector(d_Point a)
        {
            x = a.X.Val;
            y = a.Y.Val;
            z = a.Z.Val;
        }
        /// <summary>
        /// Gives the vector from a to b (b minus a); for a = (1, 2, 3) and b = (4, 6, 3) it is (3,
        /// 4, 0), of length 5.
        /// </summary>
        public OGL_Vector(d_Point a, d_Point b)
        {
            x = b.X.Val - a.X.Val;
            y = b.Y.Val - a.Y.Val;
            z = b.Z.Val - a.Z.Val;
        }
        #endregion
        #region OGL_Vector
        public OGL_Vector(OGL_Vector v)
        {
            x = v.x;
            y = v.y;
            z = v.z;
        }
        /// <summary>
        /// Same order as the d_Point pair, so the result points from a to b.
        /// </summary>
        public OGL_Vector(OGL_Vector a, OGL_Vector b)
        {
            x = b.x - a.x;
            y = b.y - a.y;
            z = b.z - a.z;
        }
        #endregion
        /// <summary>
        /// Overwrites this instance with the vector from a to b, as the two-point constructor
        /// computes it.
        /// </summary>
        public void SetPoints(d_Point a, d_Point b)
        {
            x = b.X.Val - a.X.Val;
            y = b.Y.Val - a.Y.Val;
            z = b.Z.Val - a.Z.Val;
        }
        /// <summary>
        /// Builds a new d_Point with the same coordinates, for use with the matrix point product.
        /// </summary>
        public d_Point point()
        {
            return new d_Point(x, y, z);
        }
		#endregion CONSTRUCTORS
		#region OPERATORS
		#region OGL_Vector operator+
		public static OGL_Vector operator+ (OGL_Vector a,OGL_Vector b)
		{
			return new OGL_Vector(a.x+b.x,a.y+b.y, a.z+b.z);
		}
		#endregion
		#region OGL_Vector operator* (d*a)
		public static OGL_Vector operator* (double d ,OGL_Vector a)
		{
			return new OGL_Vector(a.x*d,a.y*d, a.z*d);
		}
		#endregion
        #region OGL_Vector operator* (a*d)
        public static OGL_Vector operator* (OGL_Vector a, double d)
        {
            return new OGL_Vector(a.x * d, a.y * d, a.z * d);
        }
        #endregion
        #region OGL_Vector operator- (a-b)
        public static OGL_Vector operator- (OGL_Vector a, OGL_Vector b)
		{
			return new OGL_Vector(a.x - b.x, a.y - b.y, a.z - b.z);
        }
		#endregion
		#region OGL_Vector operator-(-v)
		public static OGL_Vector operator- (OGL_Vector v) 
		{
			return new OGL_Vector(-v.x, -v.y, -v.z);
		}
		#endregion
		#endregion OPERATORS
		#region Length
		public double Length()
		{
			return Math.Sqrt(x*x+y*y+z*z);
		}
        #endregion
        #region normalize
        /// <summary>
        /// Changes this vector in place, while Normalized returns a new one; a zero-length vector
        /// divides 0.0 by 0.0, which makes every component NaN.
        /// </summary>
        public void Normalize() 
		{
			double l = Length();
			x /= l;
			y /= l;
			z /= l;
		}
        #endregion
        #region Normalized
        public OGL_Vector Normalized() 
		{
			double l = Length();
			return new OGL_Vector(x/l, y/l, z/l);
		}
        #endregion
        #region CROSS PRODUCT
        public static OGL_Vector CrossProduct(OGL_Vector vec1, OGL_Vector vec2)
        {
 	        return new OGL_Vector( vec1.y*vec2.z - vec1.z*vec2.y,
                                vec1.z*vec2.x - vec1.x*vec2.z,
                                vec1.x*vec2.y - vec1.y*vec2.x   );
        }
        #endregion
        #region DOT PRODUCT
        public static double DotProduct(OGL_Vector vec1, OGL_Vector vec2)
        {
 	        return vec1.x*vec2.x + vec1.y*vec2.y + vec1.z*vec2.z;
        }
        #endregion
        #region equality
        #region AreEqual
        /// <summary>
        /// True when a and b differ by at most precision, inclusive; with the default, 1.00005
        /// equals 1.0 but 1.0002 does not.
        /// </summary>
        public static bool AreEqual(double a, double b)
        {
            return (Math.Abs(a - b) <= precision);
        }
        #endregion
        #region EqualVectors
        public static bool EqualVectors (OGL_Vector a, OGL_Vector b) 
		{
			return (
				AreEqual (a.x,b.x) &&
				AreEqual (a.y,b.y) &&
				AreEqual (a.z,b.z)
				);
        }
        #endregion
        #region Angle90
        /// <summary>
        /// Tests for a right angle by checking that the dot product is near zero; a zero-length
        /// vector also passes, since its dot product is 0.
        /// </summary>
        public static bool Angle90(OGL_Vector a, OGL_Vector b)
        {
            return AreEqual(DotProduct(a, b), 0.0);
        }
        #endregion
        #region Angle0
        public static bool Angle0(OGL_Vector a, OGL_Vector b)
        {
 	        // A zero-length a or b counts as pointing the same way, and the || stops before the
 	        // division, so the code never divides by a zero length. Otherwise the cosine of the
 	        // angle must be within precision of 1.
 	        return ( ( AreEqual(a.Length(),0.0) ||
                       AreEqual(b.Length(),0.0)
                     ) ||
                     AreEqual(DotProduct(a,b)/a.Length()/b.Length(),
                     1.0
                    )
                   );
        
        }
        #endregion
        #region Angle180
        public static bool Angle180(OGL_Vector a, OGL_Vector b)
        {
            // Mirrors Angle0 for opposite directions, so a zero-length vector passes both tests.
            return ((AreEqual(a.Length(), 0.0) ||
                       AreEqual(b.Length(), 0.0)
                     ) ||
                     AreEqual(DotProduct(a, b) / a.Length() / b.Length(),
                     -1.0
                    )
                   );

        }
        #endregion
        #region Angle radian
        public static  double AngleRadian (OGL_Vector a, OGL_Vector b)
		{
			// The clamp stops rounding, such as a dot of 1.0000000000000002 for equal unit
			// vectors, from sending Math.Acos outside [-1, 1], where it returns NaN; the result
			// lies in radians from 0 to pi. A zero-length input still gives NaN, because
			// normalizing it yields NaN components.
			return Math.Acos ( Math.Max(-1.0, Math.Min(1.0, DotProduct(a.Normalized(),b.Normalized()))));
        }
        #endregion
        #region PararellVectors
        public static bool PararellVectors(OGL_Vector a, OGL_Vector b)
		{
			// True for same and opposite directions and for any zero-length vector; (1, 0, 0) and
			// (-2, 0, 0) have a zero cross product and pass.
			return AreEqual(CrossProduct(a,b).Length(),0.0);
        }
        #endregion
        #endregion equality
        #region ToString
        public override string ToString()
        {
            // Formats the numbers with the current culture, for example "X: 1   Y: 2   Z: 3".
            return "X: " + x.ToString() + "   Y: " + y.ToString() + "   Z: " + z.ToString();
        }
        #endregion
    }
}
