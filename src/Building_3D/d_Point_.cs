/*
 * Defines a point with X, Y and Z coordinate strings, each defaulting to "0". List_Point_ supplies
 * a new d_Point_ whenever its base list calls createObject.
 */
using BranoRia;

namespace Building_3D
{
    internal class d_Point_ : C_Basic
    {
        public String_NV sX = new String_NV("X", UNITid._none, "0", 5, -300, 300);
        public String_NV sY = new String_NV("Y", UNITid._none, "0", 5, -300, 300);
        public String_NV sZ = new String_NV("Z", UNITid._none, "0", 5, -300, 300);
    }

    internal class List_Point_ : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_Point_();
        }
    }
}
