/*
 * Defines component kinds read from the KindConstruction tables, each with a kind number, default
 * inclination, inner and outer colors and flags, plus their icons from KindConstruction_Icons.
 * List_ComponentType looks kinds up by number, selects kinds that match a surface inclination, and
 * writes edited colors back through the open OleDb connection.
 */
using System.Drawing;
using BranoRia;
using JALLELIO;

namespace Building_3D
{
	public class d_ComponentType : C_Basic
	{
		public string_b name = new string_b("");
		public int_b KindNr = new int_b(-1);
		public bool_b DirectToOuterAir= new bool_b(true);
		public double_b DefInclination = new double_b(90); //0...top (flat roof), 90 wall. angle to horizontal
		public color_b color_i = new color_b(Color.White);
		public color_b color_e= new color_b(Color.White);
		public bool_b Relevant = new bool_b(true);
	
		public d_ComponentType()
		{
		}
	
		
		/// <summary>
		/// FieldNames pairs with oo by position, so both arrays must keep the same order.
		/// </summary>
		public override void getObjectsDB_Read(int Nr, out object[] oo,out string[] FieldNames)
		{
			oo = new object[] {name,KindNr,DirectToOuterAir,DefInclination,color_i,color_e,Relevant};
			FieldNames = new string[] {"Name","a.Kind_Nr","Direct_to_OuterAir","Default_Inclination",
									  "Color_Inner","Color_Outer","Relevant"};
		}		
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			base.getObjects(new object[] {name,KindNr,DirectToOuterAir,DefInclination,
						color_i,color_e,Relevant});
		}
	}

	public class List_ComponentType : C_BasicArrayList
	{
		public override object createObject()
		{
			return new d_ComponentType();
		}
		/// <summary>
		/// Scans the whole list, so with duplicate numbers the last match wins; returns null when
		/// nothing matches.
		/// </summary>
		public d_ComponentType getComponentType(int Kind_Nr)	//Kind_Nr is the name as in Database 
		{
			d_ComponentType ct = null;
			foreach (d_ComponentType ct1 in this)
				if (ct1.KindNr.Val==Kind_Nr)
					ct = ct1;
			return ct;
		}
		/// <summary>
		/// Inclination above 85 and below 95 takes kinds at exactly 90; 0 to below 11 takes kinds
		/// at 0; 11 to below 85 takes kinds between 11 and 85. Values outside these bands, such as
		/// 85 or 100, give an empty array. For example, 30 selects a kind with default 45.
		/// </summary>
		public int[] getArtNrs(double Inclination)
		{
			bool b=false;
			List_ComponentType ari = new List_ComponentType();
			foreach (d_ComponentType ari1 in this)
			{
				if (Inclination>85 && Inclination<95)
					b = (ari1.DefInclination.Val==90);
				else if (Inclination>=0 && Inclination<11) 
					b = (ari1.DefInclination.Val==0);
				else if (Inclination>=11 && Inclination<85) 
					b = (ari1.DefInclination.Val>=11 && ari1.DefInclination.Val<=85);
				if (b)
					ari.Add(ari1);
			}
			int[] res = new int[ari.Count];
			for (int i=0;i<ari.Count;i++)
			{
				res[i]=(ari[i] as d_ComponentType).KindNr.Val;
			}
			return res;
		}
		public override string getSQLcommand_ReadDataFromDB()
		{
			return SC_ADO.getSQLcommand("KindConstruction", "KindConstruction_Language", "Kind_Nr", "Language_Nr", 
			                            "Prog_EN832", "Order_Load");
		}
		public void UpdateDataInDB()
		{
		if (SC_ADO.Connected)
		{
			foreach (d_ComponentType cty in this)
			{
				// OleDb binds the ? placeholders by position, so the parameters are added in the
				// order of the SQL text. Colors are stored as ARGB integers.
				string commandText = "UPDATE KindConstruction SET Color_Inner = ?, Color_Outer = ? where Kind_Nr = ?";
			    System.Data.OleDb.OleDbCommand com = new System.Data.OleDb.OleDbCommand(commandText, SC_ADO.OleDbConnection_);
				com.Parameters.AddWithValue("Color_Inner", cty.color_i.Val.ToArgb());
				com.Parameters.AddWithValue("Color_Outer", cty.color_e.Val.ToArgb());
				com.Parameters.AddWithValue("Kind_Nr", cty.KindNr.Val);
				int NrOfUpdated = com.ExecuteNonQuery();
			}

		}
		}
	} //class List_ComponentType

	public class d_ComponentIcon : C_Basic
	{
		public int_b IconNr = new int_b(-1);
		public image_b img = new image_b(null,"bmp");

		public override void getObjectsDB_Read(int Nr, out object[] oo,out string[] FieldNames)
		{
			oo = new object[] {IconNr,img};
			FieldNames = new string[] {"Icon_Nr","Bild"};
		}		

	} //d_ComponentIcon

	public class List_ComponentIcon : C_BasicArrayList
	{
		public override object createObject()
		{
			return new d_ComponentIcon();
		}
		public override string getSQLcommand_ReadDataFromDB()
		{
			return "SELECT * FROM KindConstruction_Icons";
		}
	} //class List_ComponentIcon

}
