/*
 * Hosts four result tabs for a variant (report, graphs, export, output selection) and chooses
 * which ones to show from the variant's data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D {
	public class Form_Variant_WUFIplus_Reports : Form_BaseIntDialog {
		/// <summary>
		/// Static, so every instance of this form shares one Int_N, which setDataTabs receives.
		/// </summary>
		public static Int_N tabIndex = new Int_N(0);

		private System.ComponentModel.IContainer components = null;

		public Form_Variant_WUFIplus_Reports() {
			InitializeComponent();
			HelpID = 57;
			IndexRowTabs = 1;

			Form_Output fOut= new Form_Output();

			CreateTabs(new object[]{	"Report: data & results", fOut,
										"Graphs", new Form_GraphResults(),
										"Export", new Form_ExportResults(),
										"Output selection", new Form_resultsOutputScope() }); 

            fOut.IndexRowTabs = 1;

		}

		public override void setData(Object o) {
			set_Data(o, null);
			// With NrFileTmpResults of 2, tabs 0–3 all show; with 0, only the report tab and the
			// output selection tab show.
			if(((d_Variant)o).NrFileTmpResults > 0)
				setDataTabs(o, tabIndex, new int[]{0,1,2,3});
			else
				setDataTabs(o, tabIndex, new int[]{0,3});
        }


		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// Form_Variant_WUFIplus_Reports
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.ClientSize = new System.Drawing.Size(445, 375);
			this.Name = "Form_Variant_WUFIplus_Reports";
			this.ResumeLayout(false);

		}
		#endregion


	}
}
