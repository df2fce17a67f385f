/*
 * Holds a list of calculator rows, totals them and renders the calculation into a report table.
 * Execute opens a modal Form_Calculator bound to this object and a target value. sumAll adds the
 * values of all rows into Val and the text sVal, and sets OK only when every row is valid.
 * IsNotOutputRelevant decides whether there is anything worth printing, and both CreateOutput
 * overloads stop early when it returns true. The object-based CreateOutput derives a title and
 * unit from the target and hands over to the string-based one, which draws one table row per
 * expression followed by a total or error row.
 */
using System;
using BranoRia;
using MelmeLio;
using RS_Output;

namespace RS_Calculator
{
  
  

    public class d_Calculator : C_Basic
    {

        /// <summary>
        /// Result text; "----" marks a missing or invalid total and is what sumAll writes back on
        /// failure.
        /// </summary>
        public String_N sVal = new String_N("----");                  
        public Double_N Val = new Double_N(0);
        public Bool_N OK = new Bool_N(false);
        public List_CalculatorData listCD = new List_CalculatorData();
        /// <summary>
        /// Captures the unit system that is current when the instance is constructed.
        /// </summary>
        public Int_N UnitSystemEdited = new Int_N((int)SC_D.UnitSystem);

       
        public d_Calculator()
        {
            // A fresh calculator starts with one row to edit; while loading or reading is in
            // progress no row is added here.
            if (SC_LS.coLoadingReading == false )
            listCD.Add();


         
        }


        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Display and screen modes expose labelled, readable fields; other modes pass the raw
            // fields, including the numeric Val and the unit system, which display modes leave
            // out.
            if (NumGetObjects == Num_GetObjects.writeOut_Display || NumGetObjects == Num_GetObjects.writeOut_screen)
            {
                base.getObjects(sVal, "Result"
                              , OK, "OK"
                              , listCD, "Expressions", "Expression");
            }
            else
            {
                base.getObjects(sVal, Val, OK, listCD,UnitSystemEdited);
            }
        }


        /// <summary>
        /// Opens the calculator dialog modally; setData binds this instance and the target Result_
        /// before ShowDialog, and control returns only after the dialog closes.
        /// </summary>
        public void Execute(String FormCaption, String NameValue, UNITid iUnit
                           , String sFormatValue, object Result_)
        {
            Form_Calculator FormCalculator = new Form_Calculator(FormCaption, NameValue
                                       , iUnit, sFormatValue, null);
            FormCalculator.setData(this, Result_);
            FormCalculator.ShowDialog();

        }

        /// <summary>
        /// Same as the overload above, plus a callback handed to the form for when OK is pressed.
        /// </summary>
        public void Execute(String FormCaption, String NameValue, UNITid iUnit
                           , String sFormatValue, object Result_, Procedure_NoParams ProcedureOKpressed)
        {
            Form_Calculator FormCalculator = new Form_Calculator(FormCaption, NameValue
                                       , iUnit, sFormatValue, ProcedureOKpressed);
            FormCalculator.setData(this, Result_);
            FormCalculator.ShowDialog();

        }


        /// <summary>
        /// Shorthand overloads use the translated caption "Calculator" and the format "#0.###".
        /// </summary>
        public void Execute(String NameValue, UNITid iUnit, object Result_)
        {
              Execute(SC_D.tr("Calculator"), NameValue, iUnit, "#0.###", Result_, null);
        }


        public void Execute(String NameValue, UNITid iUnit, object Result_, Procedure_NoParams ProcedureOKpressed)
        {
            Execute(SC_D.tr("Calculator"), NameValue, iUnit, "#0.###", Result_, ProcedureOKpressed);
        }






        public void Execute(object Result_, Procedure_NoParams ProcedureOKpressed)
        {

            String NameValue = null;
            UNITid iUnit = default(UNITid);
            // Name and unit are looked up from Result_ itself instead of being passed in.
            SC_D.get_Name_UNITid(Result_, out NameValue, out iUnit);
            Execute(SC_D.tr("Calculator"), NameValue, iUnit, "#0.###", Result_, ProcedureOKpressed); 

         

        }







        /// <summary>
        /// Sets OK only if the list is non-empty and every row's OK is true; once a row fails,
        /// later rows are no longer added, though the loop still runs to the end. Example: rows 2.5
        /// and 4, both OK, with "#0.###" give Val 6.5 and sVal "6.5"; if the second row is not OK,
        /// Val becomes 0 and sVal "----".
        /// </summary>
        public void sumAll(string sFormat)
        { Double sum =0;



            bool OK_tempo = (listCD.Count > 0);

            if (OK_tempo)
            {
               foreach (d_CalculatorData d in listCD)
                {
                    OK_tempo = OK_tempo && d.OK.Val;

                    if (OK_tempo)
                    sum = sum + d.Val.Val;

                }   
            }

            OK.Val = OK_tempo;

            if (OK_tempo == true)
            {
                Val.Val = sum;
                sVal.s = sum.ToString(sFormat);
            }
            else
            {
                Val.Val = 0;
                sVal.s = "----";
            }
            
        
        }


        public void sumAll()
        {
            // The default format keeps up to three decimals, e.g. 1.23456 becomes "1.235".
            sumAll("#0.###");
        }


        //-------------------------------------------------------
        // create output
        //



        public void CreateOutput(Object o, double dYTop, C_OutputPredefined OutputPredefined)
        {
            string sUnit;
            string title;

            // Nothing is printed when IsNotOutputRelevant reports true, e.g. for a single plain
            // number.
            if (this.IsNotOutputRelevant())
                return;



            // check output relevance
            if (o is VariantData_NV)
            {
                // For a variant target, output is skipped when both the total and the variant's
                // current value parse and differ by more than 0.00001, e.g. total 10 against value
                // 10.5; if either fails to parse or either side is not OK, output goes on.
                if (this.OK.Val && (o as VariantData_NV).isOK())
                {
                    double d_sum;
                    double d_Var;

                    if (SC_D.Validate_Object(this.sVal.s, out d_sum) == true
                        && SC_D.Validate_Object((o as VariantData_NV).ActDataString(), out d_Var) == true)
                    {
                        if (Math.Abs(d_sum - d_Var) > 0.00001)
                            return;  // not output relevant
                    }
                }

               


            }


            title = "";
            sUnit = "";

            // Other targets get no name suffix and an empty unit; the title is always prefixed
            // with the translated "Calculation".
            if (o is C_BaseData_N)
            {
                title = ": " + (o as C_BaseData_N).Name_();
                sUnit = (o as C_BaseData_N).Unit_(true);
            }

          
            title = SC_D.tr("Calculation") + title;

            this.CreateOutput(title,sUnit, dYTop,OutputPredefined);

        }







        //------------------------------------------------------------
        //


        public bool IsNotOutputRelevant()
        {

            // Relevant means at least two rows, or one row whose expression is neither "", " " nor
            // a plain number. Example: a single row "12.5" parses, so the method returns true (not
            // relevant); "2*3" does not parse and returns false. Double.TryParse uses the current
            // culture, so its decimal separator decides what counts as a plain number.
            bool OK = false;

            if (this.listCD.Count > 0)
            {
                if (this.listCD.Count == 1)
                {
                    d_CalculatorData CD = (d_CalculatorData)(this.listCD[0]);
                    if (CD.expression.s != "" && CD.expression.s != " ")
                    {

                        double output;

                        OK = !(Double.TryParse(CD.expression.s, out output));
                    }

                }
                else
                    OK = true; // more than one check

            }

            return !OK;
        }



        /// <summary>
        /// Draws a four-column table (number, expression, comment, result) with one row per entry,
        /// then a total row when OK is set or otherwise a single full-width error row.
        /// </summary>
        public void CreateOutput(string title, string sUnit, double dYTop, C_OutputPredefined OutputPredefined)
        {

           
            if (this.IsNotOutputRelevant())
                return;


            int AnzRows = this.listCD.Count;


           
            if (AnzRows > 0)
            {

                double fontrelation = 0.65;
                double fonthead = 0.6;
                int n = 1;


                // Column widths add up to 17.0, the same width used by the total and error rows.
                double[] dcolwidth = new double[] { 0.7, 6.65, 6.65, 3.0 };
                d_CalculatorData ca;
                String sError = "";


                // A top position of (almost) zero is replaced by 0.2.
                if (dYTop < 0.0001)
                    dYTop = 0.2;

               
                // create Table
                Output_Table table = OutputPredefined.NewTable_manuell(title
                    , SC_D.tr("continue"), fontrelation, fonthead
                    , new string[] { SC_D.tr("Nr."), SC_D.tr("Expression"),SC_D.tr("Comment"), SC_D.tr("Result") }
                    , dcolwidth, OutputPredefined.drawer, new int[4] { 0, 1, 2, 3 });



                table.dYTop = dYTop;

            


                // fill table
                for (int i = 0; i < AnzRows; i++)
                {

                    ca = (d_CalculatorData)this.listCD[i];

                    // Only the first failing row's message is kept, numbered from 1, e.g. "Error,
                    // Row 3: ..." for index 2.
                    if (ca.OK.Val == false && sError == "")
                        sError = SC_D.tr("Error") + ", " + SC_D.tr("Row") + " "
                                               + (i + 1).ToString() + ": " + ca.sError?.ToString();

                    table.createRow(new object[] { (i + 1).ToString(), ca.expression
                        , ca.comment, ca.sVal
                    }, dcolwidth
                    , fonthead, 0
                    , n, 0, 1, OutputPredefined.drawer, new int[] { 0});


                }


                // table for sum

                if (this.OK.Val == true)
                {

                    string sTitle;
                    sTitle = SC_D.tr("Total");


                    double distance = 14.0;
                    // 14.0 equals 0.7 + 6.65 + 6.65, so the total value lines up under the Result
                    // column of width 3.0.
                    double[] dcolwidth1 = new double[] { distance, 3.0 };


                    // The label carries the caller's unit; in the else branch the first recorded
                    // error spans the full 17.0 width instead.
                    table.createRow(new object[] { sTitle + "   " + sUnit + " ", this.sVal }, dcolwidth1,
                        fonthead, 0
                    , 1, 2, 1, OutputPredefined.drawer, new int[1] { 0});

                }
                else
                {

                    // create error Message
                    table.createRow(new object[] { sError }, new double[] { 17 }
                     , fonthead, 0
                    , 1, 0, 1, OutputPredefined.drawer, new int[1] { 0});
                }







            }


        }




    }












}
