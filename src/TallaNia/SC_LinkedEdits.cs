/*
 * Writes values into linked edit controls, given as triples of control, data object and substitute
 * value. When coSubstitue is set, Create_oTobeSet first builds a fresh data object of the same
 * kind that holds the substitute value and keeps the original's HintNr (and Index_NamedData for
 * Int_NV and String_NV). setData then passes the object to the control's own setData and locks the
 * control, or unlocks it when nothing was substituted.
 */
using System;
using System.Windows.Forms;
using BranoRia;

namespace TallaNia
{
    /// <summary>
    /// Sets data on linked edit controls, optionally substituted by given values (then disabled).
    /// </summary>
    public static class SC_LinkedEdits
    {
        /// <summary>
        /// The length of oo must be a multiple of three, otherwise oo[i + 1] or oo[i + 2] is out of
        /// range and throws.
        /// </summary>
        public static void setDataOptional(bool coSubstitue, params object[] oo)
        {
            int a = oo.Length;
            int i = 0;
            object LinkedEdit = null, oTobeSet = null, oValue = null;
            while (i < a)
            {
                LinkedEdit = oo[i];
                oTobeSet = oo[i + 1];
                oValue = oo[i + 2];
                // Without substitution oValue is ignored and the original data object goes to the
                // control.
                if (coSubstitue) oTobeSet = Create_oTobeSet(oTobeSet, oValue);
                setData(coSubstitue, LinkedEdit, oTobeSet);
                i = i + 3;
            }
        }
        /// <summary>
        /// For a data object of any type other than the four handled here the result stays null,
        /// and that null is what the control receives.
        /// </summary>
        static private object Create_oTobeSet(object oTobeSet, object oValue)
        {
            object oRes = null;
            if (oTobeSet is Bool_N)
            {
                Bool_N t = (Bool_N)oTobeSet;
                // (bool)oValue requires a boxed bool; any other value throws InvalidCastException.
                Bool_N n = new Bool_N(t.Name_(), (bool)oValue);
                n.HintNr = t.HintNr;
                oRes = n;
            }
            else if (oTobeSet is DateTime_N)
            {
                DateTime_N t = (DateTime_N)oTobeSet;
                DateTime_N n = new DateTime_N((DateTime)oValue);
                n.HintNr = t.HintNr;
                oRes = n;
            }
            else if (oTobeSet is Int_NV)
            {
                Int_NV t = (Int_NV)oTobeSet;
                // The name is left empty; the named-data link is carried over through
                // Index_NamedData below.
                Int_NV n = new Int_NV("", (int)oValue);
                n.HintNr = t.HintNr;
                n.Index_NamedData = t.Index_NamedData;
                oRes = n;
            }
            else if (oTobeSet is String_NV)
            {
                String_NV t = (String_NV)oTobeSet;
                String_NV n = null;
                // A string value is kept as text, a double is stored with the default unit; other
                // value types produce no new object.
                if (oValue is string) n = new String_NV("", "", (string)oValue);
                else if (oValue is double) n = new String_NV("", default(UNITid), (double)oValue);

                // Falls back to the unchanged original when oValue was neither string nor double.
                if (n == null) oRes = t;
                else
                {
                    n.HintNr = t.HintNr;
                    n.Index_NamedData = t.Index_NamedData;
                    oRes = n;
                }
            }
            return oRes;
        }
        /// <summary>
        /// Controls of other types are skipped silently, with their value and enabled state left as
        /// they were.
        /// </summary>
        static private void setData(bool coSubstitue, object oLinkedEdit, object oTobeSet)
        {
            if (oLinkedEdit is LinkedCheckBox)
            {
                LinkedCheckBox l = (LinkedCheckBox)oLinkedEdit;
                l.setData(oTobeSet);
                // Substituted data is read-only for the user, so the control is disabled;
                // otherwise it is re-enabled.
                if (coSubstitue) l.Enabled = false; else l.Enabled = true;
            }
            else if (oLinkedEdit is LinkedDateTimePicker)
            {
                LinkedDateTimePicker l = (LinkedDateTimePicker)oLinkedEdit;
                l.setData(oTobeSet);
                if (coSubstitue) l.Enabled = false; else l.Enabled = true;
            }
            else if (oLinkedEdit is LinkedComboBox)
            {
                LinkedComboBox l = (LinkedComboBox)oLinkedEdit;
                l.setData(oTobeSet);
                if (coSubstitue) l.Enabled = false; else l.Enabled = true;
            }
            else if (oLinkedEdit is LinkedTextBox)
            {
                LinkedTextBox l = (LinkedTextBox)oLinkedEdit;
                l.setData(oTobeSet);
                if (coSubstitue) l.Enabled = false; else l.Enabled = true;
            }
        }
    }
}
