/*
 * Holds the display settings for one item: two untyped objects, a name and left-hand description,
 * form kind, index, two result kinds, a zero-based flag, a value range (Amin, Amax, step dA), two
 * colors with matching trace colors, and Y/X units. All three constructors go through Init, which
 * copies every argument into the public fields. The shorter constructors supply default colors,
 * and the shortest also picks a range from the Y unit. ToString returns Name, so list controls
 * that show items by their text display the name.
 */
using OpenTK;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using BranoRia;

namespace Building_3D
{
    public class ItemToDisplay
    {
        public object o, o1;
        public string Name;
        public string descrLeft;
        public int kind_Form;
        public int index_dll;
        public int KindResult1;
        public int KindResult2;
        public bool ZeroBased = false;
        public double Amin, Amax, dA;
        public System.Drawing.Color col1;
        public System.Drawing.Color col1Trace;
        public System.Drawing.Color col2;
        public System.Drawing.Color col2Trace;
        public UNITid NumUnitY;
        public UNITid NumUnitX;      
        public ItemToDisplay(object o, object o1, string Name,
        string descrLeft,
        int kind_Form,
        int index_dll,
        int KindResult1,
        int KindResult2,
        bool ZeroBased,
        double Amin, double Amax, double dA,
        System.Drawing.Color col1,
        System.Drawing.Color col2,
        System.Drawing.Color col1Trace,
        System.Drawing.Color col2Trace,
        UNITid NumUnitY,
        UNITid NumUnitX)
        {
            Init(o, o1, Name, descrLeft, kind_Form, index_dll, KindResult1, KindResult2, ZeroBased, Amin, Amax, dA, col1, col2,col1Trace,col2Trace, NumUnitY, NumUnitX);
        }

        public ItemToDisplay(object o, object o1, string Name,
        string descrLeft,
        int kind_Form,
        int index_dll,
        int KindResult1,
        int KindResult2,
        bool ZeroBased,
        double Amin, double Amax, double dA,
        UNITid NumUnitY,
        UNITid NumUnitX)
        {
            // Init takes colors as col1, col2, col1Trace, col2Trace, so this sets col1 Red, col2
            // Blue, col1Trace LightSalmon and col2Trace Cyan.
            Init(o, o1, Name, descrLeft, kind_Form, index_dll, KindResult1, KindResult2, ZeroBased, Amin, Amax, dA, System.Drawing.Color.Red, System.Drawing.Color.Blue, System.Drawing.Color.LightSalmon, System.Drawing.Color.Cyan, NumUnitY, NumUnitX);
        }

        public ItemToDisplay(object o, object o1, string Name,
        string descrLeft,
        int kind_Form,
        int index_dll,
        int KindResult1,
        int KindResult2,
        bool ZeroBased,
        UNITid NumUnitY,
        UNITid NumUnitX)
        {
            // The range starts at 0, 0, 0 and is replaced only for the four Y units tested below;
            // any other unit keeps the zero range. Each branch picks one range when SC_D.SIunits()
            // returns true and another when it returns false.
            Init(o, o1, Name, descrLeft, kind_Form, index_dll, KindResult1, KindResult2, ZeroBased, 0, 0, 0, System.Drawing.Color.Red, System.Drawing.Color.Blue, System.Drawing.Color.LightSalmon, System.Drawing.Color.Cyan, NumUnitY, NumUnitX);
            if (NumUnitY == UNITid.u_C) 
            {
                if (SC_D.SIunits()) AminAmaxdA(-20, 30, 10);
                else AminAmaxdA(-4, 86, 18);
            }
            else if (NumUnitY == UNITid.unitW_m2)
            {
                if (SC_D.SIunits()) AminAmaxdA(0, 1200, 200);
                else AminAmaxdA(0, 400, 50);
            }
            else if (NumUnitY == UNITid.u_kgd_m2)
            {
                if (SC_D.SIunits()) AminAmaxdA(-10, 10, 5);
                else AminAmaxdA(-40, 40, 20);
            }
            else if (NumUnitY == UNITid.unit_uniform_g_m3)
            {
                if (SC_D.SIunits()) AminAmaxdA(-5, 5, 1);
                else AminAmaxdA(-10, 10, 2);
            }
        }

        /// <summary>
        /// Overwrites only the three range fields, after Init has already set everything else.
        /// </summary>
        private void AminAmaxdA(double Amin, double Amax, double dA)
        {
            this.Amin = Amin;
            this.Amax = Amax;
            this.dA = dA;
        }

        /// <summary>
        /// Public, so it can also reset an existing instance; every field is overwritten, including
        /// ZeroBased's initializer default.
        /// </summary>
        public void Init(object o, object o1, string Name, 
            string descrLeft, 
            int kind_Form, 
            int index_dll,
            int KindResult1,
            int KindResult2,
            bool ZeroBased,
            double Amin, double Amax,double dA,
            System.Drawing.Color col1,
            System.Drawing.Color col2,
            System.Drawing.Color col1Trace,
            System.Drawing.Color col2Trace,
            UNITid NumUnitY,
            UNITid NumUnitX)
        {
            this.o = o;
            this.o1 = o1;
            this.Name = Name;
            this.descrLeft = descrLeft;
            this.index_dll = index_dll;
            this.kind_Form = kind_Form;
            this.KindResult1 = KindResult1;
            this.KindResult2 = KindResult2;
            this.ZeroBased = ZeroBased;
            this.Amin = Amin;
            this.Amax = Amax;
            this.dA = dA;
            this.col1 = col1;
            this.col2 = col2;
            this.col1Trace = col1Trace;
            this.col2Trace = col2Trace;
            this.NumUnitY = NumUnitY;
            this.NumUnitX = NumUnitX;
        }

        /// <summary>
        /// Null when the item was built with a null Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }
}
