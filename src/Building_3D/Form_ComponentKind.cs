/*
 * A dialog edits a building component's type, the inner and outer zones it attaches to, its inner
 * and outer surface colours and two flags. The constructor copies the component into dcWork and
 * binds the linked controls to that copy's fields, so edits land there first. Colour picks may
 * alter entries of optWork, a private copy of the view options. CopyBackChangedData writes dcWork
 * back into the caller's component and triggers the follow-up recalculations, and AfterClosed
 * publishes the view options and refreshes component colours and the OpenGL view.
 */
using System;
using System.Windows.Forms;
using TallaNia;
using RS_Forms;
using BranoRia;

namespace Building_3D
{
    public class Form_ComponentKind : RS_Forms.Form_BaseExtDialog
 {
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.Label label2;
      private TallaNia.LinkedComboBox linkedComboBox2;
      private System.Windows.Forms.Label label1;
      private TallaNia.LinkedComboBox linkedComboBox1;
      private TallaNia.LinkedGroupRadioButton linkedGroupRadioButton1;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label3;
      private TallaNia.LinkedComboBox linkedComboBox4;
      private TallaNia.LinkedComboBox linkedComboBox3;
      private System.Windows.Forms.Panel panel4;
      private System.Windows.Forms.Panel panel3;
      private System.Windows.Forms.ColorDialog colorDialog1;
      private TallaNia.LinkedCheckBox linkedCheckBox1;
      private TallaNia.LinkedCheckBox linkedCheckBox2;
      /// <summary>
      /// dcOrig is the caller's component; it is written only in CopyBackChangedData, while all
      /// control bindings point at dcWork.
      /// </summary>
      private d_Component dcWork, dcOrig;
      private d_OptionsView optWork = new d_OptionsView();
      /// <summary>
      /// Set in CopyBackChangedData to true when dcWork and dcOrig differed in the gob_Sub_Attr_1
      /// set just before the copy back.
      /// </summary>
      public bool dataChanged3 = false;

      /// <summary>
      /// Erforderliche Designervariable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Edits a working copy, dcWork, and writes it back to dc only in CopyBackChangedData, so
      /// cancelling leaves the component untouched.
      /// </summary>
      public Form_ComponentKind(d_Component dc, d_Building Building)
      {
         InitializeComponent();

         base.Translate();

         HelpID = 1327;
        
         // The valid zone lists are prepared on the fresh copy before the component's values are
         // assigned and before the zone combos bind them.
         dcWork = new d_Component(Building.pVar);
         dcWork.Change_ValidListNumbers_IdentNrZone();
         dcWork.Change_ValidListNumbers_IdentNrZoneTo();
         // Only base attributes and key differences are taken over, the same set
         // CopyBackChangedData writes back.
         dcWork.Assign(dc, Num_GetObjects.gob_Base_Attr | Num_GetObjects.gob_Key_Diff);
         dcOrig = dc;

         // Colour clicks may change entries of the surface-colour list, so they work on a copy of
         // the view options and not on the global ones.
         optWork.Assign(SC_ProgData.Options.OptionsView);

         // The lists are filled before setData binds the colour indexes, so the stored index has
         // an entry to select.
         SC_ProgData.FillComboboxColorSurface(linkedComboBox3, optWork, dcWork.SurfaceIntern.colorSurface.Val);
         SC_ProgData.FillComboboxColorSurface(linkedComboBox4, optWork, dcWork.SurfaceExtern.colorSurface.Val);

         linkedComboBox1.setData(dcWork.IdentNrZone);
         linkedComboBox2.setData(dcWork.IdentNrZoneTo);
         linkedGroupRadioButton1.setData(dcWork.Art);
         linkedComboBox3.setData(dcWork.IdentNrColor_i);
         linkedComboBox4.setData(dcWork.IdentNrColor_e);
         linkedComboBox1.Enabled = true; // immer sinnvoll - nicht verändern
         // The outer-zone combo always follows the inner one's enabled state.
         linkedComboBox2.Enabled = linkedComboBox1.Enabled;
      
		   linkedCheckBox1.setData(dcWork.SetDefaultColor);
         linkedCheckBox2.setData(dcWork.ConditionalNotVisible);
      }

        /// <summary>
        /// Among the linked editors, only the type radio group triggers CheckColorDefault; changes
        /// from every other editor are ignored here.
        /// </summary>
        public override void EditorChangedData(object sender, object o)
        {
            if (sender == this.linkedGroupRadioButton1) CheckColorDefault();
        }

      private void linkedComboBox3_SelectedIndexChanged(object sender, EventArgs e)
      {
         // An index of -1 means nothing is selected, so the swatch keeps its current colour.
         if (linkedComboBox3.SelectedIndex < 0) return;
         ListData ld = (ListData)linkedComboBox3.Items[linkedComboBox3.SelectedIndex];
         // Each item's payload is an object array whose element 2 is the d_ColorSurface shown in
         // the swatch.
         panel3.BackColor = ((d_ColorSurface)((object[])ld.o)[2]).color_.Val;
      }

      /// <summary>
      /// Same swatch update as for the inner list, shown in panel4 for the outer surface.
      /// </summary>
      private void linkedComboBox4_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (linkedComboBox4.SelectedIndex < 0) return;
         ListData ld = (ListData)linkedComboBox4.Items[linkedComboBox4.SelectedIndex];
         panel4.BackColor = ((d_ColorSurface)((object[])ld.o)[2]).color_.Val;
      }

      private void panel3_Click(object sender, EventArgs e)
      {
         // A free colour can only be picked while the selected colour index is -1.
         if (dcWork.IdentNrColor_i.Val != -1) return;
         colorDialog1.Color = panel3.BackColor;
         if (colorDialog1.ShowDialog() == DialogResult.OK)
         {
            panel3.BackColor = colorDialog1.Color;
            d_ColorSurface d = (d_ColorSurface)linkedComboBox3.getActObject();
            d.color_.Val = panel3.BackColor;
            // The picked colour changes the listed entry itself; a negative KindNr also stores it
            // on the component's own surface.
            if (d.KindNr.Val < 0) dcWork.SurfaceIntern.colorSurface.Val = panel3.BackColor;
         }
      }

      /// <summary>
      /// Mirror of panel3_Click for the outer surface: it acts only while IdentNrColor_e is -1 and
      /// writes into SurfaceExtern.
      /// </summary>
      private void panel4_Click(object sender, EventArgs e)
      {
         if (dcWork.IdentNrColor_e.Val != -1) return;
         colorDialog1.Color = panel4.BackColor;
         if (colorDialog1.ShowDialog() == DialogResult.OK)
         {
            panel4.BackColor = colorDialog1.Color;
            d_ColorSurface d = (d_ColorSurface)linkedComboBox4.getActObject();
            d.color_.Val = panel4.BackColor;
            if (d.KindNr.Val < 0) dcWork.SurfaceExtern.colorSurface.Val = panel4.BackColor;
          }
      }
	
	   /// <summary>
	   /// With default colours on, both colours are recomputed from the original component's
	   /// inclination, then rebound and locked.
	   /// </summary>
	   private void CheckColorDefault()
      {
		   if (dcWork.SetDefaultColor.Val)
		   {
			   // The inclination comes from the original component, not from the working copy;
			   // rebinding the combos makes them show the recomputed colour indexes.
			   dcWork.setDefaultColors_(dcOrig.Inclination());
			   linkedComboBox3.setData(dcWork.IdentNrColor_i);
			   linkedComboBox4.setData(dcWork.IdentNrColor_e);
			   linkedComboBox3.Enabled = false;
			   linkedComboBox4.Enabled = false;
		   }
		   else
		   {
			   linkedComboBox3.Enabled = true;
			   linkedComboBox4.Enabled = true;
		   }
      }

      /// <summary>
      /// A change is reported when the copy differs in base attributes, key differences or the
      /// gob_Sub_Attr_2 set; OKpressed is not used.
      /// </summary>
      public override bool dataChanged(bool OKpressed)
      {
         return !dcWork.IdenticalAs(dcOrig, Num_GetObjects.gob_Base_Attr | Num_GetObjects.gob_Key_Diff | Num_GetObjects.gob_Sub_Attr_2);
      }
      
      public override void CopyBackChangedData()
      {
         // This must run before Assign overwrites dcOrig.Art, or a type change is never seen.
         if (dcWork.Art.Val != this.dcOrig.Art.Val) SC_ProgData.GeometryChanged();
         // This is also taken before the assign, because afterwards both objects would compare as
         // identical.
         dataChanged3 = !dcWork.IdenticalAs(dcOrig, Num_GetObjects.gob_Sub_Attr_1);
         this.dcOrig.Assign(dcWork, Num_GetObjects.gob_Base_Attr | Num_GetObjects.gob_Key_Diff);
         // Only a changed gob_Sub_Attr_1 set leads to the U-value call, the overhang display,
         // publishing optWork and the orientation list rebuild flag.
         if ( dataChanged3 )
         {
            dcOrig.try_Set_U(false);
            dcOrig.VisualizeWindowOverhang();
            SC_ProgData.Options.OptionsView.Assign( optWork );
            dcOrig.coCreateNewListPartOrientation = true;
         }

  	      // These steps run after every copy back, so the icon, U-value name and the building's
  	      // automatic data also follow a change of zone only.
  	      dcOrig.setIconNr_();
  	      dcOrig.SetUvalueName();
         dcOrig.pVar.Building.CalcAutomaticData();
     }

      /// <summary>
      /// Both zone combos share this handler. Only a new inner zone rebuilds the valid outer-zone
      /// list.
      /// </summary>
      private void linkedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (sender == linkedComboBox1) 
         {
            dcWork.Change_ValidListNumbers_IdentNrZoneTo();
            linkedComboBox2.setData(dcWork.IdentNrZoneTo);
         }

		   // Every zone change, inner or outer, re-applies the default-colour lock.
		   CheckColorDefault();
	   }

	/// <summary>
	/// The dialog may close only when SC_D.isOK accepts the inner and outer zone values; its
	/// message comes back through ertext.
	/// </summary>
	public override bool CanCloseAfterOKpressed(ref string ertext)
	{
		ertext = "";
		bool ok = SC_D.isOK(out ertext, dcWork.IdentNrZone, dcWork.IdentNrZoneTo);

		return ok;
	}

	/// <summary>
	/// Toggling the default-colour box locks or unlocks both colour combos together.
	/// </summary>
	private void linkedCheckBox1_CheckedChanged(object sender, EventArgs e)
	{
		CheckColorDefault();
	}

	/// <summary>
	/// This runs after OK and after cancel alike. The view is refreshed only when an OpenGL view
	/// exists.
	/// </summary>
	public override void AfterClosed(bool OKpressed)
      {
         // optWork is published only after OK and only when it differs; CopyBackChangedData may
         // already have assigned it when dataChanged3 was true.
         if (OKpressed && !optWork.IdenticalAs(SC_ProgData.Options.OptionsView)) SC_ProgData.Options.OptionsView.Assign(optWork);
         // Colours of the whole component list are recomputed even after cancel.
         dcOrig.pVar.Building.ListComponent.setColors();
         if (SC_ProgData.formOGL.OGL != null) SC_ProgData.formOGL.Refresh();
      }

      /// <summary>
      /// Die verwendeten Ressourcen bereinigen.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // components may be null when the designer created no container-owned parts.
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Vom Windows Form Designer generierter Code
      /// <summary>
      /// Both zone combos share linkedComboBox1_SelectedIndexChanged; panel1 and panel2 are
      /// inherited from the base dialog and only repositioned here, and the type group's three
      /// entries are not passed through translation.
      /// </summary>
      private void InitializeComponent() {
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.linkedComboBox2 = new TallaNia.LinkedComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.linkedComboBox1 = new TallaNia.LinkedComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.linkedCheckBox1 = new TallaNia.LinkedCheckBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.linkedComboBox4 = new TallaNia.LinkedComboBox();
			this.linkedComboBox3 = new TallaNia.LinkedComboBox();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.linkedGroupRadioButton1 = new TallaNia.LinkedGroupRadioButton();
			this.linkedCheckBox2 = new TallaNia.LinkedCheckBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 401);
			this.panel1.Size = new System.Drawing.Size(442, 54);
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(79, 0);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.linkedComboBox2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.linkedComboBox1);
			this.groupBox1.Location = new System.Drawing.Point(12, 117);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 104);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Attachment";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(5, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 15);
			this.label2.TabIndex = 8;
			this.label2.Text = "Outer side";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBox2
			// 
			this.linkedComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox2.FormattingEnabled = true;
			this.linkedComboBox2.Items_Dynamical = true;
			this.linkedComboBox2.LabelAssociated = this.label2;
			this.linkedComboBox2.Location = new System.Drawing.Point(85, 61);
			this.linkedComboBox2.Name = "linkedComboBox2";
			this.linkedComboBox2.Notify_Changes = false;
			this.linkedComboBox2.Size = new System.Drawing.Size(306, 23);
			this.linkedComboBox2.TabIndex = 7;
			this.linkedComboBox2.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 15);
			this.label1.TabIndex = 6;
			this.label1.Text = "Inner side";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBox1
			// 
			this.linkedComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox1.FormattingEnabled = true;
			this.linkedComboBox1.Items_Dynamical = true;
			this.linkedComboBox1.LabelAssociated = this.label1;
			this.linkedComboBox1.Location = new System.Drawing.Point(85, 29);
			this.linkedComboBox1.Name = "linkedComboBox1";
			this.linkedComboBox1.Notify_Changes = false;
			this.linkedComboBox1.Size = new System.Drawing.Size(305, 23);
			this.linkedComboBox1.TabIndex = 5;
			this.linkedComboBox1.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.linkedCheckBox1);
			this.groupBox2.Controls.Add(this.panel4);
			this.groupBox2.Controls.Add(this.panel3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.linkedComboBox4);
			this.groupBox2.Controls.Add(this.linkedComboBox3);
			this.groupBox2.Location = new System.Drawing.Point(12, 235);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(406, 114);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Color";
			// 
			// linkedCheckBox1
			// 
			this.linkedCheckBox1.AutoSize = true;
			this.linkedCheckBox1.Location = new System.Drawing.Point(76, 16);
			this.linkedCheckBox1.Name = "linkedCheckBox1";
			this.linkedCheckBox1.Notify_Changes = false;
			this.linkedCheckBox1.Set_Text = false;
			this.linkedCheckBox1.Size = new System.Drawing.Size(114, 19);
			this.linkedCheckBox1.TabIndex = 6;
			this.linkedCheckBox1.Text = "Set default color";
			this.linkedCheckBox1.UseVisualStyleBackColor = true;
			this.linkedCheckBox1.CheckedChanged += new System.EventHandler(this.linkedCheckBox1_CheckedChanged);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.White;
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Location = new System.Drawing.Point(345, 80);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(40, 24);
			this.panel4.TabIndex = 5;
			this.panel4.Click += new System.EventHandler(this.panel4_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Location = new System.Drawing.Point(345, 45);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(40, 24);
			this.panel3.TabIndex = 4;
			this.panel3.Click += new System.EventHandler(this.panel3_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 81);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(37, 15);
			this.label4.TabIndex = 3;
			this.label4.Text = "Outer";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 15);
			this.label3.TabIndex = 2;
			this.label3.Text = "Inner";
			// 
			// linkedComboBox4
			// 
			this.linkedComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox4.FormattingEnabled = true;
			this.linkedComboBox4.Items_Dynamical = false;
			this.linkedComboBox4.LabelAssociated = this.label4;
			this.linkedComboBox4.Location = new System.Drawing.Point(75, 81);
			this.linkedComboBox4.MaxDropDownItems = 20;
			this.linkedComboBox4.Name = "linkedComboBox4";
			this.linkedComboBox4.Notify_Changes = false;
			this.linkedComboBox4.Size = new System.Drawing.Size(263, 23);
			this.linkedComboBox4.TabIndex = 1;
			this.linkedComboBox4.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox4_SelectedIndexChanged);
			// 
			// linkedComboBox3
			// 
			this.linkedComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBox3.FormattingEnabled = true;
			this.linkedComboBox3.Items_Dynamical = false;
			this.linkedComboBox3.LabelAssociated = this.label3;
			this.linkedComboBox3.Location = new System.Drawing.Point(76, 45);
			this.linkedComboBox3.MaxDropDownItems = 20;
			this.linkedComboBox3.Name = "linkedComboBox3";
			this.linkedComboBox3.Notify_Changes = false;
			this.linkedComboBox3.Size = new System.Drawing.Size(263, 23);
			this.linkedComboBox3.TabIndex = 0;
			this.linkedComboBox3.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox3_SelectedIndexChanged);
			// 
			// colorDialog1
			// 
			this.colorDialog1.FullOpen = true;
			// 
			// linkedGroupRadioButton1
			// 
			this.linkedGroupRadioButton1.Items = new string[] {
        "Opaque...",
        "Transparent...",
        "Opening (not relevant)..."};
			this.linkedGroupRadioButton1.Items_Dynamical = true;
			this.linkedGroupRadioButton1.Location = new System.Drawing.Point(12, 12);
			this.linkedGroupRadioButton1.Name = "linkedGroupRadioButton1";
			this.linkedGroupRadioButton1.Notify_Changes = false;
			this.linkedGroupRadioButton1.Size = new System.Drawing.Size(407, 97);
			this.linkedGroupRadioButton1.TabIndex = 6;
			this.linkedGroupRadioButton1.TabStop = false;
			this.linkedGroupRadioButton1.Text = "Type";
			this.linkedGroupRadioButton1.Translate = false;

			// 
			// linkedCheckBox2
			// 
			this.linkedCheckBox2.AutoSize = true;
			this.linkedCheckBox2.Location = new System.Drawing.Point(17, 362);
			this.linkedCheckBox2.Name = "linkedCheckBox2";
			this.linkedCheckBox2.Notify_Changes = false;
			this.linkedCheckBox2.Set_Text = false;
			this.linkedCheckBox2.Size = new System.Drawing.Size(224, 19);
			this.linkedCheckBox2.TabIndex = 8;
			this.linkedCheckBox2.Text = "Conditional not visible/not selectable";
			this.linkedCheckBox2.UseVisualStyleBackColor = true;
			// 
			// Form_ComponentKind
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(442, 455);
			this.Controls.Add(this.linkedGroupRadioButton1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.linkedCheckBox2);
			this.Name = "Form_ComponentKind";
			this.ShowIcon = false;
			this.Text = "Kind of component";
			this.Controls.SetChildIndex(this.linkedCheckBox2, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.linkedGroupRadioButton1, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
      #endregion
   }
}
