/*
 * Wraps an int that may refer to an entry of a selection list, named by IndexList in its named
 * data and optionally restricted to ValidNumbers. ToString, getTextList and isOK consult that
 * list; without a list the number is treated as a plain integer.
 */
using System.Windows.Forms;
namespace BranoRia
{
	/// <summary>
	/// intNamed 
	/// 
	/// </summary>
	public class Int_N:C_BaseData_N
	{
		public int Val;
		public Int_N() : this( 0 ) { }
		public Int_N( int value ) 
		{
			Val = value;
            Index_NamedData = SC_D.Check_evInsert_NamedData("", "", 0,0, 0, false, -1, null);
		}
		public Int_N(string name,int value) 
		{
			Val = value;
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "",  0, 0, 0, false, -1, null);
        }
		/// <summary>
		/// Without valid numbers every list entry is valid (null), as with Int_NV.
		/// </summary>
		public Int_N( string name, int value, int IndexList ) : this( name, value, IndexList, null ) { }
		public Int_N( string name, int value, int IndexList, params int[] ValidNumbers )
		{
			Val = value;
            Index_NamedData = SC_D.Check_evInsert_NamedData(name, "", 0, 0, 0, false, IndexList, ValidNumbers);
        }
		public string getTextList()
		{
			NamedData e = (NamedData)SC_D.List_NamedData[Index_NamedData];
			return SC_D.getTextList( e.IndexList, Val, e.ValidNumbers );
		}
		/// <summary>
		/// Outside XML saving, shows the list entry's name when IndexList is positive and Val is
		/// allowed (any value if ValidNumbers is null, otherwise one of them); in every other case
		/// it shows the plain number, so Val 4 with ValidNumbers {1,2} shows "4".
		/// </summary>
		public override string ToString()
		{
			string a = "";
			if( SC_LS.coSavingXML ) a = Val.ToString();
			else
			{
				bool coOk = false;
				NamedData e = getNamedData();
				if( e.IndexList > 0 )
				{
					if( e.ValidNumbers == null ) coOk = true;
					else 
					{
						foreach(int n in e.ValidNumbers ) if( n == Val ) coOk = true;
					}
				}
				if( coOk ) a = SC_D.getListDatafromNr_Name( e.IndexList, Val );
				else a = Val.ToString();
			}
			return a;
		}

		public override void LoadSave( )
		{
			SC_LS.LoadSave_Object( ref Val );
		}

		public override bool Identical( object o )
		{
			return Val == ((Int_N)o).Val;
		}

		/// <summary>
		/// Accepts another Int_N or a boxed int; any other object leaves Val unchanged.
		/// </summary>
		public override void Assign( object o )
		{
			if( o is Int_N )          Val = ((Int_N)o).Val;
			else if( o is int ) Val = (int)o;
		}
		public override object getValue()
		{
			return Val;
		}
		/// <summary>
		/// GetSet true copies Val out to the editor; false writes the edited value back, and that
		/// value must be a boxed int.
		/// </summary>
		public override void EditedObject( bool GetSet, ref object o )
		{
			if( GetSet )  o   = Val;
			else          Val = (int)o;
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
        /// Valid when there is no list (IndexList zero or below), or when the list has an entry
        /// numbered Val.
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
            return getObjectFromListData_fromVal( IndexTab, Val );
        }



    }
}
