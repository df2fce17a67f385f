/*
 * Keeps the results of a 3D object calculation so a later run can start from them. After a
 * relevant calculation, BeforeEndWUFIplusCalc stores the dll's three grid division counts in
 * LastRes and copies its temperature array into LastTemperatures.
 * LastCalculationComatibleWithActualData compares the stored counts with the dll's current grid.
 * sendInitialConditionsTo_dll writes the stored temperatures back as initial values.
 */
using BranoRia;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Building_3D
{
    public class d_3DObject_Results : C_Basic
    {
        public C_SimpleArrayList LastTemperatures = new C_SimpleArrayList(kindSimpleArrayList.Double_Native);
        public C_SimpleArrayList LastRes = new C_SimpleArrayList(kindSimpleArrayList.Double_Native);

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Both full dialog modes register the two lists under result names, and every other
            // mode passes them without names.
            if (NumGetObjects == Num_GetObjects.dialogVoll || NumGetObjects == Num_GetObjects.dialogVoll_allowAnzeigen)
            {
                base.getObjects(LastRes, "Results", "Result", LastTemperatures, "Results_Temperature", "Result");
            }
            else if (NumGetObjects == Num_GetObjects.getResult)
            {
                base.getObjects(LastTemperatures, LastRes);
            }
            else base.getObjects(LastTemperatures, LastRes);
        }

        public unsafe void BeforeEndWUFIplusCalc(bool isRelevantCalc, int index_dll)
        {
            // Both lists are emptied even for a non-relevant calculation, so the compatibility
            // check afterwards returns false.
            LastTemperatures.List.Clear();
            LastRes.List.Clear();
            if (isRelevantCalc)
            {
                int length;
                IntPtr ptr;
                for (var i = 0; i < 3; i++)
                {
                    length = 0;
                    ptr = (IntPtr)SC_WUFIplus.getTable_FineDivision3DObject_dll(SC_WUFIplus.idVar, index_dll, i, out length);
                    // Only the returned count is stored, one per axis, so LastRes ends up with
                    // exactly three entries.
                    LastRes.Add((double)length);
                }

                // The dll reports the number of temperature values in length, and that number sets
                // the size of the copy.
                ptr = (IntPtr)SC_WUFIplus.getResults3DObject_dll(SC_WUFIplus.idVar, 0, index_dll, -1, 0, out length);
                {
                    var dawra = new double[length];
                    Marshal.Copy(ptr, dawra, 0, length);
                    for (int i = 0; i < length; i++)
                        LastTemperatures.Add(dawra[i]);
                }
            }
        }

        public unsafe bool LastCalculationComatibleWithActualData(int index_dll)
        {
            bool res = true;
            // Fewer than three stored counts means there is no usable earlier grid to compare.
            if (LastRes.CountVal() > 2)
            {
                int length;
                IntPtr ptr;
                for (var i = 0; i < 3; i++)
                {
                    length = 0;
                    ptr = (IntPtr)SC_WUFIplus.getTable_FineDivision3DObject_dll(SC_WUFIplus.idVar, index_dll, i, out length);
                    // All three counts must match; stored 10,8,6 against current 10,8,7 gives
                    // false.
                    res = res && (int)(LastRes.dVal(i)) == length;
                }
            }
            else res = false;
            return res;
        }

        public void sendInitialConditionsTo_dll(int index_dll)
        {
            if (LastRes.CountVal() > 2)
            {
                int j = 0;
                int numOfItems = LastTemperatures.CountVal();
                // Index 0 and the last index on each axis are skipped, so only interior cells are
                // set: with counts 5,4,3 that is 3×2×1 = 6 cells, taken in list order with k
                // changing fastest.
                for (int i1 = (int)(LastRes.dVal(0)) - 1, i2 = (int)(LastRes.dVal(1)) - 1, i3 = (int)(LastRes.dVal(2)) - 1, i = 1; i < i1; i++)
                    for (int j1 = 1; j1 < i2; j1++)
                        for (int k = 1; k < i3; k++)
                        {
                            // If fewer temperatures are stored than there are interior cells, the
                            // remaining cells are left unset.
                            if (j < numOfItems)
                                SC_WUFIplus.set3DObjectInitialTemperature_dll(SC_WUFIplus.idVar, index_dll, i, j1, k, LastTemperatures.dVal(j));
                            j++;
                        }
            }
        }
    }
}
