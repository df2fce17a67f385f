/*
 * Holds a calculator entry's expression, comment, result, error, value and success flag, and
 * passes a mode-dependent subset of them to the inherited getObjects.
 */
using BranoRia;


namespace BranoRia
{
public class d_CalculatorData : C_Basic
{public override void getObjects(Num_GetObjects NumGetObjects)
 {if (NumGetObjects==Num_GetObjects.NumGet_BrowseDLL)
   {getObjects(expression,"Expression",
               comment,"Comment");
    // Browse mode passes the result only when OK holds; otherwise it passes the flag and the
    // error.
    if (OK.Val) 
    {getObjects(sVal,"Result");}
    else
    {getObjects(OK,"OK",sError,"Error");}
   } else
  if (NumGetObjects==Num_GetObjects.NumGetAsDouble)
  {getObjects(expression,comment,sVal);}
  else
  {getObjects(expression,comment,sVal,sError,Val,OK); }
 }
 public string_b  expression=new string_b("");
 public string_b comment=new string_b("");
 public string_b sVal=new string_b("");
 /// <summary>
 /// A new entry starts out failed, with OK false and this error.
 /// </summary>
 public string_b sError=new string_b("Empty expression");
 public double_b Val=new double_b(0);
 public bool_b OK=new bool_b(false);
}}
