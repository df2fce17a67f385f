/*
 * Stores one monitor point in a 3D object, with name, colour and X/Y/Z coordinates, and converts
 * it to 2D pixel positions for a flat cut view. The list version passes the same scaling to every
 * point. draw3D renders the point as a sphere at its stored drawing position.
 */
using BranoRia;
using TallaNia;
using System.Windows.Forms;
using System.Drawing;

namespace Building_3D
{
    public class d_MonitorPos3Dobject : C_Basic
    {
        public String_N Name = new String_N("", "Name", 40);
        public String_NV X = new String_NV("X", UNITid.thicknessDis, "", 7, 0, 999.9);
        public String_NV Y = new String_NV("Y", UNITid.thicknessDis, "", 7, 0, 999.9);
        public String_NV Z = new String_NV("Z", UNITid.thicknessDis, "", 7, 0, 999.9);
        public Color_N col = new Color_N(Color.Red);
        /// <summary>
        /// Pixel position written by ScaleFlat. It keeps its earlier value when scaling is skipped.
        /// </summary>
        public int ix, iy;
        /// <summary>
        /// Scene coordinates used by draw3D.
        /// </summary>
        public double xx, yy, zz;
        public d_MonitorPos3Dobject()
        {
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(BranoRia.Num_GetObjects NumGetObjects)
        {
            if ((NumGetObjects == Num_GetObjects.Load) || (NumGetObjects == Num_GetObjects.Copy))
            {
                getObjects(Name, "Name", X, "X", Y, "Y", Z, "Z",col,"Color");
            }
            else
                getObjects(Name, X, Y, Z, col);
        }

        /// <summary>
        /// In 2D the Z coordinate is not required.
        /// </summary>
        public bool isOK(bool co3D)
        {
            if (co3D)
                return X.isOK() && Y.isOK() && Z.isOK();
                else
                    return X.isOK() && Y.isOK();
        }

        /// <summary>
        /// Maps two coordinates to pixels in proportion to the drawing size, plus margin and
        /// offset. It does nothing for invalid points, for near-zero sums or for an AxisXYZ other
        /// than 0–2.
        /// </summary>
        public void ScaleFlat(bool co3D, int AxisXYZ, int xyMargin, int dxyBC,int iWidth, int iHeight, double sumWidth, double sumHeight)
        {
            if (isOK(co3D) && (sumWidth > 1e-12) && (sumHeight > 1e-12))
            {
                if (AxisXYZ == 0)
                {
                    ix = (int)((Y.Val * iWidth) / sumWidth) + xyMargin+dxyBC;
                    iy = (int)((Z.Val * iHeight) / sumHeight) + xyMargin+dxyBC;
                }
                else if (AxisXYZ == 1)
                {
                    ix = (int)(X.Val * iWidth / sumWidth) + xyMargin+dxyBC;
                    iy = (int)(Z.Val * iHeight / sumHeight)+ xyMargin+dxyBC;
                }
                else if (AxisXYZ == 2)
                {
                    ix = (int)(X.Val * iWidth / sumWidth) + xyMargin+dxyBC;
                    // The vertical coordinate is inverted, so Y = 0 lands on the bottom edge.
                    // Example: Y 0.2, sumHeight 1.0, iHeight 200, margin 10, offset 5 gives iy =
                    // 160 + 15 = 175.
                    iy = (int)((sumHeight - Y.Val) * iHeight / sumHeight)+ xyMargin+dxyBC;
                }

            }
        }
        public void draw3D(double r)
        {
            GLUdll.RenderSphere(xx, yy, zz, r,true);
        }
    }
    public class List_MonitorPos3Dobject : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_MonitorPos3Dobject();
        }
        public void ScaleFlat(bool co3D, int AxisXYZ, int xyMargin,int dxyBC, int iWidth, int iHeight, double sumWidth, double sumHeight)
        {
            foreach (d_MonitorPos3Dobject mp in this)
                mp.ScaleFlat(co3D,AxisXYZ,xyMargin,dxyBC,iWidth, iHeight, sumWidth, sumHeight);
        }
    }
}
