/*
 * Holds a collection of HVAC devices and a heat-source record whose named parameters are exposed
 * through getObjects in different sets and orders depending on the requested purpose. The list
 * creates each new device with its parent system and reads and writes device ident numbers through
 * the overrides the base list calls. Its lookups filter devices by the integer kind value. The
 * heat source passes its exchanger parameters only when kind is 600 (or, for file writing and
 * cycle calculation, when SC_LS.coLoad is set).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BranoRia;

namespace Building_3D
{
    public class List_HVACdevice : C_BasicArrayList
    {
        public d_HVACsys parentHVACsys;


        public override object createObject()
        {
            return new d_HVACdevice(parentHVACsys);
        }
        public override int getIdentNrOfObject(object o)
        {
            return ((d_HVACdevice)o).IdentNr.Val;
        }
        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_HVACdevice)o).IdentNr.Val = IdentNr;
        }

        /// <summary>
        /// Scans every device without stopping early, so the result is true if any device reports
        /// the number as used, and false for an empty list.
        /// </summary>
        public bool iUsed(int iNr)
        {
            bool b = false;
            foreach (d_HVACdevice f in this)
            {
                if (f.isUsed(iNr)) b = true;
            }
            return b;
        }

        public ArrayList getListWithoutSolarSystemsAndVent()
        {
            ArrayList list = new ArrayList();
            foreach (d_HVACdevice f in this)
            {
                // Keeps devices whose kind is anything other than 6, 8 or 1, preserving list
                // order.
                if (f.kind.Val != 6 && f.kind.Val != 8 && f.kind.Val != 1) list.Add(f);
            }
            return list;
        }

        /// <summary>
        /// indexFound is zero-based among devices of the given kind, e.g. kinds [3,5,3,3] with
        /// itype 3 and indexFound 1 return the device at position 2; null if there are too few
        /// matches.
        /// </summary>
        public d_HVACdevice get_HVACdevice(int itype, int indexFound)
        {
            int i = -1;
            d_HVACdevice result = null;
            foreach (d_HVACdevice f in this)
            {
                if (f.kind.Val == itype)
                {
                    i += 1;
                    if (i == indexFound) result = f;
                }
            }
            return result;
        }
        /// <summary>
        /// Because the loop never breaks, the last device of that kind wins; null if none match.
        /// </summary>
        public d_HVACdevice get_HVACdevice(int itype)
        {
            d_HVACdevice result = null;
            foreach (d_HVACdevice f in this)
            {
                if (f.kind.Val == itype) result = f;
            }
            return result;
        }
    }


    public class d_HVACheatSource : C_Basic
    {
        

        public Int_NV kind = new Int_NV(
            "Type", 600,
            SC_ProgData.indexList_TypeHVACheatSource, null);
        public String_NV CoefficientHeatTransferHeatExchanger = new String_NV(
         "Coefficient of heat transfer of heat exchanger",
         UNITid.HeatTransferCoefficient, 5, 6,0,99);
        public String_NV CrosssectionalAreaHeatExchanging = new String_NV(
         "Crosssectional area of heat exchanging",
         UNITid.CrossSectionalArea, 10, 6,0,99);
        public String_NV MaximalAirMassFlow = new String_NV(
         "Maximal air mass flow",
         UNITid.AirMassFlow, 1.2, 6,0,999);
        public String_NV MaximalMassFlowHeatMedium = new String_NV(
         "Maximal mass flow of heat medium",
         UNITid.AirMassFlow, 0.84, 6, 0, 999);
        /// <summary>
        /// Not public, so it is reachable only through getObjects and setDataInList.
        /// </summary>
        Int_NV KindHeatExchanger = new Int_NV(
             "Kind of heat exchanger", 1, SC_ProgData.indexList_TypeHVACAirSourceHeatExchanger, null);
        public int indexDev;


        public override void getObjects(BranoRia.Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.forWriteFile
                || NumGetObjects == Num_GetObjects.forCycleCalc)
            {
                base.getObjects(kind, "KindHeatSource");
                // Exchanger fields are written under descriptive keys only for kind 600 unless the
                // coLoad flag forces them.
                if (kind.Val == 600 || BranoRia.SC_LS.coLoad)
                {
                    base.getObjects(
                       CoefficientHeatTransferHeatExchanger, "CoefficientHeatTransferOfHeatExchanger",
                       CrosssectionalAreaHeatExchanging, "CrosssectionalAreaHeatExchanging",
                       MaximalAirMassFlow, "MaximalAirMassFlow",
                       MaximalMassFlowHeatMedium, "MaximalMassFlowHeatMedium",
                       KindHeatExchanger, "KindOfHeatExchanger");

                }
            }
            else if (NumGetObjects == Num_GetObjects.forCycleCalcWithLegacyValues)
            {
                if (kind.Val == 600)
                {
                    // The legacy order puts KindHeatExchanger third, unlike the named and default
                    // branches, matching the order used in setDataInList.
                    base.getObjects(
                       CoefficientHeatTransferHeatExchanger,
                       CrosssectionalAreaHeatExchanging,
                       KindHeatExchanger,
                       MaximalAirMassFlow,
                       MaximalMassFlowHeatMedium);
                }
            }
            else if (NumGetObjects == Num_GetObjects.forCycleCalcWithLegacyValues_humrec_droplet)
            {

                // Reuses the legacy branch, then places kind at index 0 so it precedes the legacy
                // values; for kinds other than 600 the legacy branch adds nothing here.
                getObjects(Num_GetObjects.forCycleCalcWithLegacyValues);

                this.objects_.Insert(0, kind.Val);

            }
            else
            {
                // Any other purpose passes kind and all five parameters unconditionally.
                base.getObjects(kind,
                       CoefficientHeatTransferHeatExchanger,
                       CrosssectionalAreaHeatExchanging,
                       MaximalAirMassFlow,
                       MaximalMassFlowHeatMedium,
                       KindHeatExchanger);
            }

        }

        public void setDataInList(List<double> ld)
        {
            // Appends the values in the same order as the legacy getObjects branch, regardless of
            // kind.
            SC_D.Fill_List(ld, CoefficientHeatTransferHeatExchanger.Val,
                CrosssectionalAreaHeatExchanging.Val,
                KindHeatExchanger.Val,
                         MaximalAirMassFlow.Val,
                         MaximalMassFlowHeatMedium.Val);
        }
    }
}
