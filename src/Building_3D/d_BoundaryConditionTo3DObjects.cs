/*
 * Holds one boundary condition applied to 3D objects: surface resistances, orientation, short and
 * long wave properties, a display color and an optional link to a component. getObjects builds the
 * field list that the base class works on, and the list depends on the mode: save or equality
 * check, the exact calculation values (exactWF), or a default list. The check methods and
 * sendDataToDLL all go through the exactWF list. The check methods fill the shared objects_ list,
 * use it, then clear it again.
 */
using System;
using System.Linq;
using System.Drawing;

using BranoRia;

namespace Building_3D
{
    public class d_BoundaryConditionTo3DObjects : C_Basic
    {
        public int index_dll_ = 0;
        public String_N Name = new String_N("", "Name", 60);
        public Int_N IdentNr = new Int_N(-1);
        public Int_N IdentNrObject = new Int_N(-1);
        public String_NV RsH = new String_NV("Rs horizontal", UNITid.resistance, "", 7, 0, 999.9);
        public String_NV RsVdown = new String_NV("Rs vertical up", UNITid.resistance, "", 7, 0, 999.9, 1, 0);
        public String_NV RsVup = new String_NV("Rs vertical down", UNITid.resistance, "", 7, 0, 999.9, 1, 0);

        public String_NV Inclination = new String_NV("Inclination", UNITid.angle, 90, 6, 0, 180);
        public String_NV AzimuthN = new String_NV("Azimuth", UNITid.angle, 180, 6, 0, 359.999);
        public String_NV Absorption = new String_NV("Short wave absorption", UNITid.percent, 0, 6, 0, 1);
        public String_NV Emission = new String_NV("Long wave emission", UNITid.percent, 0, 6, 0, 1);

        public Color_N color = new Color_N(Color.White, "Color");
        public Bool_N KeepComponentSettings = new Bool_N("Use component settings", true);
        public Int_N kind = new Int_N(-1);
        public bool ComponentExists = false;
        public bool checkData = true;
        public d_Component dc = null;
        public int CountUsed = 0;

        public d_BoundaryConditionTo3DObjects() : base()
        {
            SC_ProgData.setHintNrs(this);
        }
        public void setVals(double Rs, double RsDown, double RsUp, Color col)
        {
            RsH.setValue_SI(Rs);
            RsVdown.setValue_SI(RsDown);
            RsVup.setValue_SI(RsUp);
            color.Val = col;
        }
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.save || NumGetObjects == Num_GetObjects.eq_check)
            {
                // Kind, identifiers and the three resistances are always listed for save and
                // equality check; the color is appended last.
                base.getObjects(new object[] {
                    kind, "Type",
                    IdentNr, "IdentNr",
                    IdentNrObject, "IdentNr_Object",
                    RsH, "ThermalResistance_Horizontal",
                    RsVdown, "ThermalResistance_Down",
                    RsVup, "ThermalResistance_Up"

                });
                // Orientation, absorption, emission and the component-settings flag are included
                // only when kind is 6 or SC_LS.coLoad is set.
                if (kind.Val == 6 || SC_LS.coLoad)
                {
                    base.getObjects(new object[] {
                        Inclination, "Inclination",
                        AzimuthN, "Azimuth",
                        Absorption, "Absorption",
                        Emission, "Emission",
                        KeepComponentSettings, "UseComponentSettings"
                    });
                }

                base.getObjects(new object[] {
                            color, "Color" });


            }
            else if (NumGetObjects == Num_GetObjects.exactWF)
            {
                if (CoUserData())
                {
                    // Both exactWF branches supply seven entries in the same order (down, up,
                    // horizontal, absorption, emission, inclination, azimuth), so the positions
                    // line up whichever source is used.
                    base.getObjects(new object[] {
                        RsVdown, RsVup, RsH, Absorption, Emission, Inclination, AzimuthN});
                }
                else if (ComponentExists && dc != null)
                {
                    // The component has one external Rs, so it fills all three resistance slots.
                    String_NV s0 = dc.SurfaceExtern.Rs;
                    base.getObjects(new object[] {
                        s0, s0, s0, dc.SurfaceExtern.Absorption, dc.SurfaceExtern.Emission,
                        Inclination, AzimuthN});
                }

            }
            else
            {
                base.getObjects(new object[] {
                        RsH, RsVdown, RsVup, color,
                        IdentNr, IdentNrObject, Name,
                    Inclination, AzimuthN, Absorption, Emission,
                KeepComponentSettings, kind});
            }
        }
        public override string ToString()
        {
            return NameBC();
        }
        public string NameBC()
        {
            string s = Name.s;
            // Appends a translated note when no component is available, so lists and error texts
            // show it.
            if (!ComponentExists) s = s + " (" + SC_D.tr("no components") + ")";
            return s;
        }
        
        public bool CoUserData()
        {
            // User-entered values apply when there is no linked object or component settings are
            // switched off; for example, IdentNrObject = -1 gives true whatever
            // KeepComponentSettings holds.
            return IdentNrObject.Val < 0 || !KeepComponentSettings.Val;
        }
        /// <summary>
        /// Runs only while checkData is true and resets it afterwards, so repeated calls report at
        /// most once until the flag is set again.
        /// </summary>
        public void CheckData_WUFIplus(object pParent, string textbefore)
        {
            if (checkData)
            {

                objects_.Clear();
                getObjects(Num_GetObjects.exactWF);

                // An empty list means neither exactWF branch applied, i.e. component settings are
                // wanted but no component is attached.
                if (objects_.Count == 0)
                {
                    SC_ProgData.addErrorText(pParent.ToString() + ", " + NameBC() + ", " + SC_D.tr("component used for boundary condition does not exist"), pParent, 0);
                }
                else
                {
                    SC_ProgData.CheckObject_Calc(objects_.ToArray(), pParent, textbefore, 0);
                }

                checkData = false;
                objects_.Clear();
            }
        }
        public bool CheckData_WUFIplusLok_WhenEdit(bool coOnlyThermal, out string ertext)
        {
            objects_.Clear();
            getObjects(Num_GetObjects.exactWF);
            // Validation result and error text come from SC_D.isOK over the exactWF values,
            // labelled with the name.
            bool b = SC_D.isOK(Name.s, out ertext, objects_.ToArray());

            objects_.Clear();
            return b;
        }

        public void sendDataToDLL(int index_o)
        {
            // Sends the exactWF values as doubles together with IdentNr under the given index.
            SC_WUFIplus.setBoundaryConditionData_dll(SC_WUFIplus.idVar, index_o, IdentNr.Val,
                base.getDoubleArray(Num_GetObjects.exactWF));
        }
    }
}
