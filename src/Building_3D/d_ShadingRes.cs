/*
 * Holds shading results for one item: a diffuse shading value and a two-dimensional array of
 * factors. Copy and move pass nothing. For any other purpose, getObjects registers ObjExchanged,
 * so that when SC_LS supplies a new array object it is stored in ShadingFactors.
 */
using BranoRia;
using RS_Forms;

namespace Building_3D
{
    public class d_ShadingRes : C_Basic
    {
        public Double_N ShadingDiffuse = new Double_N(0);
        public double[,] ShadingFactors = new double[1, 1];// double[i,j] i=menor j=weight Factors
        public void ObjExchanged()
        {
            ShadingFactors=(double[,])SC_LS.NewObjectExchanged;
        }
        public override void getObjects (Num_GetObjects NumGetObjects)
		{
			if(NumGetObjects==Num_GetObjects.forCopy ||
				NumGetObjects==Num_GetObjects.forMove)
			{
			}
			else
			{
				// Registered before the array is passed. ShadingFactors starts as a 1×1 array, so
				// the real factors arrive through this exchange.
				SC_LS.procObjectHasBeenExchanged=new Procedure_NoParams(ObjExchanged);
                getObjects(ShadingDiffuse, ShadingFactors);
			}
		}
    }
    public class List_ShadingRes : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_ShadingRes();
        }
    }
}
