/*
 * Three result containers with their list classes: a list of view factors, and monthly mean
 * shading values. Each container passes nothing for copy and move and exposes its data for every
 * other purpose. Each list class's createObject returns a new, empty container of its kind.
 */
using System;

using BranoRia;
using RS_Forms;

namespace Building_3D
{
    public class d_ViewFactorRes : C_Basic
    {public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.forCopy ||
                NumGetObjects == Num_GetObjects.forMove)
            {
            }else
                getObjects(ListViewFactors);
        }
        /// <summary>
        /// Declared after getObjects, but field initialisers run when the object is constructed, so
        /// the list exists before any getObjects call.
        /// </summary>
        public List_ViewFactor ListViewFactors = new List_ViewFactor();
    }
    public class List_ViewFactorsRes : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_ViewFactorRes();
        }
    }
    public class d_PHShadingMonthMean : C_Basic
    {
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.forCopy ||
                NumGetObjects == Num_GetObjects.forMove)
            {
            }
            else
                getObjects(ResPHShadingsMonthMean);
        }
        /// <summary>
        /// Holds double values.
        /// </summary>
        public C_SimpleArrayList ResPHShadingsMonthMean 
            = new C_SimpleArrayList(kindSimpleArrayList.Double);
    }
    public class List_PHShadingMonthMean : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_PHShadingMonthMean();
        }
    }
}
