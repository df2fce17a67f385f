/*
 * Holds ventilation duct input for supply and exhaust: a 4-by-2 table of duct length, nominal
 * width, insulation thickness and thermal conductivity, plus a reflective flag per column. The
 * constructor names each cell from its row and column text. getObjects exposes the cells under XML
 * keys such as "DuctLengthSupply", or without names in other modes.
 */
using passive;
using BranoRia;

using System.Windows.Forms;

namespace Building_3D
{
	/// <summary>
	/// Ventilation duct distribution data of an HVAC system.
	/// </summary>
	public class d_HVACsysDistribution_Ventilation:C_Basic
	{
		/// <summary>
		/// Row indexes 0 to 3 match row numbers 1 to 4. Column 0 is supply and column 1 is exhaust.
		/// </summary>
		public String_NV [,] dataTable= new String_NV[4,2];	// 4*2 rows
		public Bool_N [] isReflective = new Bool_N [2];
		public d_HVACsysDistribution_Ventilation():base()
		{
			// Every cell is limited to the range 0 to 1000; miniValue is reset per row but stays
			// 0.
			double miniValue = 0;
			double maxValue = 1000;
			for (int i = 0; i < 4; i++)
			{
				miniValue=0;
				for (int j = 0; j < 2; j++)
				{
					dataTable[i, j] = new String_NV(getRowText(i + 1, false) + ", " + getColumnText(j + 1),
						getRowUnit(i + 1), "",  6 ,miniValue,  maxValue);
				}
			}
			for (int j = 0; j < 2; j++)
			{
					isReflective[j] = new Bool_N(false);
					isReflective[j].HintNr = 84;
			}
			SC_ProgData.setHintNrs(this);
		}




		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			if ((NumGetObjects == Num_GetObjects._2b_xml_getObjectsGebaeudeDaten) ||
				(NumGetObjects == Num_GetObjects._2c_xml_getObjectsVorlageDaten))
			{

				for (int i = 0; i < 4; i++)
				for (int j = 0; j < 2; j++)
					getObjects(dataTable[i, j], getRowTextXML(i + 1) + (j == 0 ? "Supply" : "Exhaust"));    // i+1, j+1

				for (int j=0; j<2; j++)
					getObjects(isReflective [j], "IsReflective" + (j == 0 ? "Supply" : "Exhaust"));
			}
			else
				getObjects(dataTable, isReflective);
		}
	    
		/// <summary>
		/// Rows 2 and 3 share IIe21; numbers outside 1 to 4 return UNITid.No.
		/// </summary>
		public UNITid getRowUnit(int nrRow)
		{
			UNITid id = UNITid.No;

			switch (nrRow)
			{
				case 1:
					id = UNITid.IIe20;
					break;
				case 2:
				case 3:
					id = UNITid.IIe21;
					id = UNITid.IIe21;
					break;
				case 4:
					id = UNITid.kWHm2h;
					break;
			}

			return id;
		}

		/// <summary>
		/// Translates the row text and, with withUnit, appends the unit symbol of that row.
		/// </summary>
		public string getRowText(int nrRow, bool withUnit)
		{
			string s = "";
			switch (nrRow)
			{
				case 1:
					s = "Duct length";
					break;
				case 2:
					s = "Nominal width";
					break;
				case 3:
					s = "Insulation thickness";
                    break;
                case 4:
                    s = "Thermal conductivity";
                    break;
                case 5:
                    s = "Is reflective";
                    break;
			}
			s = SC_D.tr(s);
			if (withUnit)
				s += " " + SC_D.sUnit(getRowUnit(nrRow), true);

			return s;
		}

		public string getRowTextXML(int nrRow)
		{
			// es muss ohne Leerzeichen sein -> sonst nicht abarbeitbar
			string s = "";
			switch (nrRow)
			{
				case 1:
					s = "DuctLength";
					break;
				case 2:
					s = "NominalWidth";
					break;
				case 3:
					s = "InsulationThickness";
                    break;
                case 4:
                    s = "ThermalConductivity";
                    break;
                case 5:
					s = "IsReflective";
					break;
			}
			return s;
		}
		/// <summary>
		/// Column 1 gives "Supply"; every other number gives "Exhaust".
		/// </summary>
		public static string getColumnText(int nrCol)
		{
			string s="";
			if (nrCol==1)
				s=SC_D.tr("Supply");
			else
				s=SC_D.tr("Exhaust");
			return s;
		}


	}
}
