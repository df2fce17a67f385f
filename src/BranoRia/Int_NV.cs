/*
 * Wraps an int whose validity is tracked in OK. Every assignment through Val runs validate, which
 * checks the value against a selection list, a set of allowed numbers, or Validate_Object,
 * depending on the named data. LoadSave and Assign write the backing field V_V directly and so
 * bypass validation: they either take OK as stored or leave it unchanged. Constructors set
 * Index_NamedData before Val because validate reads the named data.
 */
using System.Windows.Forms;
namespace BranoRia
{
	/// <summary>
	/// Zusammenfassung für Int_NV.
	/// </summary>
	public class Int_NV : C_BaseData_N
	{
		public int Val
		{
			get { return V_V; }
			set 
			{ 
				V_V = value; 
				validate();
			}
		}
		//=================================================
		public bool OK=false;
		//=================================================
		private int V_V = -1;
        //=================================================
        public Int_NV()
        {
        }
        //=================================================
		public Int_NV( string name, int value )
		{
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "", 0, 0, 0, false, -1, null);
            Val = value;
		}
		public Int_NV( string name, int value, int IndexList ) : this( name, value, IndexList, null ) { }
		public Int_NV( string name, int value, int IndexList, params int[] ValidNumbers ) 
        {
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "", 0, 0, 0, true, IndexList, ValidNumbers);
            Val = value;
        }
		public Int_NV( string name, string unit, int value, int MinVal, int MaxVal ) 
		{
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, unit, MinVal, MaxVal, 0, true, -1, null);
            Val = value;
        }
		public Int_NV( string name, UNITid Nrunit, int value, int MinVal, int MaxVal ) 
		{
            Index_NamedData = SC_D.Check_evInsert_NamedData(name,Nrunit, MinVal, MaxVal, 0, true, -1, null);
            Val = value;
        }
		public Int_NV( string name, int value, int IndexList, int[] ValidNumbers,int NrData_DB)
		{
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, UNITid.not_defined, "", 0, 0, true, IndexList, ValidNumbers, NrData_DB );
            Val = value;
        }
		public Int_NV( string name, string unit, int value, int MinVal, int MaxVal, int NrData_DB )
		{
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, UNITid.not_defined, unit, MinVal, MaxVal, true, -1, null, NrData_DB );
            Val = value;
        }
		public Int_NV( string name, UNITid Nrunit, int value, int MinVal, int MaxVal, int NrData_DB )
		{
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, Nrunit, "", MinVal, MaxVal, true, -1, null, NrData_DB );
            Val = value;
        }
		/// <summary>
		/// The copy shares the source's named-data entry instead of creating one, and it
		/// revalidates the value through the Val setter.
		/// </summary>
		public Int_NV( Int_NV inv )
		{
			Index_NamedData = inv.Index_NamedData;
			Val = inv.Val;
		}
		public string getTextList()
		{
			NamedData e = (NamedData)SC_D.List_NamedData[Index_NamedData];
			return SC_D.getTextList( e.IndexList, V_V, e.ValidNumbers );
		}
        /// <summary>
        /// With a list (IndexList zero or more), the result is the entry name when Val is allowed
        /// and an empty string when it is not; without a list it is the number. XML saving always
        /// writes the raw number.
        /// </summary>
        public override string ToString()
		{
			string a="";
			if( SC_LS.coSavingXML ) a = V_V.ToString();
			else
			{
				bool coOk = false;
                NamedData e = getNamedData();
                if (e.IndexList >= 0)
				{
					if( e.ValidNumbers == null ) coOk = true;
					else 
					{
						foreach(int n in e.ValidNumbers ) if( n == V_V ) coOk = true;
					}
                    if (coOk) a = SC_D.getListDatafromNr_Name(e.IndexList, V_V);
                }                                 
                else a = V_V.ToString();
			}
			return a;
		}

		public override void LoadSave( )
		{
			SC_LS.LoadSave_Object( ref V_V   );
			SC_LS.LoadSave_Object( ref OK );
		}

		public override bool Identical( object o )
		{
			return Val == ((Int_NV)o).Val;
		}

		public override void Assign( object o )
		{
			if( o is Int_NV )
			{
				V_V = ((Int_NV)o).Val;
				OK = ((Int_NV)o).OK;
			}
			else if( o is int) V_V = (int)o;
		}
		public override object getValue()
		{
			return Val;
		}
		public override void EditedObject( bool GetSet, ref object o )
		{
			if( GetSet )  o = Val;
			else
			{
				Val = (int)o;
			}
		}
        public override void ReadFromDB( string FieldName )
        {
            Val = JALLELIO.SC_ADO.getInt(FieldName );
        }
        public override string StringWriteToDB( bool StringNumValue )
        {
            return Val.ToString();
        }
        /// <summary>
        /// When ControlValue is false, every value is OK. With a list and no ValidNumbers, the
        /// value must exist in the list; with ValidNumbers, it must be one of them and the list is
        /// not consulted; with no list, Validate_Object decides.
        /// </summary>
        public void validate()
		{
			NamedData e = getNamedData();
			if( e.ControlValue )
			{
				OK = false;
				if( e.IndexList >= 0 )
				{
					if( e.ValidNumbers == null )
					{
						OK = SC_D.getListDatafromNr( e.IndexList, V_V ) != null;
					}
					else 
					{
						foreach(int n in e.ValidNumbers ) if( n == V_V ) OK = true;
					}
				}
				else OK = SC_D.Validate_Object( V_V, e );
			}
			else OK = true;
		}
		/// <summary>
		/// Keeps Val if it matches an eligible list entry and otherwise sets it to the first
		/// eligible one. An entry is eligible if it is in the active list and, when ValidNumbers is
		/// set, also in ValidNumbers. For example, list 3,5,7 with ValidNumbers {5,7} and Val 3
		/// gives Val 5. If no entry is eligible, Val is left alone.
		/// </summary>
		public void SetFirstValueIfNotSet()
		{
			int Act = Val;
			NamedData e = getNamedData();
			SC_D.setActListListData( e.IndexList ) ;
			ListData d;
			ListData d1 = null;
			bool coSetFirst = true;
            bool coOK = true;
			for( int i=0 ; i<SC_D.ActListListData.Count; i++ )
			{
				d = (ListData)SC_D.ActListListData[i];
                if (e.ValidNumbers != null)
                {
                    coOK = SC_D.EqaulOneOf(d.Nr, e.ValidNumbers);
                }
                if (coOK)
				{
					if( d1 == null ) d1 = d;
					if( d.Nr == Act ) coSetFirst = false;
				}
			}
			if( coSetFirst && (d1 != null) ) Val = d1.Nr;
		}
        /// <summary>
        /// Unlike validate, this only checks list membership, and only when IndexList is positive;
        /// it ignores OK and ValidNumbers.
        /// </summary>
        public override bool isOK()
        {
            bool a = true;
            NamedData e = (NamedData)SC_D.List_NamedData[Index_NamedData];
            if (e.IndexList > 0)
            {
                a = SC_D.getListDatafromNr(e.IndexList, Val) != null;
            }
            return a;
        }
        public object getObjectFromListData(int IndexTab)
        {
            return getObjectFromListData_fromVal(IndexTab, Val);
        }
    }
}
