/*
 * Describes the ventilation of one filling (layer) of a window: a flag, the layer index, and a
 * period profile carrying air flow and flow direction. The list class creates new instances when
 * the framework fills a list.
 */
using System;
using BranoRia;

namespace Building_3D
{
    internal class d_Component_WindowFillingVent : C_Basic
    {
        public Bool_N Ventilated = new Bool_N("Ventilated",false);
        
        /// <summary>
        /// -1 means no layer is chosen. ToString shows Val+1, so index 0 reads as layer 1.
        /// </summary>
        public Int_N IndexLayerVentilated = new Int_N("Filling",-1);

        public d_PeriodsProfilesUniversal periodsWindowVentilation;

        public d_Component_WindowFillingVent()
        {
            // The profile gets two data columns: air flow in ach, allowed from 0 to 9.999999e6,
            // and a flow-direction choice from IndexList_WindowVentilation.
            periodsWindowVentilation = new d_PeriodsProfilesUniversal("WindowVentilation", PeriodsNr.WindowVentilation, this);
            periodsWindowVentilation.newDataDefinition_String_NV(false, "Air flow", "AirFlow", 0, 9.999999e6, 8, Double.NaN, 1, UNITid.ach);
            periodsWindowVentilation.newDataDefinition_Int_NV(true, SC_ProgData.IndexList_WindowVentilation, "Flow from to", "FromTo", Double.NaN, 1, 1.6, UNITid.simple);

        }
        public override string ToString()
        {
            return SC_D.tr("Filling/layer") + " " + (IndexLayerVentilated.Val+1).ToString();
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Copy and move pass nothing from this object.
            if (NumGetObjects == Num_GetObjects.forCopy ||
                NumGetObjects == Num_GetObjects.forMove)
            { }
            else
                getObjects(Ventilated,IndexLayerVentilated,periodsWindowVentilation);
        }
    }
    public class List_Component_WindowFillingVent : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_Component_WindowFillingVent();
        }
    }
}
