/*
 * Shows a climate's EN 15026 data as four diagrams: two series diagrams (temperature and relative
 * humidity) and two template diagrams, using settings from a d_Climate_Optional object. setData
 * stores that object, binds the moisture-load combo and restarts all four output components; each
 * component then calls back into its OnGeneratePredefinedOutput handler to draw. Changing the
 * moisture load fills the shared xx/TT/RH arrays and their min/max fields through getXY_dll, then
 * redraws the affected diagrams.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RS_Output;
using RS_Forms;
using RS_Film;
using TallaNia;
using RS_Calculator;

namespace Building_3D
{
	public class Form_OptionalClimate_EN15026 : RS_Forms.Form_BaseIntDialog
	{
		private double minT;
		private double maxT;
		private double minRH;
		private double maxRH;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private RS_Output.Output_Component output_Component1;
		private System.Windows.Forms.GroupBox groupBox2;
		private TallaNia.LinkedComboBox linkedComboBox_MoistureLoad;
		private RS_Output.Output_Component output_Component2;
		private RS_Output.Output_Component output_Component3;
		private RS_Output.Output_Component output_Component4;
		/// <summary>
		/// Null until setData runs, so every draw handler checks CanDraw before touching it.
		/// </summary>
		private d_Climate_Optional dco = null;
		public bool CanDraw = false;
		public bool TRH_OK = false;
		/// <summary>
		/// Shared x values for both series diagrams; TT and RH below hold the matching temperature
		/// and humidity values written by getXY_dll.
		/// </summary>
		private double[] xx = new double[8761];
		private double[] TT = new double[8761];
		private double[] RH = new double[8761];
		private System.ComponentModel.IContainer components = null;

		public Form_OptionalClimate_EN15026()
		{
			InitializeComponent();

			Translate();
			this.HelpID = 33;

			output_Component1.coOrganizePositionOutputObjects = false;
			output_Component2.coOrganizePositionOutputObjects = false;
			output_Component3.coOrganizePositionOutputObjects = false;
			output_Component4.coOrganizePositionOutputObjects = false;
		}
		
		public override void setData(object o)
		{
			// Kept false while dco and the combo are being loaded, so any output callback raised
			// in between draws nothing; it is set true just before StartNew so all four diagrams
			// regenerate.
			CanDraw = false;
			dco = (d_Climate_Optional)o;
			base.set_Data(o, null);
			label2.Text = dco.Climate.getName();

			linkedComboBox_MoistureLoad.setData(dco.EN15026.TypeMoistureLoad);

			CanDraw = true;

			output_Component1.StartNew();
			output_Component2.StartNew();
			output_Component3.StartNew();
			output_Component4.StartNew();
		}

		#region Diagrams', output components

		private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
		{
			if (CanDraw)
			{
				double h = output_Component1.getHeightVisibleCm() - 1;
				// Until getXY_dll has succeeded (TRH_OK starts false), the diagram gets null
				// series and fixed ranges of 20 to 25 and 0 to 100.
				if (TRH_OK)
					dco.EN15026.CreateDiagram_WUFIplus(true, OutputPredefined, 12, h, xx, TT, minT, maxT, minRH, maxRH);
				else
					dco.EN15026.CreateDiagram_WUFIplus(true, OutputPredefined, 12, h, null, null, 20, 25, 0, 100);
			}
		}
		private void output_Component2_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
		{
			if (CanDraw)
			{
				double h = output_Component2.getHeightVisibleCm() - 1;
				if (TRH_OK)
					dco.EN15026.CreateDiagram_WUFIplus(false, OutputPredefined, 12, h, xx, RH, minT, maxT, minRH, maxRH);
				else
					dco.EN15026.CreateDiagram_WUFIplus(false, OutputPredefined, 12, h, null, null, 20, 25, 0, 100);
			}
		}
		private void output_Component3_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
		{
			if (CanDraw)
			{
				double h = output_Component3.getHeightVisibleCm() - 1;
				// Templates take no series, so they do not depend on TRH_OK.
				dco.EN15026.CreateDiagramTemplate_WUFIplus(true, OutputPredefined, 12, h);
			}
		}
		private void output_Component4_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
		{
			if (CanDraw)
			{
				double h = output_Component4.getHeightVisibleCm() - 1;
				dco.EN15026.CreateDiagramTemplate_WUFIplus(false, OutputPredefined, 12, h);
			}
		}

		#endregion



		private void linkedComboBox_MoistureLoad_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The returned flag decides whether diagrams 1 and 2 plot the new arrays. Component 3
			// is not restarted because its template uses none of these values.
			TRH_OK = dco.getXY_dll(ref xx, ref TT, ref RH, out minT, out maxT, out minRH, out maxRH);
			output_Component1.StartNew();
			output_Component2.StartNew();
			output_Component4.StartNew();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.output_Component3 = new RS_Output.Output_Component();
			this.output_Component1 = new RS_Output.Output_Component();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.output_Component4 = new RS_Output.Output_Component();
			this.linkedComboBox_MoistureLoad = new TallaNia.LinkedComboBox();
			this.output_Component2 = new RS_Output.Output_Component();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(107, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "x_xx";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 15);
			this.label1.TabIndex = 5;
			this.label1.Text = "Derived from:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.output_Component3);
			this.groupBox1.Controls.Add(this.output_Component1);
			this.groupBox1.Location = new System.Drawing.Point(6, 30);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(796, 217);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Temperature";
			// 
			// output_Component3
			// 
			this.output_Component3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.output_Component3.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.output_Component3.ButtonOptions = true;
			this.output_Component3.ButtonSelectOutput = true;
			this.output_Component3.ExcellExport = true;
			this.output_Component3.Fixed_Scale = false;
			this.output_Component3.GroupExport = true;
			this.output_Component3.GroupOptions = true;
			this.output_Component3.GroupPrint = true;
			this.output_Component3.GroupView = true;
			this.output_Component3.GroupZoom = true;
			this.output_Component3.HorScrollBar = false;
			this.output_Component3.Left_Margin_Cm = 0D;
			this.output_Component3.Location = new System.Drawing.Point(12, 18);
			this.output_Component3.Name = "output_Component3";
			this.output_Component3.Pagination_Available = false;
			this.output_Component3.Paper_Width_Cm = 14.2D;
			this.output_Component3.Parent_Bkg_Color = true;
			this.output_Component3.Size = new System.Drawing.Size(326, 187);
			this.output_Component3.TabIndex = 3;
			this.output_Component3.ToolStrip = false;
			this.output_Component3.Top_Margin_Cm = 0D;
			this.output_Component3.VertScrollBar = false;
			this.output_Component3.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component3_OnGeneratePredefinedOutput);
			// 
			// output_Component1
			// 
			this.output_Component1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.output_Component1.ButtonOptions = true;
			this.output_Component1.ButtonSelectOutput = true;
			this.output_Component1.ExcellExport = true;
			this.output_Component1.Fixed_Scale = false;
			this.output_Component1.GroupExport = true;
			this.output_Component1.GroupOptions = true;
			this.output_Component1.GroupPrint = true;
			this.output_Component1.GroupView = true;
			this.output_Component1.GroupZoom = true;
			this.output_Component1.HorScrollBar = false;
			this.output_Component1.Left_Margin_Cm = 0D;
			this.output_Component1.Location = new System.Drawing.Point(352, 9);
			this.output_Component1.Name = "output_Component1";
			this.output_Component1.Pagination_Available = false;
			this.output_Component1.Paper_Width_Cm = 14.2D;
			this.output_Component1.Parent_Bkg_Color = true;
			this.output_Component1.Size = new System.Drawing.Size(441, 203);
			this.output_Component1.TabIndex = 2;
			this.output_Component1.ToolStrip = false;
			this.output_Component1.Top_Margin_Cm = 0D;
			this.output_Component1.VertScrollBar = false;
			this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.output_Component4);
			this.groupBox2.Controls.Add(this.linkedComboBox_MoistureLoad);
			this.groupBox2.Controls.Add(this.output_Component2);
			this.groupBox2.Location = new System.Drawing.Point(6, 256);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(796, 256);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Relative humidity";
			// 
			// output_Component4
			// 
			this.output_Component4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.output_Component4.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.output_Component4.ButtonOptions = true;
			this.output_Component4.ButtonSelectOutput = true;
			this.output_Component4.ExcellExport = true;
			this.output_Component4.Fixed_Scale = false;
			this.output_Component4.GroupExport = true;
			this.output_Component4.GroupOptions = true;
			this.output_Component4.GroupPrint = true;
			this.output_Component4.GroupView = true;
			this.output_Component4.GroupZoom = true;
			this.output_Component4.HorScrollBar = false;
			this.output_Component4.Left_Margin_Cm = 0D;
			this.output_Component4.Location = new System.Drawing.Point(5, 48);
			this.output_Component4.Name = "output_Component4";
			this.output_Component4.Pagination_Available = false;
			this.output_Component4.Paper_Width_Cm = 14.2D;
			this.output_Component4.Parent_Bkg_Color = true;
			this.output_Component4.Size = new System.Drawing.Size(337, 203);
			this.output_Component4.TabIndex = 4;
			this.output_Component4.ToolStrip = false;
			this.output_Component4.Top_Margin_Cm = 0D;
			this.output_Component4.VertScrollBar = false;
			this.output_Component4.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component4_OnGeneratePredefinedOutput);
			// 
			// linkedComboBox_MoistureLoad
			// 
			this.linkedComboBox_MoistureLoad.FormattingEnabled = true;
			this.linkedComboBox_MoistureLoad.Items_Dynamical = true;
			this.linkedComboBox_MoistureLoad.LabelAssociated = null;
			this.linkedComboBox_MoistureLoad.Location = new System.Drawing.Point(7, 16);
			this.linkedComboBox_MoistureLoad.Name = "linkedComboBox_MoistureLoad";
			this.linkedComboBox_MoistureLoad.Notify_Changes = true;
			this.linkedComboBox_MoistureLoad.Size = new System.Drawing.Size(308, 23);
			this.linkedComboBox_MoistureLoad.TabIndex = 4;
			this.linkedComboBox_MoistureLoad.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox_MoistureLoad_SelectedIndexChanged);
			// 
			// output_Component2
			// 
			this.output_Component2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.output_Component2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.output_Component2.ButtonOptions = true;
			this.output_Component2.ButtonSelectOutput = true;
			this.output_Component2.ExcellExport = true;
			this.output_Component2.Fixed_Scale = false;
			this.output_Component2.GroupExport = true;
			this.output_Component2.GroupOptions = true;
			this.output_Component2.GroupPrint = true;
			this.output_Component2.GroupView = true;
			this.output_Component2.GroupZoom = true;
			this.output_Component2.HorScrollBar = false;
			this.output_Component2.Left_Margin_Cm = 0D;
			this.output_Component2.Location = new System.Drawing.Point(348, 9);
			this.output_Component2.Name = "output_Component2";
			this.output_Component2.Pagination_Available = false;
			this.output_Component2.Paper_Width_Cm = 14.2D;
			this.output_Component2.Parent_Bkg_Color = true;
			this.output_Component2.Size = new System.Drawing.Size(446, 242);
			this.output_Component2.TabIndex = 3;
			this.output_Component2.ToolStrip = false;
			this.output_Component2.Top_Margin_Cm = 0D;
			this.output_Component2.VertScrollBar = false;
			this.output_Component2.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component2_OnGeneratePredefinedOutput);
			// 
			// Form_OptionalClimate_EN15026
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(810, 528);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "Form_OptionalClimate_EN15026";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
