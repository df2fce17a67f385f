/*
 * Supplies the list's element factory, creating one new d_CalculatorData row per item.
 */
using BranoRia;


namespace RS_Calculator
{
    public class List_CalculatorData : C_BasicArrayList
    {                    



        public override object createObject()
        {
            return new d_CalculatorData();
        }





    }


}
