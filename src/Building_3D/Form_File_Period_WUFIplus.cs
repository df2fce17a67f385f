/*
 * Hosts a period editor (fep), a file-data editor (fef) and an optional-climate panel inside
 * panel1, and shows one of them according to a Selection value of 1, 2 or 3. setData chooses the
 * data source by kind. Kinds above 100 use a d_PeriodsProfilesUniversal or an HVAC device's
 * periodsOnOff. Zone_VentilationInterzone fills a "From" zone combo box and binds both editors to
 * the chosen interzone entry. All other kinds take their file data from fef. setForm applies the
 * visibility, and changing the selection combo calls it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RS_Forms;
using BranoRia;
using TallaNia;

namespace Building_3D
{
	/// <summary>
	/// Zusammenfassung für Form_File_Period.
	/// </summary>
	/// 
	public class Form_File_Period_WUFIplus : Form_BaseIntDialog
	{
		/// <summary>
		/// Fixed in the constructor; it picks the setData branch, and setForm uses dpu for values
		/// above 100 and dfd otherwise.
		/// </summary>
		private PeriodsNr kind;

		public d_File_Data dfd;
		private d_PeriodsProfilesUniversal dpu;
		private Panel panel1;
		private TallaNia.LinkedComboBox linkedComboBoxFromZones;
		private Panel panel_from;
		private Label label1;
		/// <summary>
		/// The designer position of panelSelection is kept here, because the interzone branch moves
		/// the panel and the other branches restore it.
		/// </summary>
		private int PosLeft_Selection = 0;
		private Label label2;
		public Form_EditPeriods_WUFIplus fep = null;
		public Form_EditFileData_WUFIplus fef = null;
		private LinkedComboBox linkedComboBoxSelection;
		private Panel panelSelection;
        private Label label3;
        private LinkedComboBox linkedComboBox_OptClimates;
        private Panel panelOptionalClimate;
        private Button button1;
        /// <summary>
        /// A local selection fixed at 1; it replaces the combo's binding in the DIN4108_2 scope.
        /// </summary>
        private Int_NV SelectionLok = new Int_NV("Selection", 1, SC_ProgData.indexListPeriodicFileOptClimate, new int[] {1});
		
		private System.ComponentModel.IContainer components = null;

		public Form_File_Period_WUFIplus(PeriodsNr kind)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
            Translate();
			HelpID = 101;
            SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic1, (C_BasicArrayList)SC_ProgData.d.FilesData.ListFiles, false);
			this.kind = kind;
			fep = new Form_EditPeriods_WUFIplus(kind);
			fef = new Form_EditFileData_WUFIplus(kind);
			// Both editors fill panel1 and overlap, so only their Visible flags decide which one
			// is seen.
			fep.Dock = DockStyle.Fill;
			fep.Parent = panel1;
			fef.Dock = DockStyle.Fill;
			fef.Parent = panel1;
			PosLeft_Selection = panelSelection.Left;
		}
		
		public override void setData(object o)
		{
            base.set_Data(o, null);
            if ((int)kind > 100)
            {
                if (o is d_PeriodsProfilesUniversal) dpu = (d_PeriodsProfilesUniversal)o;
                else if (o is d_HVACdevice)
                {
                    // For an HVAC device, both editors receive its periodsOnOff rather than the
                    // device itself.
                    o = ((d_HVACdevice)o).periodsOnOff;
                    dpu = (d_PeriodsProfilesUniversal)o;
                }

                panelOptionalClimate.Visible = false;
                this.panel_from.Visible = false;
                this.panelSelection.Left = PosLeft_Selection;
                fep.setData(o);
                fef.setData_(o);
                this.linkedComboBoxSelection.setData(dpu.Selection);
                setForm();
            }
			else if (kind == PeriodsNr.Zone_VentilationInterzone)
			{
				d_ZoneConditions dzc = (d_ZoneConditions)o;
				// The interzone list is refreshed before the combo box is rebuilt from it.
				dzc.Actualize_ListVentilationInterZone();

				this.linkedComboBoxFromZones.Items.Clear();
				foreach (d_VentilationInterZone dvz in dzc.ListVentilationInterZone)
				{
					// Each entry carries its d_VentilationInterZone, which getActObject later
					// returns.
					this.linkedComboBoxFromZones.Add_Item(dvz.ToString(),dvz.IdentNrZoneFrom.Val,dvz);
				}
				if (this.linkedComboBoxFromZones.Items.Count > 0)
				{
					// Restores the last chosen zone, or falls back to the first entry if none
					// matches; with no entries the combo box stays empty.
					this.linkedComboBoxFromZones.setData(dzc.IdNrLastChoosenZoneFrom);
					if (this.linkedComboBoxFromZones.SelectedIndex<0) this.linkedComboBoxFromZones.SelectedIndex=0;
				}
				setAccordingTolinkedComboBoxFromZones();
				this.panel_from.Left = 0;
				// panel_from sits at 0, so panelSelection starts at its width, for example 481
				// with the designer size.
				this.panelSelection.Left = this.panel_from.Left + this.panel_from.Width;
				this.panel_from.Visible = true;
				setForm();
			}
			else
			{
				this.panel_from.Visible = false;
                this.panelSelection.Left = PosLeft_Selection;
				fep.setData(o);
				fef.setData_(o);
				// dfd comes from fef after setData_; when it is null, only the period editor is
				// shown and the selection combo is not bound.
				this.dfd = this.fef.dfd;
				if (this.dfd == null)
				{
					this.fep.Visible = true;
					this.fef.Visible = false;
				}
				else
				{
					this.linkedComboBoxSelection.setData(this.dfd.Selection);
                    this.linkedComboBox_OptClimates.setData(this.dfd.IdNr_OptionalClimte); 
					setForm();
				}
			}
            // Runs after every branch, so in this scope it overrides whatever selection binding
            // was set above.
            if (SC_ProgData.Scope_DIN4108_2()) linkedComboBoxSelection.setData(SelectionLok);
        }

		private void setForm()
		{
			if ((int)kind > 100)
			{
				// Selection 1 shows fep, 2 shows fef and 3 shows the optional-climate panel; any
				// other value hides all three.
				this.fep.Visible = dpu.Selection.Val == 1; 
				this.fef.Visible=dpu.Selection.Val==2; 
				this.panelOptionalClimate.Visible=dpu.Selection.Val==3; 
			}
			else
			{
				if (this.dfd == null) 
				{
					this.fep.Visible = true; 
					this.fef.Visible = false;
				}
				else
				{
					this.fep.Visible=this.dfd.Selection.Val==1; 
					this.fef.Visible=this.dfd.Selection.Val==2; 
                    this.panelOptionalClimate.Visible = this.dfd.Selection.Val == 3;
				}
			}
		}


		private void setAccordingTolinkedComboBoxFromZones()
		{
			// dfd is replaced by the chosen entry's Ventilation_File, so later calls to setForm
			// follow that entry's Selection.
			d_VentilationInterZone dvz = (d_VentilationInterZone)this.linkedComboBoxFromZones.getActObject();
			if (dvz != null)
			{
				this.dfd = dvz.Ventilation_File;
				this.linkedComboBoxSelection.setData(dfd.Selection);
				this.fep.setData(dvz);
				this.fef.setData_(dvz);
			}

		}


		private void linkedComboBoxFromZones_SelectedIndexChanged(object sender, EventArgs e)
		{
			setAccordingTolinkedComboBoxFromZones();
		}



		private void linkedComboBoxSelection_SelectedIndexChanged(object sender, EventArgs e)
		{
			setForm();
		}

        private void button1_Click(object sender, EventArgs e)
        {
            // The shared tab value is set before doDefault runs with the optional-climates path.
            Form_Climate.tabIndex3.Val = 1;
            SC_ProgData.VariantAct.Climate.doDefault(Num_doDefault.eOptClimatesPath);
        }

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelOptionalClimate = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.linkedComboBox_OptClimates = new TallaNia.LinkedComboBox();
			this.linkedComboBoxFromZones = new TallaNia.LinkedComboBox();
			this.panel_from = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.linkedComboBoxSelection = new TallaNia.LinkedComboBox();
			this.panelSelection = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panelOptionalClimate.SuspendLayout();
			this.panel_from.SuspendLayout();
			this.panelSelection.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.panelOptionalClimate);
			this.panel1.Location = new System.Drawing.Point(0, 39);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(937, 322);
			this.panel1.TabIndex = 2;
			// 
			// panelOptionalClimate
			// 
			this.panelOptionalClimate.Controls.Add(this.button1);
			this.panelOptionalClimate.Controls.Add(this.label3);
			this.panelOptionalClimate.Controls.Add(this.linkedComboBox_OptClimates);
			this.panelOptionalClimate.Location = new System.Drawing.Point(2, 21);
			this.panelOptionalClimate.Name = "panelOptionalClimate";
			this.panelOptionalClimate.Size = new System.Drawing.Size(794, 39);
			this.panelOptionalClimate.TabIndex = 5;
			this.panelOptionalClimate.Visible = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(584, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(181, 30);
			this.button1.TabIndex = 21;
			this.button1.Text = "Go to optional climates";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(31, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "label3_";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBox_OptClimates
			// 
			this.linkedComboBox_OptClimates.FormattingEnabled = true;
			this.linkedComboBox_OptClimates.Items_Dynamical = true;
			this.linkedComboBox_OptClimates.LabelAssociated = this.label3;
			this.linkedComboBox_OptClimates.Location = new System.Drawing.Point(85, 6);
			this.linkedComboBox_OptClimates.Name = "linkedComboBox_OptClimates";
			this.linkedComboBox_OptClimates.Notify_Changes = true;
			this.linkedComboBox_OptClimates.Size = new System.Drawing.Size(490, 23);
			this.linkedComboBox_OptClimates.TabIndex = 3;
			// 
			// linkedComboBoxFromZones
			// 
			this.linkedComboBoxFromZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBoxFromZones.FormattingEnabled = true;
			this.linkedComboBoxFromZones.Items_Dynamical = false;
			this.linkedComboBoxFromZones.LabelAssociated = this.label1;
			this.linkedComboBoxFromZones.Location = new System.Drawing.Point(50, 7);
			this.linkedComboBoxFromZones.MaxDropDownItems = 20;
			this.linkedComboBoxFromZones.Name = "linkedComboBoxFromZones";
			this.linkedComboBoxFromZones.Notify_Changes = false;
			this.linkedComboBoxFromZones.Size = new System.Drawing.Size(403, 23);
			this.linkedComboBoxFromZones.TabIndex = 3;
			this.linkedComboBoxFromZones.SelectedIndexChanged += new System.EventHandler(this.linkedComboBoxFromZones_SelectedIndexChanged);
			// 
			// panel_from
			// 
			this.panel_from.Controls.Add(this.label1);
			this.panel_from.Controls.Add(this.linkedComboBoxFromZones);
			this.panel_from.Location = new System.Drawing.Point(316, 3);
			this.panel_from.Name = "panel_from";
			this.panel_from.Size = new System.Drawing.Size(481, 35);
			this.panel_from.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "From:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(31, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 15);
			this.label2.TabIndex = 5;
			this.label2.Text = "label2_";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBoxSelection
			// 
			this.linkedComboBoxSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBoxSelection.FormattingEnabled = true;
			this.linkedComboBoxSelection.Items_Dynamical = true;
			this.linkedComboBoxSelection.LabelAssociated = this.label2;
			this.linkedComboBoxSelection.Location = new System.Drawing.Point(84, 1);
			this.linkedComboBoxSelection.Name = "linkedComboBoxSelection";
			this.linkedComboBoxSelection.Notify_Changes = true;
			this.linkedComboBoxSelection.Size = new System.Drawing.Size(207, 23);
			this.linkedComboBoxSelection.TabIndex = 6;
			this.linkedComboBoxSelection.SelectedIndexChanged += new System.EventHandler(this.linkedComboBoxSelection_SelectedIndexChanged);
			// 
			// panelSelection
			// 
			this.panelSelection.Controls.Add(this.label2);
			this.panelSelection.Controls.Add(this.linkedComboBoxSelection);
			this.panelSelection.Location = new System.Drawing.Point(6, 10);
			this.panelSelection.Name = "panelSelection";
			this.panelSelection.Size = new System.Drawing.Size(295, 28);
			this.panelSelection.TabIndex = 7;
			// 
			// Form_File_Period_WUFIplus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(939, 363);
			this.Controls.Add(this.panelSelection);
			this.Controls.Add(this.panel_from);
			this.Controls.Add(this.panel1);
			this.Name = "Form_File_Period_WUFIplus";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.panel_from, 0);
			this.Controls.SetChildIndex(this.panelSelection, 0);
			this.panel1.ResumeLayout(false);
			this.panelOptionalClimate.ResumeLayout(false);
			this.panelOptionalClimate.PerformLayout();
			this.panel_from.ResumeLayout(false);
			this.panel_from.PerformLayout();
			this.panelSelection.ResumeLayout(false);
			this.panelSelection.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
