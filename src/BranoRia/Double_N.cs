/*
 * Wraps one double under a shared named-data entry and implements the base-class hooks for
 * persistence, comparison, editing and database transfer.
 */
using System;
using Newtonsoft.Json.Linq;
namespace BranoRia
{
	/// <summary>
	/// doubleNamed 
	/// </summary>
	public class Double_N : C_BaseData_N
	{
		public double Val; 
		public Double_N() : this( 0 ) { }
		public Double_N( double value ) 
		{
			Val = value;
			Index_NamedData = SC_D.Check_evInsert_NamedData( "","" );
		}
		public Double_N( double value, string name ) 
		{
			Val = value;
			Index_NamedData = SC_D.Check_evInsert_NamedData( name,"" );
		}
		public Double_N( double value, string name, string sUnit ) 
		{
			Val = value;
			Index_NamedData = SC_D.Check_evInsert_NamedData( name,sUnit );
		}
		public Double_N( double value, string name, UNITid id ) 
		{
			Val = value;
			Index_NamedData = SC_D.Check_evInsert_NamedData( name,id );
		}
		/// <summary>
		/// Shows up to nine decimals without trailing zeros; when saving XML, a comma decimal
		/// separator is replaced by a dot, so 1,5 becomes 1.5.
		/// </summary>
		public override string ToString()
		{
			if( SC_LS.coSavingXML ) return Val.ToString("#0.#########").Replace(',','.');
			else                    return Val.ToString("#0.#########");
		}


		public override void LoadSave( )
		{
			SC_LS.LoadSave_Object( ref Val );
		}

		/// <summary>
		/// Two values count as identical when they differ by less than 1e-13, so 0.1+0.2 and 0.3
		/// compare equal.
		/// </summary>
		public override bool Identical( object o )
		{
			return Math.Abs( Val - ((Double_N)o).Val ) < 1e-13;
		}

		public override void Assign( object o )
		{
			if( o is Double_N )      Val = ((Double_N)o).Val;
            else if( o is double ) Val = (double)o;
		}
        public override object getValue()
        {
            return Val;
        }
        public override void EditedObject( bool GetSet, ref object o )
		{
			if( GetSet )  o   = Val;
			else          Val = (double)o;
		}
        /// <summary>
        /// The cast unboxes, so the field value must be a boxed double; any other numeric type
        /// throws InvalidCastException.
        /// </summary>
        public override void ReadFromDB( string FieldName )
        {
            Val = (double)JALLELIO.SC_ADO.getValue( FieldName );
        }
        public override string StringWriteToDB( bool StringNumValue )
        {
            return SC_D.Number_String_Dot( Val );
        }



    }
}
