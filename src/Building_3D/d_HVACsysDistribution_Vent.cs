/*
 * Describes one ventilation duct section: its shape and size, length, insulation, count and the
 * ventilation units it serves. The shape value decides which size fields are stored, checked,
 * reported and labelled: shape 1 uses a diameter, other shapes use width and height. Each duct
 * carries an identity number, managed through the list class, that SendData_PH uses to add the
 * section to the passive calculation case and then link it to every assigned unit. The list class
 * also writes the report, one small table per duct under a heading, with a row height that grows
 * with the number of assigned units.
 */
using BranoRia;
using passive;
using RS_Output;
namespace Building_3D
{
    public class d_HVACsysDistribution_Vent : BranoRia.C_Basic
    {
        /// <summary>
        /// Starts at -1 until the list sets it through setIdentNrToObject; SendData_PH sends it as
        /// the key for the section and for its unit assignments.
        /// </summary>
        public BranoRia.Int_N IdentNr = new BranoRia.Int_N(-1);

        public BranoRia.String_N Name = new BranoRia.String_N("", "Name", 40);

        public BranoRia.String_NV DuctDiameter = new BranoRia.String_NV("Duct diameter, nominal width", UNITid.String_General, "", 6, 0.001, 1e10); 
        public BranoRia.String_NV DuctShapeWidth = new BranoRia.String_NV("Ductshape width", UNITid.String_General, "", 6, 0.001, 1e10); 
        public BranoRia.String_NV DuctShapeHeight = new BranoRia.String_NV("Ductshape height", UNITid.String_General, "", 6, 0.001, 1e10); 
        public BranoRia.String_NV DuctLength = new BranoRia.String_NV("Duct length", UNITid.length, "", 6, 0.001, 1e10); 
        public BranoRia.String_NV InsulationThickness = new BranoRia.String_NV("Insulation thickness", UNITid.String_General, "", 6, 0.001, 1e10); 
        public BranoRia.String_NV ThermalConductivity = new BranoRia.String_NV("Thermal conductivity", UNITid.thermalConductivity, "", 6, 0.0001, 1e10); 
        public BranoRia.Int_NV Quantity = new BranoRia.Int_NV("Quantity", UNITid.quantity, 1, 1, 9999999);

        public BranoRia.Int_NV DuctType = new BranoRia.Int_NV("Duct type", 1, SC_ProgData.indexListPH_DuctType);
        public BranoRia.Int_NV DuctShape = new BranoRia.Int_NV("Duct shape", 1, SC_ProgData.indexListPH_DuctShape);

        public BranoRia.Bool_N IsReflective = new BranoRia.Bool_N("Is reflective", false);

        /// <summary>
        /// Holds the identity numbers of the assigned ventilation units; CheckData_PH reports an
        /// error when it is empty.
        /// </summary>
        public BranoRia.C_SimpleArrayList listAssignedVentUnits = new BranoRia.C_SimpleArrayList(BranoRia.kindSimpleArrayList.Val);




        public d_HVACsysDistribution_Vent()
            : base()
        {
            // Links each field to a hint number before SC_ProgData.setHintNrs runs.
            setHintNr(DuctShapeWidth, 82, InsulationThickness, 83, IsReflective, 84, ThermalConductivity, 85, DuctLength, 86, DuctDiameter, 87, DuctType, 88, DuctShape, 89, Quantity, 90);
            SC_ProgData.setHintNrs(this);
        }

        public string getName()
        {
            string s = Name.s;
            // Falls back to the text of the duct type when no name is given.
            if (s == "") s = DuctType.ToString();
            return s;

        }
        public string getName(int inr)
        {
            // Gives "Duct 2" for an unnamed second duct, and "Duct 2: Main" when it is named Main.
            string rets = SC_D.tr("Duct") + " " + inr.ToString();
            if (Name.s != "") rets += ": " + Name.s;
            return rets;

        }

        /// <summary>
        /// Joins the names of the assigned units with "~", e.g. "A~B" for two units; count includes
        /// only the non-empty names returned by HVAC.
        /// </summary>
        public string sAssigneVentUnis(d_HVAC HVAC, out int count)
        {
            string rets = "";
            count = 0;
            string s;
            for (int i = 0; i < listAssignedVentUnits.CountVal(); i++)
            {
                s = HVAC.get_Name_HVACdevice(true, listAssignedVentUnits.iVal(i));
                if (s != "")
                {
                    if (i == 0) rets = s;
                    else rets += "~" + s;
                    count++;
                }
            }
            return rets;
        }




        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Shape 1 stores only the diameter and shape 2 only width and height; when
            // SC_LS.coLoad is set, all three are included regardless of shape.
            if (NumGetObjects == Num_GetObjects.AllNotDefault || NumGetObjects == Num_GetObjects.AllNotDefaultLoad)
            {
                getObjects(
                    Name, "Name",
                    IdentNr, "IdentNr");

                if (DuctShape.Val == 1 || SC_LS.coLoad) getObjects(DuctDiameter, "DuctDiameter");
                if (DuctShape.Val == 2 || SC_LS.coLoad) getObjects(DuctShapeWidth, "DuctShapeWidth", DuctShapeHeight, "DuctShapeHeight");

                getObjects(DuctLength, "DuctLength",
                    InsulationThickness, "InsulationThickness",
                    ThermalConductivity, "ThermalConductivity",
                    Quantity, "Quantity",
                    DuctType, "DuctType",
                    DuctShape, "DuctShape",
                    IsReflective, "IsReflective",
                    listAssignedVentUnits, "AssignedVentUnits", "IdentNrVentUnit");
            }
            else if (NumGetObjects == Num_GetObjects.OutputReport)
            {
                // Cleared first so the report table shows just these fields, in this order.
                objects_.Clear();
                getObjects(DuctType, DuctShape, Quantity, DuctLength);
                // Any shape other than 1 shows width and height here.
                if (DuctShape.Val == 1)
                    getObjects(DuctDiameter);
                else  getObjects(DuctShapeWidth, DuctShapeHeight);
                getObjects(InsulationThickness, ThermalConductivity, IsReflective);
            }
            else
                getObjects(
                    Name, DuctDiameter, DuctShapeWidth, DuctShapeHeight, DuctLength, InsulationThickness, ThermalConductivity, Quantity, DuctType, DuctShape, IsReflective, IdentNr, listAssignedVentUnits);
        }





        public void CheckData_PH(object CalcObject, int nr)
        {
            // Prefix for every message, e.g. "Distribution/Ventilation, Duct 3, <type>, ".
            string desc = SC_D.tr("Distribution/Ventilation") + ", " + SC_D.tr("Duct") + " " + nr.ToString() + ", " + DuctType.ToString() + ", ";

            SC_ProgData.CheckObject_Calc(new object[] { Quantity, DuctLength }, CalcObject, desc, new int[] { 1, 4 });
            // Checks only the size fields that match the chosen shape, as in the report.
            if (DuctShape.Val == 1)
                SC_ProgData.CheckObject_Calc(DuctDiameter, CalcObject, desc, new int[] { 1, 4 });
            else
                SC_ProgData.CheckObject_Calc(new object[] { DuctShapeWidth, DuctShapeHeight }, CalcObject, desc, new int[] { 1, 4 });
            SC_ProgData.CheckObject_Calc(new object[] { InsulationThickness, ThermalConductivity }, CalcObject, desc, new int[] { 1, 4 });

            if (listAssignedVentUnits.CountVal() == 0)
            {
                SC_ProgData.addErrorText(desc + SC_D.tr("Ventilation device (unit) not assigned"), CalcObject);
            }
        }



        public void SendData_PH(c_passive phpp_case)
        {
            // Sends all size fields whatever the shape; the section is added before any unit is
            // linked to its IdentNr.
            phpp_case.add_VentilationDuctSection(IdentNr.Val, Quantity.Val, DuctShape.Val, DuctType.Val, DuctDiameter.Val, DuctShapeWidth.Val, DuctShapeHeight.Val, DuctLength.Val, InsulationThickness.Val, ThermalConductivity.Val, IsReflective.ToInt());

            for (int i = 0; i < listAssignedVentUnits.CountVal(); i++)
            {
                phpp_case.AssignVentilationUnitToDuct(IdentNr.Val, listAssignedVentUnits.iVal(i));
            }
        }

        public void CreateOutput(C_OutputPredefined OutputPredefined, int inr, double HeightRows, double[] WidthColumns, d_HVAC HVAC)
        {
            Output_SmallTable DuctTable = OutputPredefined.NewSmallTable(getName(inr), this, Num_GetObjects.OutputReport, WidthColumns);
            int count;
            string sAssignedVentUnits = sAssigneVentUnis(HVAC, out count);
            // At least one row height is kept, so a duct with no assigned units still gets a
            // visible row; three units at 0.45 give 1.35.
            if (count < 1) count = 1;
            DuctTable.AddRow(SC_D.tr("Assigned ventilation units"), sAssignedVentUnits, count * HeightRows, WidthColumns[0], WidthColumns[1]);
            DuctTable.dYTop = 0.2;
        } // CreateOutput
    } // d_HVACsysDistribution_Vent





    public class List_HVACsysDistribution_Vent : BranoRia.C_BasicArrayList
    {
        public List_HVACsysDistribution_Vent() : base()
        {
        }



        public override object createObject()
        {
            return new d_HVACsysDistribution_Vent();
        }


        /// <summary>
        /// Lets the base list read and write IdentNr on stored ducts, which are cast to this type.
        /// </summary>
        public override int getIdentNrOfObject(object o)
        {
            return ((d_HVACsysDistribution_Vent)o).IdentNr.Val;
        } // getIdentNrOfObject

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_HVACsysDistribution_Vent)o).IdentNr.Val = IdentNr;
        } // setIdentNrToObject




        public void CreateOutput(C_OutputPredefined OutputPredefined, d_HVAC HVAC)
        {
            // Writes the heading once, then one table per duct in list order.
            OutputPredefined.NewText(0, 0, 0.4, SC_D.tr("Ventilation distribution"), enumFont.Überschrift2, true);

            int inr = 0;
            // Widths of the label and value columns used by each duct's assigned-units row.
            double[] WidthColumns = { 7, 10 };
            foreach (d_HVACsysDistribution_Vent c in this)
            {
                // Ducts are numbered from 1 in their table titles.
                inr++;
                c.CreateOutput(OutputPredefined, inr, 0.45, WidthColumns, HVAC);
            }
        }

    } // List_HVACsysDistribution_Vent
} // namespace
