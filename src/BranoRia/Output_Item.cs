/*
 * Defines output objects built on the named-data base class. C_MainResult is a numbered result
 * with a comment, an SI Value and a display string produced through ConvertToIPifNecessary. C_OK
 * pairs a flag with an error text, C_Output_Item supplies the overridable output number, and
 * Tdouble_2 is a plain pair of doubles.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace BranoRia
{
    public class C_MainResult : C_Output_Item
    {
        public int Nr;
        public string sComment;
        /// <summary>
        /// This flag is static, so setting it makes ToString of every C_MainResult return the name
        /// instead of the value text.
        /// </summary>
        public static bool ToStringName = false;
		public bool OK=false;
		public double	Value=0;
		public string	sValue_="";

		public C_MainResult( int Nr, string name, string unit, string sComment )
		{
			this.Nr = Nr;
			Index_NamedData = SC_D.Check_evInsert_NamedData( name,unit );
			this.sComment = sComment;
		}

		public C_MainResult( int Nr, string name, UNITid id, string sComment )
		{
			this.Nr = Nr;
			Index_NamedData = SC_D.Check_evInsert_NamedData( name, id );
			this.sComment = sComment;
		}
        //==============================
        public static ArrayList CreateListMainResults(params object[] oo)
        {
            C_MainResult mr;
            ArrayList list = new ArrayList();
            int n = oo.Length;
            for (int i = 0; i < n;)
            {
                mr = new C_MainResult((int)oo[i], (string)oo[i + 1], (UNITid)oo[i + 2], (string)oo[i + 3]);
                if ((bool)oo[i + 4]) mr.setErg_SI((double)oo[i + 5], "#0.#");
                list.Add(mr);
                i = i + 6;
            }
            return list;
        }
        public void setErg_SI( double Value, string sFormat )
		{
            this.Value = Value;
            sValue_ = SC_D.ConvertToIPifNecessary(this.Value, SC_D.getNamedData(Index_NamedData)).ToString(sFormat);
            OK = true;
		}

        /// <summary>
        /// Uses default double formatting, so all significant digits are kept, unlike the overload
        /// that takes a format.
        /// </summary>
        public void setErg_SI(double Value)
        {
            this.Value = Value;
            sValue_ = SC_D.ConvertToIPifNecessary(this.Value, SC_D.getNamedData(Index_NamedData)).ToString();
            OK = true;
        }

		/// <summary>
		/// When saving XML, an unset result writes an empty string, and a set result writes its raw
		/// SI Value with a dot as the decimal separator.
		/// </summary>
		public override string ToString()
		{
			if( SC_LS.coSavingXML )
			{
				string a = "";
				if( OK ) a = Value.ToString();
				return a.Replace(',','.');
			}
			else
			{
                if (ToStringName) return getName();
                else return sValue_;
            }
		}
        /// <summary>
        /// Formats Value on demand instead of returning sValue_; only values with a defined unit go
        /// through ConvertToIPifNecessary.
        /// </summary>
        public string ToString_(string sFormat)
        {
            string s = "";
            NamedData nd = SC_D.getNamedData(Index_NamedData);
            if (nd.NumUnit != UNITid.not_defined)
            {
                s = SC_D.ConvertToIPifNecessary(Value, nd).ToString( sFormat);
            }
            else s = Value.ToString( sFormat );
            return s;
        }


        public string getName()
		{
			NamedData e = SC_D.getNamedData(Index_NamedData);
			return SC_D.Name_( e );
		}
		public string getUnit( bool parantesis )
		{
			NamedData e = SC_D.getNamedData(Index_NamedData);
            return SC_D.sUnit(e.NumUnit, parantesis); 
		}
        public UNITid get_Unitid()
        {
            UNITid id = UNITid.not_defined;
            NamedData e = SC_D.getNamedData(Index_NamedData);
            if (e != null) id = e.NumUnit;
			return id;
		}
        public string getUnit()
		{
			return SC_D.Unit_(Index_NamedData);
            
		}

        public override int getNrOutput()
        {
            return Nr;
        }


        /// <summary>
        /// Copies the result data but not Index_NamedData, so the target keeps its own name and
        /// unit.
        /// </summary>
        public override void Assign( object o )
		{
			if( o is C_MainResult )
			{
				C_MainResult e = (C_MainResult)o;
				OK = e.OK;
				Value = e.Value;
				sValue_ = e.sValue_;
				Nr = e.Nr;
				sComment = e.sComment;
			}
		}

		/// <summary>
		/// Persists only OK, Value and sValue_; Nr and sComment come from the constructor.
		/// </summary>
		public override void LoadSave( )
		{
			SC_LS.LoadSave_Object( ref OK     );
			SC_LS.LoadSave_Object( ref Value  );
			SC_LS.LoadSave_Object( ref sValue_);
		}
        //=========================================================
        public void unitsChanged()
        {
            NamedData a = SC_D.getNamedData(Index_NamedData);
            if (a.NumUnit != UNITid.not_defined)
            {
                sValue_ = SC_D.ConvertToIPifNecessary(Value, a).ToString("#0.####");
            }
        }
        //=========================================================
        public void setCommentBasedOnValue( double ValueSI, string sBefore )
        {
            NamedData a = SC_D.getNamedData(Index_NamedData);
            sComment = sBefore + SC_D.ConvertToIPifNecessary( ValueSI,a ).ToString("#0.##");
        }
    }          
    public class C_OK : C_BaseData_N
    {
        public bool OK = false;
        public string sError = "";
        public override void LoadSave()
        {
            SC_LS.LoadSave_Object(ref OK);
            SC_LS.LoadSave_Object(ref sError);
        }
        /// <summary>
        /// Equal only when both the flag and the error text match; the casts throw if o is not a
        /// C_OK.
        /// </summary>
        public override bool Identical(object o)
        {
            return OK == ((C_OK)o).OK && sError == ((C_OK)o).sError;
        }
        public override void Assign(object o)
        {
            OK = ((C_OK)o).OK;
            sError = ((C_OK)o).sError;
        }
        public void setData(bool OK, string sError)
        {
            this.sError = sError;
            this.OK = OK;
        }
        /// <summary>
        /// The text depends on SC_LS.coLoadingReading: "true"/"false" in that mode, otherwise
        /// "Yes"/"No".
        /// </summary>
        public override string ToString()
        {
            if (SC_LS.coLoadingReading)
            {
                if (OK) return "true";
                else return "false";
            }
            else
            {
                if (OK) return "Yes";
                else return "No";
            }
        }
    }

    public class C_Output_Item : C_BaseData_N
    {
        public virtual int getNrOutput()
        {
            return 0;
        }
    }

    public class Tdouble_2
    {
        public double d1;
        public double d2;
        public Tdouble_2()
        {
            d1 = 0;
            d2 = 0;
        }
    }
}
