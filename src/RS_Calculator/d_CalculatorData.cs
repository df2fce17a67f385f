/*
 * One calculator row: an expression with a comment, its result as text and number, an error
 * message and an OK flag. A new row starts not OK with the error "Empty expression". getObjects
 * picks which fields are exposed for each mode.
 */
using BranoRia;


namespace RS_Calculator
{
    public class d_CalculatorData : C_Basic
    {




        public String_N expression = new String_N("");
        public String_N comment = new String_N("");
        public String_N sVal = new String_N("");
        public String_N sError = new String_N("Empty expression");

        public Double_N Val = new Double_N(0);
        public Bool_N OK = new Bool_N(false);


        public d_CalculatorData()
        {
          
        }








        //------------------------------------------------------ 
        // getObjects
        //












        public override void getObjects(Num_GetObjects NumGetObjects)

        {

            if (NumGetObjects == Num_GetObjects.writeOut_Display || NumGetObjects == Num_GetObjects.writeOut_screen)
            {

                getObjects(expression, "Expression" ,comment, "Comment");

                // Display shows the error when the row failed, otherwise only the result text.
                if (OK.Val == false)
                    getObjects(OK, "OK" ,sError, "Error"); 
                else
                    getObjects(sVal, "Result");
            }
            else
            {
                // Refresh passes only expression, comment and result text; other modes pass all
                // six fields.
                if ( NumGetObjects == Num_GetObjects.writeOut_refresh)
                    getObjects(expression,comment, sVal);
                else
                    getObjects(expression, comment, sVal, sError, Val, OK);
            }


        }


     

    }



}
