/*
 * Holds one named calculation result: the SI number in Value, the display text in sValue, a
 * validity flag OK and an error text. Every constructor sets Index_NamedData, which links the
 * result to a shared name/unit entry. The setData_SI overloads format the number through
 * ConvertToIPifNecessary for display, while setData goes the other way and parses text back into
 * Value. LoadSave, ToString and the database methods serialise these same fields, and unitsChanged
 * rebuilds sValue from the stored Value when the display units switch.
 */
using System;
using System.Windows.Forms;

namespace BranoRia
{
	/// <summary>
	/// Zusammenfassung für C_Erg.
	/// </summary>
	public class C_Erg:C_BaseData_N
    {
		public string sValue="----";
		public string sError="";
		public double Value=0;
        public bool OK = false;
		public C_Erg( )
		{
			Index_NamedData = SC_D.Check_evInsert_NamedData( "","" ); 
        }

		public C_Erg(string name,string unit)
		{
			Index_NamedData = SC_D.Check_evInsert_NamedData( name,unit ); 
		}
        public C_Erg(string name, UNITid id)
        {
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, id);
        }
        /// <summary>
        /// On failure sValue becomes the placeholder "----" but Value is still stored, so a later
        /// unitsChanged or database write sees the number passed in.
        /// </summary>
        public void setData_SI(bool OK, double Value, string sError )
		{
			if( OK )
			{
				this.Value = Value;
                sValue = SC_D.ConvertToIPifNecessary( this.Value, Index_NamedData ).ToString("#0.####");
            }
			else
			{
				sValue = "----";
				this.Value = Value;
			}
			this.sError = sError;
            this.OK = OK;
        }

		/// <summary>
		/// Builds the format from CountAfterKomma, so trailing zeros are dropped: 3 gives "#0.###",
		/// and 0 or a negative count gives "#0".
		/// </summary>
		public void setData_SI(bool OK, double Value, string sError, int CountAfterKomma )
		{
			if( OK )
			{
                string s = "#0";
                for (int i = 1; i <= CountAfterKomma; i++)
                {
                    if (i == 1) s += ".";
                    s += "#";
                }
                this.Value = Value;
                sValue = SC_D.ConvertToIPifNecessary(this.Value, Index_NamedData).ToString(s);
            }
			else
			{
				sValue = "----";
				this.Value = Value;
			}
			this.sError = sError;
            this.OK = OK;
        }
        public void setErg_SI(double Value, string sFormat)
        {
            this.Value = Value;
            sValue = SC_D.ConvertToIPifNecessary(Value, Index_NamedData).ToString(sFormat);
            OK = true;
        }
        /// <summary>
        /// Only the failure branch keeps the caller's sValue and sError; on success sError is left
        /// unchanged and sValue is rebuilt by setErg_SI.
        /// </summary>
        public void setData_SI(bool OK, double Value, string sValue, string sError, string sFormat)
        {
            if (OK)
            {
                setErg_SI(Value, sFormat);
            }
            else
            {
                this.sValue = sValue;
                this.sError = sError;
                this.Value = Value;
                this.OK = OK;
            }
        }
        public void setData( string sValue, string sError )
		{
			this.sValue = sValue;
			this.sError = sError;

            OK = SC_D.Validate_Object( sValue, getNamedData(), out Value, true );
            
		}

		public string Name_Value_Unit()
		{
			string a="";
		    NamedData e = getNamedData();
			if( e != null )
			{
				a = SC_D.Name_( e ) + ": " + sValue;
				if( e.NumUnit == UNITid.not_defined )
				{
					if( e.Unit != "" )
						a += "  " + e.Unit;
				}
				else a += "  " + SC_D.sUnit( e.NumUnit, false );
			}
			return a;
		}

        public string Name_Unit_Value()
        {
            return SC_D.Name_Unit( Index_NamedData ) + ": " + sValue;
        }

        public override string ToString()
		{
			if( SC_LS.coSavingXML ) return sValue.Replace(',','.');
			else                    return sValue;
		}


		public override void LoadSave( )
		{
			SC_LS.LoadSave_Object( ref sValue ); 
			SC_LS.LoadSave_Object( ref sError ); 
			SC_LS.LoadSave_Object( ref Value  );
			SC_LS.LoadSave_Object( ref OK );
		}

        /// <summary>
        /// Returns an SQL literal: either the number from Number_String_Dot, or the text in single
        /// quotes with inner quotes doubled, so a'b becomes 'a''b'.
        /// </summary>
        public override string StringWriteToDB( bool StringNumValue )
        {
            string a = "";
            if( StringNumValue ) a = SC_D.Number_String_Dot( Value );
            else                 a = "'" + sValue.Replace("'","''") + "'";
            return a;
        }

        public override void ReadFromDB( string FieldName )
        {
            sValue = JALLELIO.SC_ADO.getValue( FieldName ).ToString();
            OK = double.TryParse( sValue, out Value );
            sError = SC_D.tr( "D-Base Value" ) + ".";
        }

        public void unitsChanged()
        {
            NamedData a = SC_D.getNamedData(Index_NamedData);
            if (a.NumUnit != UNITid.not_defined)
            {
                sValue = SC_D.ConvertToIPifNecessary(Value, a).ToString("#0.####");
            }
        }
        public override bool isOK()
        {
            return OK;
        }

    }
}
