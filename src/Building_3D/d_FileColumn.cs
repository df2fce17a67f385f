/*
 * One column definition of a data file: name, unit, fixed width and scaling, plus the parsed
 * Values, counters and min/max that d_File.CheckLineData fills.
 */
namespace Building_3D;

using BranoRia;
using System;


public class d_FileColumn:C_Basic{
	/// <summary>
	/// Owning file, read for its UnitSystem when formatting the unit label.
	/// </summary>
	private d_File df;
	public Int_N IdentNr = new Int_N(-1);

	public String_N ColumnName = new String_N("");

	public Int_NV kindNU = new Int_NV("Type", 999, SC_ProgData.indexListDataTypeFile, null),
		Unit = new Int_NV("Unit/type", (int)UNITid.RSNone, 
										SC_ProgData.indexList_Units, null),
		ColumnWidth = new Int_NV("Column width", "", 6, 1, 1000);

	public String_NV Multiplication = new String_NV("Multiplication", (UNITid)0, 1, 
					10, -1e20, 1e20),
		AddValue = new String_NV("Add value", (UNITid)0, 0, 10, 
			-1e20, 1e20);
	
	/// <summary>
	/// 0-based position set by d_File.setIndexeToFileColumn.
	/// </summary>
	public int index_;
	public int index_dll;

	/// <summary>
	/// 1-based data row positions of wMin and wMax.
	/// </summary>
	public int index_wMin,
			   index_wMax;

	public int Count_OK,
		   Count_Errors;

	/// <summary>
	/// Raw text of this column's field from the last parsed row.
	/// </summary>
	public string s;

	public double[] Values;
	
	public double wMin,
		wMax;



	public d_FileColumn(d_File df) {
		this.df = df;
	}

	public override void getObjects(Num_GetObjects NumGetObjects) {
		if (NumGetObjects == Num_GetObjects.LD_EditForm ||
			NumGetObjects == Num_GetObjects.LD_LoadXML){

			// Named form for edit form and XML; kindNU appears only in the unnamed list, and
			// ColumnWidth is added in a second call.
			base.getObjects(IdentNr, "IdentNr", 
								ColumnName, "ColumnName",
								this.Unit, "Unit", 
								this.Multiplication, "Multiplication",
								this.AddValue,"AddedValue");
			base.getObjects (this.ColumnWidth, "ColumnWidth");
		} else
			base.getObjects(IdentNr, this.ColumnName, this.kindNU, this.ColumnWidth,
							this.Unit, this.Multiplication, this.AddValue);
	}

	/// <summary>
	/// Label "n. unit name": index_ 2 gives "3. " followed by the unit text in the file's unit
	/// system; a negative Unit shows the translated "Not relevant".
	/// </summary>
	public override string ToString() {
		string s;
		
		if (this.Unit.Val < 0)
			s = SC_D.tr ("Not relevant");
		else
			s = SC_D.sUnit ((UNITid) this.Unit.Val, 
						(TUnitSystem) this.df.UnitSystem.Val, true);

		return (this.index_ + 1).ToString () + ". " + s + " " + ColumnName.s;
	}
}
