using System;
using System.ComponentModel;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using TallaNia;

namespace Building_3D
{
	/// <summary>
	/// Dialog zur Eingabe der Oberflächenfeuchtigkeitsdaten für WUFI-Plus
	/// </summary>
	public partial class Form_ComponentWUFIplus_Surface_Moisture : RS_Forms.Form_BaseIntDialog
	{
		d_Component dc;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public Form_ComponentWUFIplus_Surface_Moisture()
		{
			InitializeComponent();
			Translate();
			HelpID = 1323;
			// Set after Translate() so this text, with its unit suffix, is not replaced.
			this.label3.Text = SC_D.tr("Rain absorption coefficient") + " [ - ]";
		}

		/// <summary>
		/// Setzt die Daten der zu editierenden Komponente und initialisiert diese
		/// </summary>
		/// <param name="o">
		/// Editierte Daten
		/// </param>
		public override void setData(object o)
		{
			dc = (d_Component)o;
			base.set_Data(o, null);
			dc.set_RainCoeff();
			label5.Text = dc.SurfaceIntern.Rain_R1.Name_Unit();
			label6.Text = dc.SurfaceIntern.Rain_R2.Name_Unit();
			groupBox_Sd.Text = SC_D.sNameUnit(PQid.ParameterVapour, true) + " (" + SC_D.tr("surface coating") + ")";

			linkedTextBox_SdI.setData(dc.SurfaceIntern.Sd);
			linkedComboBox_ListSdI.setData(dc.SurfaceIntern.KindSd);

			linkedTextBox_SdE.setData(dc.SurfaceExtern.Sd);
			linkedComboBox_ListSdE.setData(dc.SurfaceExtern.KindSd);

			//wenn Komponente direkt an der Außenluft, können zusätzliche Daten zum Regen eingegeben werden
			bool rainload_relevant = dc.RainLoadRelevant();
			// Without rain relevance the rain boxes stay unbound and hidden.
			if (rainload_relevant)
			{
				groupBox_Rain.Visible = true;
				linkedComboBox_RainLoad.setData(dc.SurfaceExtern.KindRainLoad);
				linkedComboBox_RainAbsorption.setData(dc.SurfaceExtern.KindRainAbsorption);
				setAfterKindRainChanged();
			}
			else
				groupBox_Rain.Visible = false;

			setAfterKindChanged();
			// label5 and label6 are AutoSize and got new unit text above, so they are repositioned
			// only after that text is set.
			SC_D.setControl_RightPos(this.label5, this.linkedTextBox_R1);
			SC_D.setControl_RightPos(this.label6, this.linkedTextBox_R2);
		}

		/// <summary>
		/// wird als Ereignis für alle Editoren gesetzt, um Änderungen an den Daten automatisch anzuzeigen.
		/// </summary>
		/// <param name="sender">
		/// Verursacher
		/// </param>
		/// <param name="o">
		/// Neue Daten
		/// </param>
		public override void EditorChangedData(object sender, object o)
		{
			// The combo boxes are created with Notify_Changes = false, so their change is reported
			// here after the text boxes are rebound.
			if (sender == linkedComboBox_ListSdI || sender == linkedComboBox_ListSdE)
			{
				setAfterKindChanged();
				SC_ProgData.Data_Changed(this, dc);
			}
			if (sender == linkedComboBox_RainLoad || sender == linkedComboBox_RainAbsorption)
			{
				setAfterKindRainChanged();
				SC_ProgData.Data_Changed(this, dc);
			}
		}

		/// <summary>
		/// setzt die übergebene Textbox, die Werte kommen aus der dazugehörigen Liste, falls kind nicht negativ ist
		/// </summary>
		/// <param name="tb">
		/// Textbox
		/// </param>
		/// <param name="d">
		/// Wert
		/// </param>
		/// <param name="kind">
		/// Typ auf den gesetzt werden soll
		/// </param>
		/// <param name="IndexList">
		/// Index der Liste, die zur Auswahl genutzt wird
		/// </param>
		private void setAfterKindChanged(LinkedTextBox tb, String_NV d, Int_NV kind, int IndexList)
		{
			// Kind -1 forces the value to 0 and locks the box. With IP units the box shows "----"
			// and the stored string is cleared as well.
			if (kind.Val == -1)
			{
				if (SC_D.IPunits())
				{
					tb.setData("----");
					d.setValue_SI(0);
					d.setStringNoConversion("");
				}
				else
				{
					d.setValue_SI(0);
					tb.ReadOnly = true;
					tb.UpdateData();
				}
			}
			else
			{
				tb.setData(d);
				// Kind -2 is the only editable case. The user's value is validated and kept, not
				// looked up from the list.
				if (kind.Val == -2)
				{
					d.validate();
					tb.ReadOnly = false;
				}
				else
				{
					ListData ld = SC_D.getListDatafromNr(IndexList, kind.Val);
					if (ld != null)
						d.setValue_SI((double)((object[])ld.o)[2]);
					tb.ReadOnly = true;
				}
				tb.UpdateData();
			}
		}

		/// <summary>
		/// setzt die Textboxen innen und außen
		/// </summary>
		private void setAfterKindChanged()
		{
			// Value writes below happen between IgnoreDataChanged and StopIgnoreDataChanged. Every
			// path must reach the closing call.
			SC_ProgData.IgnoreDataChanged();
			setAfterKindChanged(linkedTextBox_SdI, dc.SurfaceIntern.Sd, dc.SurfaceIntern.KindSd, SC_ProgData.indexListSurfaceSdInnerWUFI);
			setAfterKindChanged(linkedTextBox_SdE, dc.SurfaceExtern.Sd, dc.SurfaceExtern.KindSd, SC_ProgData.indexListSurfaceSdOuterWUFI);
			SC_ProgData.StopIgnoreDataChanged();
		}

		/// <summary>
		/// setzt die Textboxen der Regenlast- und Regenabsorptionskoeffizienten
		/// </summary>
		private void setAfterKindRainChanged()
		{
			// Called before binding, so the boxes show the coefficients as set by this call.
			dc.set_RainCoeff();
			SC_ProgData.IgnoreDataChanged();
			// Kind 2 binds the surface's own editable coefficients. Any other kind binds the
			// component's sRain_ values.
			if (dc.SurfaceExtern.KindRainLoad.Val == 2)
			{
				linkedTextBox_R1.setData(dc.SurfaceExtern.Rain_R1);
				linkedTextBox_R2.setData(dc.SurfaceExtern.Rain_R2);
			}
			else
			{
				linkedTextBox_R1.setData(dc.sRain_R1);
				linkedTextBox_R2.setData(dc.sRain_R2);
			}
			if (dc.SurfaceExtern.KindRainAbsorption.Val == 2)
				linkedTextBox_RA.setData(dc.SurfaceExtern.Rain_Absorption);
			else
				linkedTextBox_RA.setData(dc.sRain_Absorption);
			SC_ProgData.StopIgnoreDataChanged();
		}

		/// <summary>
		/// Definiert zu ändernde Daten im Klassendialog.
		/// </summary>
		/// <param name="BaseDialogDefault">
		/// die entsprechende Kennung
		/// </param>
		public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
			switch (BaseDialogDefault)
			{
				case Num_BaseDialogDefault.DefineClassProperties:
					// Rebinds the same component to refresh every box.
					setData(dc);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Füllt die globalen Listen mit aktuellen Werten, die kopiert, verschoben oder zugewiesen werden sollen
		/// </summary>
		/// <param name="o">
		/// neue Editierdaten
		/// </param>
		public override void getObjectsCopyFromTo(object o)
		{
			d_Component dc = this.dc;
			// With no target given, the dialog's own component supplies the values.
			if (o != null) dc = (d_Component)o;
			listObjectsAssignData.add(new object[] { dc, dc.SurfaceIntern.KindSd });
			if (this.dc.SurfaceIntern.KindSd.Val == -2) listObjectsAssignData.add(new object[] { dc.SurfaceIntern.Sd });

			listObjectsAssignData.add(new object[] { dc.SurfaceExtern.KindSd });
			if (this.dc.SurfaceExtern.KindSd.Val == -2) listObjectsAssignData.add(new object[] { dc.SurfaceExtern.Sd });

			//Außenluft
			if (this.dc.is_DirectToOuterAir())
			{
				listObjectsAssignData.add(new object[] { dc.SurfaceExtern.KindRainLoad, dc.SurfaceExtern.KindRainAbsorption });
				//benutzerspezifische Koeffizienten
				if (this.dc.SurfaceExtern.KindRainLoad.Val == 2)
				{
					listObjectsAssignData.add(new object[] { dc.SurfaceExtern.Rain_R1, dc.SurfaceExtern.Rain_R2 });
				}
				if (this.dc.SurfaceExtern.KindRainAbsorption.Val == 2)
					listObjectsAssignData.add(new object[] { dc.SurfaceExtern.Rain_Absorption });
			}
		}
	}
}
