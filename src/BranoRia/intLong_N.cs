/*
 * Wraps a long and implements persistence, comparison, editing and database transfer through the
 * named-data base class.
 */
namespace BranoRia
{
	/// <summary>
	/// Zusammenfassung für intLong_N.
	/// </summary>
	public class intLong_N:C_BaseData_N
	{
		public long Val;
		public intLong_N( long value ) 
		{
			Val = value;
		}
		public override string ToString()
		{
			return Val.ToString();
		}

		public override void LoadSave( )
		{
			SC_LS.LoadSave_Object( ref Val );
		}

		public override bool Identical( object o )
		{
			return Val == ((intLong_N)o).Val;
		}

		/// <summary>
		/// Accepts another intLong_N or a boxed int, which is widened to long; a boxed long is not
		/// matched and leaves Val unchanged.
		/// </summary>
		public override void Assign( object o )
		{
			if( o is intLong_N )          Val = ((intLong_N)o).Val;
			else if( o is int ) Val = (int)o;
		}

		public override void EditedObject( bool GetSet, ref object o )
		{
			if( GetSet )  o   = Val;
			else          Val = (long)o;
		}
        /// <summary>
        /// The cast unboxes, so the field value must be a boxed long.
        /// </summary>
        public override void ReadFromDB( string FieldName )
        {
            Val = (long)JALLELIO.SC_ADO.getValue( FieldName );
        }
        public override string StringWriteToDB( bool StringNumValue )
        {
            return Val.ToString();
        }


    }
}
