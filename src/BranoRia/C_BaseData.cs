using System;
using Microsoft.Win32;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using JALLELIO;

namespace BranoRia
{
    #region Класс C_BaseData - базовый класс для значений из NamedData(D & V)
    /// <summary>
    /// Base for typed values held in NamedData. Its methods do nothing or return neutral results,
    /// so a subclass that does not override a method gets that neutral behaviour: Identical returns
    /// true, getValue returns null, StringWriteToDB returns an empty string.
    /// </summary>
    public class C_BaseData
    {
        // В этом классе полный ноль, перекрыт в потомках

        public int HintNr = -1;
        public virtual void LoadSave()
        {
        }
        /// <summary>
        /// Every override casts o to its own type, so o must be the same subclass; any other type
        /// throws InvalidCastException.
        /// </summary>
        public virtual bool Identical(Object o)
        {
            return true;
        }
        public virtual void Assign(Object o)
        {
        }
        public virtual Object getValue()
        {
            return null;
        }
        public virtual void EditedObject(bool GetSet, ref Object o)
        {
        }
        public virtual void ReadFromDB(OleDbDataReader aReader, string FieldName, int iOrdinal)
        {
        }
        public virtual string StringWriteToDB(bool StringNumValue)
        {
            return "";
        }
    }
    #endregion

    #region Классы V - для значений из NamedData
    public class bool_b : C_BaseData
    {
        public bool Val;
        public bool_b(bool value)
            : base()
        {
            Val = value;
        }
        public override string ToString()
        //+ Добавлено в XML- я свойствах документа Yes / No всегда на английском языке
        //+ Определяем признак файла переменной coSavingXML
        {
            // The text depends on the output: XML gets "true"/"false", otherwise "Yes"/"No". Both
            // pass through SC_D.tr.
            string s = "No";

            if (SC_LS.coSavingXML)
            {
                s = "false";
                if (Val) s = "true";
            }
            else
            {
                if (Val) s = "Yes";
            }
            return SC_D.tr(s);
        }
        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref Val);
        }
        public override bool Identical(Object o)
        {
            return Val == (((bool_b) o).Val);
        }
        public override void Assign(Object o)
        {
            Val = ((bool_b) o).Val;
        }

        /// <summary>
        /// GetSet true copies Val out into o; false stores o back into Val, and o must then be a
        /// boxed value of the field's type.
        /// </summary>
        public override void EditedObject(bool GetSet, ref Object o)
        {
            if (GetSet) o = Val;
            else Val = (bool) o;
        }
        public override void ReadFromDB(OleDbDataReader aReader, string FieldName, int iOrdinal)
        {
            // The column may hold the yes/no value as a number; any value above 0.5 reads as true,
            // so 1.0 is true and 0.0 is false.
            if (aReader[FieldName].GetType() == System.Type.GetType("System.Double"))
                Val = (double)(aReader[FieldName]) > 0.5;
            else
                Val = (bool)(aReader[FieldName]);
        }
        public override string StringWriteToDB(bool StringNumValue)
        {
            string s = "";
            // StringNumValue chooses the form: "1"/"0" for numeric columns, "Yes"/"No" otherwise.
            if (StringNumValue)
                if (Val) s = "1"; else s = "0";
            else
                if (Val) s = "Yes"; else s = "No";
            return s;
        }

        public int ToInt()
        {
            if (Val) return 1; else return 0;
        }
    }

    public class color_b : C_BaseData
    {
        public Color Val;
        public color_b(Color value)
            : base()
        {
            Val = value;
        }
        public override string ToString()
        {
            return Val.ToString();
        }
        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref Val);
        }
        public override bool Identical(Object o)
        {
            // Colours are compared by their ARGB value, so a named colour and an unnamed colour
            // with the same channels count as identical.
            return Val.ToArgb() == (((color_b) o).Val.ToArgb());
        }
        public override void Assign(Object o)
        {
            Val = ((color_b) o).Val;
        }

        public override void EditedObject(bool GetSet, ref Object o)
        {
            if (GetSet) o = Val;
            else Val = (Color) o;
        }
        public override void ReadFromDB(OleDbDataReader aReader, string FieldName, int iOrdinal)
        {
            Color_N.ReadFromDB_(aReader, FieldName, ref Val);
        }
        public override string StringWriteToDB(bool StringNumValue)
        {
            return Color_N.StringWriteToDB_(Val);
        }
    }

    public class datetime_b : C_BaseData
    {
        public DateTime Val;
        public datetime_b(DateTime value)
            : base()
        {
            Val = value;
        }
        public override string ToString()
        //+ Если сохраняем в файле XML, то делаем формат чисел в приемлемый для XML
        //+ Определяем признак файла переменной coSavingXML
        {
            if (SC_LS.coSavingXML)
                return Val.ToString("yyyy-MM-dd HH:mm:ss");
            else
                return Val.ToString(SC_D.sFormatDateTime);
        }
        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref Val);
        }
        public override bool Identical(Object o)
        {
            return Val == (((datetime_b) o).Val);
        }

        public override void Assign(Object o)
        {
            Val = ((datetime_b) o).Val;
        }

        public override void EditedObject(bool GetSet, ref Object o)
        {
            if (GetSet) o = Val;
            else Val = (DateTime) o;
        }

    }

    public class double_b : C_BaseData
    {
        public double Val;
        public double_b(double value)
            : base()
        {
            Val = value;
        }
        public override string ToString()
        {
            //+ Если сохраняем в файле XML, то делаем формат чисел в приемлемом для XML
            //+ Определяем признак файла переменной coSavingXML
            if (SC_LS.coSavingXML)
                return Val.ToString().Replace(',', '.');
            else
                return Val.ToString(SC_D.sFormat);
        }
        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref Val);
        }
        public override bool Identical(Object o)
        {
            // Doubles count as identical when they differ by less than 1e-13, so round-off from
            // saving and loading does not mark a value as changed. Example: 0.1 and
            // 0.1000000000000001 are identical.
            return Math.Abs(Val - (((double_b) o).Val)) < 1e-13;
        }

        public override void Assign(Object o)
        {
            // Accepts either another double_b or a plain boxed double; any other type is ignored
            // and Val is left as it was.
            if (o is double_b) Val = ((double_b) o).Val;
            else if (o is double) Val = (double) o;
        }

        public override void EditedObject(bool GetSet, ref Object o)
        {
            if (GetSet) o = Val;
            else Val = (double) o;
        }
        public override void ReadFromDB(OleDbDataReader aReader, string FieldName, int iOrdinal)
        {
            // The field must hold a double; a null or other type fails the cast.
            Val = (double)(aReader[FieldName]);
        }
        public override string StringWriteToDB(bool StringNumValue)
        {
            return SC_D.Number_String_Dot(Val);
        }
        public override Object getValue()
        {
            return Val;
        }
    }

    public class image_b : C_BaseData
    {
        public Image image;
        public string sType;
        public byte[] barrImg = null;
        public image_b(Image value, string sType)
            : base()
        {
            image = value;
            this.sType = sType;
        }
        public override void LoadSave()
        {
            SC_LS.LoadSave_Image(ref image, ref sType, ref barrImg);
        }
        public override void ReadFromDB(OleDbDataReader aReader, string FieldName, int iOrdinal)
        {
            // The field must hold the image bytes; they are kept in barrImg so LoadSave can write
            // them back unchanged.
            barrImg = (byte[])aReader[FieldName];
            MemoryStream ms = new MemoryStream(barrImg);
            // The image reads from the memory stream for its whole lifetime, so it stays open.
            image = Image.FromStream(ms);
        }
    }

    public class Image_NT : C_BaseData_N
    {
        public Image image = null;
        public string sType;
        public byte[] barrImg = null;
        public Image_NT(Image value, string sType)
            : base()
        {
            image = value;
            // The constructor registers a NamedData entry and keeps its index in Index_NamedData.
            Index_NamedData = SC_D.Check_evInsert_NamedData("", "", 0, 0, 0, false, 0, null);
            this.sType = sType;
        }

        public void getDimensions(out double Width, out double Height, out bool coCm)
        {
            coCm = false;
            if (image == null)
            {
                Width = 0;
                Height = 0;
            }
            else
            {
                // Width and Height start as the raster size in pixels; only EMF images override
                // them below, so other formats always leave coCm false.
                Width = image.Width;
                Height = image.Height;
                if (sType.ToUpper() == "EMF")
                {
                    Width = image.PhysicalDimension.Width / 1000;
                    Height = image.PhysicalDimension.Height / 1000;
                    coCm = true;
                }
            }
        }
        public override void LoadSave()
        {
            SC_LS.LoadSave_Image(ref image, ref sType, ref barrImg);
        }
        public void ReadFromDB(OleDbDataReader aReader, string FieldName, int iOrdinal)
        {
            barrImg = (byte[])aReader[FieldName];
            MemoryStream ms = new MemoryStream(barrImg);
            image = Image.FromStream(ms);
        }
    }

    public class int_b : C_BaseData
    {
        public int Val;
        public int_b(int value)
            : base()
        {
            Val = value;
        }
        public override string ToString()
        {
            return Val.ToString();
        }
        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref Val);
        }
        public override bool Identical(Object o)
        {
            return Val == (((int_b) o).Val);
        }

        public override void Assign(Object o)
        {
            // Accepts int_b or a boxed int; any other type leaves Val unchanged.
            if (o is int_b) Val = ((int_b) o).Val;
            else if (o is int) Val = (int) o;
        }

        public override void EditedObject(bool GetSet, ref Object o)
        {
            if (GetSet) o = Val;
            else Val = (int) o;
        }
        public override void ReadFromDB(OleDbDataReader aReader, string FieldName, int iOrdinal)
        {
            // The field must hold a 32-bit integer; other numeric types fail the unbox.
            Val = (int)(aReader[FieldName]);
        }
        public override string StringWriteToDB(bool StringNumValue)
        {
            return Val.ToString();
        }
    }

    public class string_b : C_BaseData
    {
        public string s;
        public string_b(string value)
            : base()
        {
            s = value;
        }
        public override string ToString()
        {
            return s;
        }
        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref s);
        }
        public override bool Identical(Object o)
        {
            return s == ((string_b) o).s;
        }

        public override void Assign(Object o)
        {
            // Only a string_b is copied; any other object leaves s unchanged.
            if (o is string_b) s = ((string_b) o).s;
        }

        public override void EditedObject(bool GetSet, ref Object o)
        {
            if (GetSet) o = s;
            else s = (string) o;
        }
        public override void ReadFromDB(OleDbDataReader aReader, string FieldName, int iOrdinal)
        {
            // Reads by ordinal and converts with ToString, so any column type is accepted as text.
            s = aReader.GetValue(iOrdinal).ToString();
        }
        public override string StringWriteToDB(bool StringNumValue)
        {
            // Text is quoted for SQL: null is written as an empty string, and each single quote is
            // doubled. Example: O'Neil becomes 'O''Neil'.
            return "'" + (s ?? "").Replace("'", "''") + "'";
        }
    }
    #endregion

    #region Unit Aspects
#if BRANORIA_UNITS_COPY // the global UNITid, TUnitSystem and TUnitShape of Units.cs are built
    /// <summary>
    /// The numeric values start at 1, so 0 is not a valid unit system.
    /// </summary>
    public enum TUnitSystem
    {
        usSI = 1,
        usIP = 2
    }
    public enum TUnitShape
    {
        shRes = 0,// unit as ratio value - kg_kg, m3_m3, J_kgK, W_mK
        shCoef = 1// unit as coefficient value - 1_h, h_h, m_perm, dash_dash -- кратность воздухообмена,..
        // x_y where x & y - are ratio units and (x != y) in unit s_m esp s_ft x,y - are Time & Length
    }

    /// <summary>
    /// The names pair a metric unit with its imperial counterpart, separated by a double
    /// underscore. CountUnits stays last, so it equals the number of kinds before it.
    /// </summary>
    public enum UNITid
    {
        not_defined,
        kg_m3__lb_ft3,
        m3_m3__ft3_ft3,
        J_kgK__Btu_lbF,
        W_mK__Btu_hftF,

        dash__dash,
        m__in,
        kg_m2s05__lb_in2s05,
        percent_Mpercent__percent_Mpercent,
        dash__perm_inch,

        m2K_W__hft2F_Btu,
        W_mK2__Btu_hftF2,
        m2_s__ft2_s,
        W_m2K__Btu_hft2F,
        C__F,

        kg_m2__lb_ft2,
        cm__in,
        K__F__Interval,
        m__ft,
        hPa__psi,

        mm__in,
        W_m2__Btu_hft2,
        percent__percent,
        Ltr_m2h__in_h,
        Mpercent__Mpercent,

        kg_sm2__lb_hft2,
        m3__ft3,
        g_m3__lb_ft3,
        kg_s__lb_s,
        _1_h__1_h,

        h__h,
        m__perm,
        s_m__s_ft,
        Wh__Btu,
        ng_smPa__permin,

        ng_sm2Pa__perm,
        kWh__kBtu,
        m2__in2,
        m2__ft2,
        kg__lb,

        kWh_m2a__kBtu_ft2a,
        mm_a__in_a,
        kg_sm2Pa__lb_hft2psi,
        Angle__Angle,
        kg_kg__lb_lb,
        MJ_m2__Btu_ft2,

        J_kg__Btu_lb,
        mg_m3__mg_m3,
        ppmV__ppmV,
        ppmm__ppmm,
        m3_s__ft3_s,
        m3_h__cfm,

        Ltr_s__Ltr_s,
        W__Btu_h,
        kW__kBtu_h,
        kg_h__lb_h,
        g_h__g_h,

        Emission_g_s,
        Emission_mg_h,
        Emission_mg_s,
        met,
        clo,

        m_s__ft_s,
        g_hm2__lb_hft2,
        kWh__BTU,
        dm3_s_m2_Pan_IP,
        kJ_m2K__Btu_ft2K,
        kW__Btu_h,

        Wh_m2__Btu_ft2,
        mm_h__in_h,
        kg_hm2__lb_hft2,
        Pa__psi,
        cm2__in2,

        MJ_m3K__Btu_ft3F,
        kWh_m2a__Btu_ft2a,
        m_d__ft_d,
        Wh_m2K__Btu_ft2F,
        Wh_m3__Btu_ft3,

        J__Btu,
        kJ__Btu,
        Ltr__Ltr,
        W_K__Btu_h_F,

        g_kg__lbw_lbda,
        g_m2h__g_m2h,
        g_g_kg_m2__g_g_kg_m2,
        kWh_kWh__Btu_Btu,
        g_kWh__g_kBtu,

        Wh_m3__W_cfm,
        m3_h__ft3_h,
        L_P_d__g_P_d,
        kh_a__khr_yr,
        kWh_m2Month__kBtu_ft2Month,

        dm3_s_m_Pan_IP,
        kWh__kWh,
        Liter__gal,
        kWh_a__kBtu_a,
        kWh_m2__kBtu_ft2,

        g_kg__kgw_kga,
        kJ_kgK__kBtu_lbF,
        d_a__d_a,
        month__month,
        hour__hour,

        kg_a__lb_a,
        Wh_m3K__Btu_ft3F,
        kKh_d__kFh_yr,
        lux__lux,
        m2_person__ft2_person,

        hrs_d__hrs_d,
        hrs_a__hrs_yr,
        kWh_d__kBtu_d,
        kWh_a__kWh_a,
        W_m2__W_m2,

        W__W,
        kWh_d__kWh_d,
        _1_m__1_ft,
        W_m2K2__Btu_hft2F2,
        a__yr,

        Kh_d__Fh_yr,
        Wh_m2d__Btu_ft2d,
        s__s,
        Liter_h__gal_h,
        m3_m2h__cfm_ft2,

        CountUnits
    }
#endif
    #endregion
}
