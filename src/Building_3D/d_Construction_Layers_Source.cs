/*
 * Holds a list whose elements are created as d_CL_Source; for Ges_003 and Ges_004 getObjects
 * passes nothing, otherwise it passes the whole list.
 */
using BranoRia;

namespace Building_3D {
    public class d_Construction_Layers_Sources : C_Basic {
        public List_CL_Source List_Sources = new List_CL_Source();

        public d_Construction_Layers_Sources() { }
        public override void getObjects(Num_GetObjects NumGetObjects) {
            if (NumGetObjects == Num_GetObjects.Ges_003 || NumGetObjects == Num_GetObjects.Ges_004) {
            } else base.getObjects(List_Sources);
        }
    }

    public class List_CL_Source : BranoRia.C_BasicArrayList {
        public List_CL_Source() { }
        public override object createObject() { return new d_CL_Source(); }
    }
}
