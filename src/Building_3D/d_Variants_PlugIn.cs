/*
 * Attaches a native plug-in DLL to a variant and stores the plug-in's parameter, result and
 * view-factor records. d_Variant_PlugIn loads the DLL named in fn_dll, calls its exported
 * functions, rebuilds listParams and listResults from what it reports, and writes a status text to
 * sTestResult. Each record class passes its fields through C_Basic.getObjects, with tag names in
 * oldfile and csvComma modes and without them otherwise. The list classes supply createObject so
 * the base list can build empty elements. Every method that loads the DLL also frees it before
 * returning, so no handle is kept between calls.
 */
using BranoRia;
using RS_Output;
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Building_3D {
    public class d_Variant_PlugIn : C_Basic {
        public int indexStartCurvesPlugIn;
        public int indexEndCurvesPlugIn;
        public Bool_N UsePlugIn = new Bool_N("Insert plug in", false);
        public String_N fn_dll = new String_N("", "Dll file", 0);
        public String_N sTestResult = new String_N("", "Dll not defined", 0);
        public List_Param_PlugIn listParams = new List_Param_PlugIn();
        public List_Result_PlugIn listResults = new List_Result_PlugIn();


        /// <summary>
        /// In oldfile and csvComma modes each field is paired with a tag, and each list gets a
        /// container tag and an element tag. In the other modes the fields go in untagged, and
        /// listParams comes before sTestResult there.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects) {
            if (NumGetObjects == Num_GetObjects.oldfile || NumGetObjects == Num_GetObjects.csvComma) {
                base.getObjects(UsePlugIn, "InsertPlugIn", fn_dll, "Name_dll", sTestResult, "StatusPlugIn",
                    listParams, "PlugInParameters", "PlugInParameter", listResults, "PlugInResults", "PlugInResult");
            }
            else base.getObjects(UsePlugIn, fn_dll, listParams, sTestResult, listResults);
        }

        /// <summary>
        /// Loads the DLL, looks up PlugInPreferred_ImplicitExplicit and returns whatever that
        /// function returns. It returns -1 when the DLL cannot be loaded or does not export the
        /// function.
        /// </summary>
        public int getPrefferedExpliciExplicitDll() {
            int expliciExplicitDll = -1;
            IntPtr t_hDll = NativeMethods.LoadLibrary(fn_dll.s);
            if (t_hDll != IntPtr.Zero) {
                IntPtr create = NativeMethods.GetProcAddress(t_hDll, "PlugInPreferred_ImplicitExplicit");
                if (create != IntPtr.Zero) {
                    PlugInPreferred_ImplicitExplicit PlugIn_PreferredExplicitImplicit = (PlugInPreferred_ImplicitExplicit)Marshal.GetDelegateForFunctionPointer(create, typeof(PlugInPreferred_ImplicitExplicit));
                    expliciExplicitDll = PlugIn_PreferredExplicitImplicit();
                }
                // The library is freed after the delegate has been called, so the delegate must
                // not outlive this block.
                NativeMethods.FreeLibrary(t_hDll);
            }
            return expliciExplicitDll;
        }

        /// <summary>
        /// Refreshes the status text and the parameter and result definitions from the DLL. If the
        /// DLL cannot be loaded, only the status text changes and both lists are left as they were.
        /// </summary>
        public void TestDll() {
            IntPtr t_hDll = NativeMethods.LoadLibrary(fn_dll.s);
            if (t_hDll == IntPtr.Zero) {
                sTestResult.s = "Dll: " + fn_dll.s + " " + SC_D.tr("not found");
            }
            else {
                IntPtr createInfo = NativeMethods.GetProcAddress(t_hDll, "PlugInInfo"); 
                if (createInfo == IntPtr.Zero) {             
                    // Without a PlugInInfo export, the status text starts out empty.
                    sTestResult.s = "";
                }
                else {
                    PlugInInfo PlugIn_Info = (PlugInInfo)Marshal.GetDelegateForFunctionPointer(createInfo, typeof(PlugInInfo));
                    sTestResult.s = PlugIn_Info().Replace("\n", Environment.NewLine) + Environment.NewLine;
                }
                IntPtr createParam = NativeMethods.GetProcAddress(t_hDll, "PlugInParameterDef");
                if (createParam == IntPtr.Zero) {
                    // Uses plain assignment, so it replaces the whole status text, including any
                    // info text set above.
                    sTestResult.s = SC_D.tr("No parameters defined") + ".";
                }
                else {
                    // Keeps the previous list so that values the user edited can be carried over
                    // to matching new parameters.
                    List_Param_PlugIn oldlistParams = listParams;
                    listParams = new List_Param_PlugIn();
                        PlugInParameterDef PlugIn_ParameterDef = (PlugInParameterDef)Marshal.GetDelegateForFunctionPointer(createParam, typeof(PlugInParameterDef));
                    string sParamName; int intUnit; double ActiveVal_SI, MinVal, MaxVal;
                    int ok;
                    int iparam = 0;
                    // Asks for the definition at index 0, 1, 2 and so on until the function
                    // returns 0 or less. The outputs of that last call are ignored. Example: a DLL
                    // with two parameters returns >0 for indexes 0 and 1 and 0 for index 2, giving
                    // three calls and two entries.
                    do {
                        ok = PlugIn_ParameterDef(iparam, out sParamName, out intUnit, out ActiveVal_SI, out MinVal, out MaxVal);
                        if (ok > 0) {
                            d_Param_PlugIn p = new d_Param_PlugIn();
                            p.intUnit.Val = intUnit;
                            p.MinVal.Val = MinVal;
                            p.MaxVal.Val = MaxVal;
                            p.ActVal_SI.Val = ActiveVal_SI;
                            p.sName.s = sParamName;
                            // Must run after the fields above are set, because the editor is built
                            // from them.
                            p.createStringNV();
                            listParams.Add(p);
                            d_Param_PlugIn old = null;
                            d_Param_PlugIn par;
                            // A match needs unit, name, min and max all equal and an editor whose
                            // OK is true. If several old entries match, the last one in the list
                            // wins.
                            for (int i = 0; i < oldlistParams.Count; i++) {
                                par = (d_Param_PlugIn)oldlistParams[i];
                                if (par.intUnit.Val == intUnit && par.sName.s == sParamName && par.MinVal.Val == MinVal && par.MaxVal.Val == MaxVal) {
                                    if (par.stEdit != null) {
                                        if (par.stEdit.OK) old = par;
                                    }
                                }
                            }
                            if (old != null) {
                                // Copies the edited value into both the editor and ActVal_SI, so a
                                // user's value survives a re-test while the definition stays the
                                // same.
                                p.stEdit.setValue_SI(old.stEdit.Val);
                                p.ActVal_SI.Val = old.stEdit.Val;
                            }                            
                        }
                        iparam++;

                    } while (ok > 0);
                    // The list is empty only when the first call already returned 0 or less.
                    if (listParams.Count == 0) {
                        sTestResult.s += Environment.NewLine + SC_D.tr("No parameters are defined.") + ".";
                    }
                }
                IntPtr createResult = NativeMethods.GetProcAddress(t_hDll, "PlugInResultDef");
                if (createResult == IntPtr.Zero) {
                    sTestResult.s += Environment.NewLine + SC_D.tr("No results defined.") + ".";
                }
                else {
                    // Results are rebuilt without any carry-over, since they hold no user-edited
                    // value.
                    listResults = new List_Result_PlugIn();
                    PlugInResultDef PlugIn_ResultDef = (PlugInResultDef)Marshal.GetDelegateForFunctionPointer(createResult, typeof(PlugInResultDef));
                    string sResultName; int intUnit;
                    int ok;
                    int iparam = 0;
                    do {
                        ok = PlugIn_ResultDef(iparam, out sResultName, out intUnit);
                        if (ok > 0) {
                            d_Result_PlugIn p = new d_Result_PlugIn();
                            p.intUnit.Val = intUnit;
                            p.sName.s = sResultName;
                            listResults.Add(p);
                        }
                        iparam++;

                    } while (ok > 0);
                    if (listResults.Count == 0) {
                        sTestResult.s += Environment.NewLine + SC_D.tr("No results are defined.") + ".";
                    }

                }
            }
            // Reached on every path, including the one where loading failed; the return value is
            // not used.
            bool ok1 = NativeMethods.FreeLibrary(t_hDll);
        }


        /// <summary>
        /// Returns each parameter's editor in list order. stEdit stays null until createStringNV
        /// has run on that parameter, and any such entry is added as null.
        /// </summary>
        public object[] CreateArrayEditData() {
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            foreach (d_Param_PlugIn par in listParams) arrayList.Add(par.stEdit);
            return arrayList.ToArray();
        }
        /// <summary>
        /// Builds one line per result: name, a space, the unit text from SC_D.sUnit, then a
        /// newline. The local variable hides the field, which is why the loop reads
        /// this.listResults.
        /// </summary>
        public string createListResults() {
            string listResults = "";
            d_Result_PlugIn result;
            for (int i = 0; i < this.listResults.Count;i++ ) {
                result = (d_Result_PlugIn)this.listResults[i];
                listResults += result.sName.s + " " + SC_D.sUnit((UNITid)result.intUnit.Val, true)+ Environment.NewLine;
            }
            return listResults;
        }
    }

    public class d_Param_PlugIn : C_Basic{
        public Int_N intUnit = new Int_N(0);
        public Double_N MinVal = new Double_N(0);
        public Double_N MaxVal = new Double_N(0);
        public Double_N ActVal_SI = new Double_N(0);
        public String_N sName = new String_N("");
        public String_NV stEdit = null;
        /// <summary>
        /// createProperty mode exposes only the editor. The stored fields are serialized in the
        /// other modes.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects) {
            if (NumGetObjects == Num_GetObjects.oldfile || NumGetObjects == Num_GetObjects.csvComma) {
                base.getObjects(sName,"Name", intUnit, "Unit", MinVal, "MinVal", MaxVal, "MaxVal", ActVal_SI, "Val_SI");
            } else if (NumGetObjects == Num_GetObjects.createProperty) {
                base.getObjects(stEdit);
            } else {
                base.getObjects(intUnit, MinVal, MaxVal, ActVal_SI, sName);
            }
        }
        public void createStringNV() {
            // Builds the editor from the name, unit, current SI value, min and max, with 10 passed
            // as given.
            stEdit = new String_NV(sName.s, (UNITid)intUnit.Val, ActVal_SI.Val, 10, MinVal.Val, MaxVal.Val);
        }
    }
    /// <summary>
    /// Lets the base list create empty parameter records, which getObjects then fills.
    /// </summary>
    public class List_Param_PlugIn : C_BasicArrayList {
        public override object createObject() {
            return new d_Param_PlugIn();
        }
    }
    public class d_Result_PlugIn : C_Basic {
        public Int_N intUnit = new Int_N(0);
        public String_N sName = new String_N("");
        /// <summary>
        /// createProperty mode returns without passing any field, so results offer no editable
        /// property.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects) {
            if (NumGetObjects == Num_GetObjects.oldfile || NumGetObjects == Num_GetObjects.csvComma) {
                base.getObjects(sName, "Name", intUnit, "Unit");
            } else if(NumGetObjects == Num_GetObjects.createProperty) {
                return;
            } else{
                base.getObjects( intUnit, sName);
            } 
        }
    }
    public class List_Result_PlugIn : C_BasicArrayList {
        public override object createObject() {
            return new d_Result_PlugIn();
        }
    }

    /// <summary>
    /// Holds a view factor and a Gebhart factor for the component at IndexComponent, plus two
    /// reverse-side flags.
    /// </summary>
    public class d_ViewFactor: C_Basic{
        public Int_N IndexComponent = new Int_N(0);
        public Double_N ViewFactor = new Double_N(0);
        public Double_N GebhartFactor = new Double_N(0);
        public Bool_N ReverseSide1 = new Bool_N(false);
        public Bool_N ReverseSide2 = new Bool_N(false);
        public override void getObjects(Num_GetObjects NumGetObjects) {
            if (NumGetObjects == Num_GetObjects.oldfile || NumGetObjects ==Num_GetObjects.csvComma) {
                // The tag is spelled IdexComponent. Changing it changes the name written and
                // looked up in these modes.
                base.getObjects(IndexComponent, "IdexComponent", ViewFactor, "ViewFactor", GebhartFactor, "GebhartFactor", ReverseSide1, "ReverseSide1", ReverseSide2, "ReverseSide2");
            } else  {
                base.getObjects( IndexComponent, ViewFactor, GebhartFactor, ReverseSide1, ReverseSide2 );
            }
        }
    }
    /// <summary>
    /// Lets the base list create empty view-factor records for getObjects to fill.
    /// </summary>
    public class List_ViewFactor : C_BasicArrayList {
        public override object createObject() {
            return new d_ViewFactor();
        }
    }

}
