/*
 * Holds single-value wrappers derived from C_BaseData_N for bool, Color and DateTime values. Each
 * constructor registers its named data through SC_D.Check_evInsert_NamedData and keeps the
 * returned index. Each class overrides the C_BaseData_N hooks for streaming, copying, comparing
 * and editing its Val, and some also override database reading and writing. DateTime_NV adds range
 * checking: every assignment through Val revalidates against the registered limits and stores the
 * result in OK.
 */
using System;
using System.Drawing;
using JALLELIO;

namespace BranoRia
{
    // Value-Class for bool data
    public class Bool_N : C_BaseData_N
    {
        public bool Val = false;

        // Constructor
        public Bool_N(bool value)
        {
            Val = value;
            Index_NamedData = SC_D.Check_evInsert_NamedData("", "", 0, 0, 0, false, 0, null);
        }

        public Bool_N(string name, bool value)
        {
            Val = value;
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "", 0, 0, 0, false, 0, null);
        }

        public Bool_N(string name, bool value, int NrData_DB)
        {
            Val = value;
            // Only this overload passes a database data number, together with an undefined unit.
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, UNITid.not_defined, "", 0, 0, false, 0, null, NrData_DB);
        }

        public override string ToString()
        {
            string s = "No";
            // XML saving writes the words true or false; otherwise the translated Yes or No is
            // returned.
            if (SC_LS.coSavingXML)
            {
                s = "false";
                if (Val)
                    s = "true";
                return s;
            }
            else
            {
                if (Val)
                    s = "Yes";
                return SC_D.tr(s);
            }
        }

        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref Val);
        }

        public override bool Identical(object o)
        {
            // o must be a Bool_N, because the cast throws for other types.
            return (Val == ((Bool_N)o).Val);
        }

        public override void Assign(object o)
        {
            Val = ((Bool_N)o).Val;
        }

        public override void EditedObject(bool GetSet, ref object o)
        {
            if (GetSet)
                o = Val;
            else
                Val = (bool)o;
        }

        public override void ReadFromDB(string FieldName)
        {
            object v = SC_ADO.getValue(FieldName);
            // A null field reads as false; doubles count as true above 0.5, longs and ints above
            // 0, and any other type reads as false.
            if (v == null)
                Val = false;
            else
            {
                if (v is double)
                    Val = ((double)v > 0.5);
                else if (v is long)
                    Val = ((long)v > 0);
                else if (v is int)
                    Val = ((int)v > 0);
                else if (v is bool)
                    Val = (bool)v;
                else
                    Val = false;
            }
        }

        public override string StringWriteToDB(bool StringNumValue)
        {
            string s = "";
            // The numeric form writes 1 or 0, and the text form writes an untranslated Yes or No.
            if (StringNumValue)
            {
                if (Val)
                    s = "1";
                else
                    s = "0";
            }
            else
            {
                if (Val)
                    s = "Yes";
                else
                    s = "No";
            }
            return s;
        }

        public override object getValue()
        {
            return Val;
        }

        public int ToInt()
        {
            if (Val)
                return 1;
            else
                return 0;
        }

        public override bool isOK()
        {
            return true;
        }
    }

    // Data class for System.Drawing.Color
    public class Color_N : C_BaseData_N
    {
        public Color Val;

        public Color_N(object value)
        {
            Val = (Color)value;
            Index_NamedData = SC_D.Check_evInsert_NamedData("", "", 0, 0, 0, false, 0, null);
        }

        public Color_N(object value, string name)
        {
            Val = (Color)value;
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "", 0, 0, 0, false, 0, null);
        }

        public override string ToString()
        {
            return Val.ToString();
        }

        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref Val);
        }

        public override bool Identical(object o)
        {
            // Colors compare by ARGB value, so a named color equals an unnamed one with the same
            // components.
            return (Val.ToArgb() == ((Color_N)o).Val.ToArgb());
        }

        public override void Assign(object o)
        {
            Val = ((Color_N)o).Val;
        }

        public override void EditedObject(bool GetSet, ref object o)
        {
            if (GetSet)
                o = Val;
            else
                Val = (Color)o;
        }

        public override void ReadFromDB(string FieldName)
        {
            ReadFromDB_(FieldName, ref Val);
        }

        public override string StringWriteToDB(bool StringNumValue)
        {
            return StringWriteToDB_(Val);
        }

        /// <summary>
        /// Unpacks a value whose low byte is red, the next byte green and the third blue into an
        /// opaque color, ignoring the top byte; for example, 255 gives red 255, green 0 and blue 0.
        /// </summary>
        public static Color FromDelphi(int rgb)
        {
            Color c = Color.White;
            int i1 = rgb;
            int i2 = rgb;
            int i3 = rgb;
            // Each shift pair isolates one byte: the left shift drops the higher bytes and the
            // unsigned right shift drops the lower ones.
            i1 = i1 << 24;
            i1 = (int)((uint)i1 >> 24);
            i2 = i2 << 16;
            i2 = (int)((uint)i2 >> 24);
            i3 = i3 << 8;
            i3 = (int)((uint)i3 >> 24);
            if (i1 >= 0 && i1 <= 255 && i2 >= 0 && i2 <= 255 && i3 >= 0 && i3 <= 255)
            {
                c = Color.FromArgb(255, i1, i2, i3);
            }
            return c;
        }

        public static void ReadFromDB_(string FieldName, ref Color Val_)
        {
            // SC_ADO.ColorStructureDelphi chooses between this packed layout and a plain ARGB
            // integer.
            if (SC_ADO.ColorStructureDelphi)
            {
                int rgb = (int)SC_ADO.getValue(FieldName);
                Val_ = FromDelphi(rgb);
            }
            else
            {
                Val_ = Color.FromArgb((int)SC_ADO.getValue(FieldName));
            }
        }

        public static void ReadFromDB_(System.Data.IDataRecord aReader, string FieldName, ref Color Val_)
        {
            int rgb = (int)aReader[FieldName];
            Val_ = SC_ADO.ColorStructureDelphi ? FromDelphi(rgb) : Color.FromArgb(rgb);
        }

        public static string StringWriteToDB_(Color Val_)
        {
            // Packs red into the low byte, green next and blue above it, the inverse of
            // FromDelphi, dropping alpha; for example, red 255 with green and blue 0 gives "255".
            // The other layout writes the full ARGB integer.
            if (SC_ADO.ColorStructureDelphi)
            {
                int i = 0;
                int i1 = Val_.R;
                int i2 = Val_.G;
                int i3 = Val_.B;
                i2 = i2 << 8;
                i3 = i3 << 16;
                i = i | i1 | i2 | i3;
                return i.ToString();
            }
            else
            {
                return Val_.ToArgb().ToString();
            }
        }

        public override bool isOK()
        {
            return true;
        }
    }

    // Class for DateTime data
    public class DateTime_N : C_BaseData_N
    {
        public DateTime Val;

        // Constructor
        public DateTime_N(DateTime value)
        {
            Val = value;
            Index_NamedData = SC_D.Check_evInsert_NamedData("", "", 0, 0, 0, false, 0, null);
        }

        public DateTime_N(DateTime value, string name)
        {
            Val = value;
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "", 0, 0, 0, false, 0, null);
        }

        public override string ToString()
        {
            // XML uses a sortable date and time, while display shows only the date as
            // day.month.year.
            if (SC_LS.coSavingXML)
                return Val.ToString("yyyy-MM-dd HH:mm:ss");
            else
                return Val.ToString("d.M.yyyy");
        }

        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref Val);
        }

        public override bool Identical(object o)
        {
            return (Val == ((DateTime_N)o).Val);
        }

        public override void Assign(object o)
        {
            Val = ((DateTime_N)o).Val;
        }

        public override void EditedObject(bool GetSet, ref object o)
        {
            if (GetSet)
                o = Val;
            else
                Val = (DateTime)o;
        }
    }

    public class DateTime_NV : C_BaseData_N
    {
        /// <summary>
        /// Backing field; writing it directly, as LoadSave and Assign do, bypasses validation.
        /// </summary>
        private DateTime V_V;

        public DateTime Val
        {
            get
            {
                return V_V;
            }
            set
            {
                V_V = value;
                validate();
            }
        }
        public bool OK = false;
        public DateTime_NV(DateTime value, string name, DateTime MinVal, DateTime MaxVal)
        {
            // The limits are stored as the DateTime binary form converted to double.
            double d1 = MinVal.ToBinary();
            double d2 = MaxVal.ToBinary();
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "", d1, d2, 0, true, 0, null);
            // Val is set after registration because its setter validates against the named data
            // that was just registered.
            Val = value;
        }

        public override string ToString()
        {
            if (SC_LS.coSavingXML)
                return Val.ToString("yyyy-MM-dd HH:mm:ss");
            else
                return Val.ToString("d.M.yyyy");
        }

        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref V_V);
            // OK is streamed as saved rather than recomputed.
            SC_LS.LoadSave_Object(ref OK);
        }

        public override bool Identical(object o)
        {
            return (V_V == ((DateTime_NV)o).Val);
        }

        public override void Assign(object o)
        {
            V_V = ((DateTime_NV)o).Val;
            // The validity flag is copied along without revalidating.
            OK = ((DateTime_NV)o).OK;
        }

        public override void EditedObject(bool GetSet, ref object o)
        {
            if (GetSet)
                o = Val;
            else
            {
                Val = (DateTime)o;
            }
        }

        public void validate()
        {
            NamedData nd = getNamedData();
            // SC_D.Validate_Object decides OK from the value and the registered named data.
            OK = SC_D.Validate_Object(V_V, nd);
        }

        public override bool isOK()
        {
            return OK;
        }
    }
}
