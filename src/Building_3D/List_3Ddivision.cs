/*
 * Keeps a list of division entries whose distances are checked, summed and mapped onto integer
 * coordinates. checkOK and SumDist fill sumDistance, and ScaleFlat reads that total to give each
 * entry its ixy1–ixy2 span, so one of them must run first.
 */
#region Using directives

using RS_Calculator;
using BranoRia;

#endregion

namespace Building_3D
{
   public class List_3Ddivision : C_BasicArrayList
   {
      public double sumDistance;

      public bool OK = true;

      public bool coComponent = false;

      public List_3Ddivision(bool coComponent)
      {
         this.coComponent = coComponent;
      }

      public override object createObject()
      {
         return new d_3Ddivision(coComponent);
      }

      public bool checkOK(bool co3DObject, string sName, out string ertext)
      {
         sumDistance = 0;
         ertext = "";
         bool cOK = true;
         int rimax = Count;
         int rimin = 0;
         int rilz = 1;
         
         // In 3D mode the first and last entries are skipped, so Count must be at least 3 to leave
         // one inner division.
         if (co3DObject)
         {
            rimin = 1;
            rimax--;
            rilz  = 0;
            if (rimax < 2)
            {
               ertext = SC_D.tr("No division defined");
               if (sName != null) ertext = sName + ", " + ertext;
               cOK = false;
            }
         }
         // The loop stops at the first invalid distance; the reported number is 1-based in both
         // modes (i=1 is reported as 1 when rilz is 0).
         for (int i = rimin; i < rimax & cOK; i++)
         {
            d_3Ddivision d = (d_3Ddivision)this[i];
            if (SC_D.isOK(out ertext, d.distance)) sumDistance += d.distance.Val;
            else
            {
               if (sName == null) ertext = SC_D.tr("division") + " " + (i + rilz).ToString() + ", " + ertext;
               else ertext = sName + ", " + SC_D.tr("division") + " " + (i + rilz).ToString() + ", " + ertext;
               cOK = false;
            }
         }
         OK = cOK;
         return cOK;
      }

      /// <summary>
      /// Unlike checkOK, this sums every entry and silently skips invalid distances.
      /// </summary>
      public double SumDist()
      {
         sumDistance = 0;
         string ertext = "";
         d_3Ddivision d;
         for (int i = 0; i < Count; i++)
         {
            d = (d_3Ddivision)this[i];
            if (SC_D.isOK(out ertext, d.distance)) sumDistance += d.distance.Val;
         }
         return sumDistance;
      }

      public void ScaleFlat(int xyMargin, int dxyBC, int ixy, out int iWH)
      {
         iWH = xyMargin;
         // A near-zero total leaves the spans unset and iWH at xyMargin, which avoids dividing by
         // zero.
         if (sumDistance > 0.000000000001)
         {
            d_3Ddivision d;
            bool coFill = dxyBC > 0;
            int lastI = Count - 1;
            double rSum = 0;
            for (int i = 0; i < Count; i++)
            {
               d = (d_3Ddivision)this[i];
               d.ixy1 = iWH;
               
               // With dxyBC=5, xyMargin=10, ixy=100 and inner distances 1 and 3 (sum 4), the spans
               // are 10–15, 15–40, 40–115 and 115–120.
               if (coFill && (i == 0 || i == lastI)) iWH += dxyBC;
               else
               {
                  rSum += d.distance.Val;
                  // Positions come from the running sum, so rounding errors do not build up.
                  iWH = (int)(rSum * ixy / sumDistance) + dxyBC + xyMargin;
               }

               d.ixy2 = iWH;
            }
         }
      }
   }

   public class List_3DqauaderBasic : C_BasicArrayList
   {
      override public object createObject()
      {
         return new d_3DqauaderBasic();
      }
   }
}
