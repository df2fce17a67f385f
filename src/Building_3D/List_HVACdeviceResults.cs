/*
 * A C_BasicArrayList whose createObject override makes each new element a d_HVACdeviceResults.
 */
using BranoRia;

namespace Building_3D
{
    public class List_HVACdeviceResults : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_HVACdeviceResults();
        }
    }
}
