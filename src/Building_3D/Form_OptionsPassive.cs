/*
 * Shows the passive-house options page. setData takes a d_Options object, uses the name of its
 * DefaultCertificateCriteria_PH value as the caption of the only group box, and binds the
 * drop-down list inside that box to the same value.
 */
namespace Building_3D {
  using System;
  using System.Windows.Forms;
  using BranoRia;
  using RS_Forms;
  using TallaNia;
  using JALLELIO;

  public class Form_OptionsPassive :Form_BaseIntDialog {

    #region Attribute

    /// <summary>
    /// Options object from the latest setData call; null until setData runs.
    /// </summary>
    d_Options opt;

    #endregion Attribute
    private GroupBox groupBox3;
    private LinkedComboBox linkedComboBoxDefaultCertificateCriteria;
    private System.ComponentModel.IContainer components = null;

    public Form_OptionsPassive () {
      // Controls must exist before Translate runs and before setData touches them.
      InitializeComponent ();

      Translate ();

      HelpID = 1469;
    }


    /// <summary>
    /// o must be a d_Options, or the cast throws. The caption is recomputed on each call from the
    /// current value's Name_(), replacing the designer placeholder "groupBox3", so the two lines
    /// must keep reading the same member.
    /// </summary>
    public override void setData (object o) {
      opt = (d_Options)o;
            groupBox3.Text = opt.DefaultCertificateCriteria_PH.Name_();
            linkedComboBoxDefaultCertificateCriteria.setData(opt.DefaultCertificateCriteria_PH);
    }

    protected override void Dispose (bool disposing) {
      if ( disposing && (components != null) ) {
        components.Dispose ();
      }

      base.Dispose (disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    private void InitializeComponent () {
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.linkedComboBoxDefaultCertificateCriteria = new TallaNia.LinkedComboBox();
      this.groupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.linkedComboBoxDefaultCertificateCriteria);
      this.groupBox3.Location = new System.Drawing.Point(13, 16);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(246, 67);
      this.groupBox3.TabIndex = 9;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "groupBox3";
      // 
      // linkedComboBoxDefaultCertificateCriteria
      // 
      this.linkedComboBoxDefaultCertificateCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.linkedComboBoxDefaultCertificateCriteria.FormattingEnabled = true;
      this.linkedComboBoxDefaultCertificateCriteria.Items_Dynamical = true;
      this.linkedComboBoxDefaultCertificateCriteria.LabelAssociated = null;
      this.linkedComboBoxDefaultCertificateCriteria.Location = new System.Drawing.Point(8, 31);
      this.linkedComboBoxDefaultCertificateCriteria.Name = "linkedComboBoxDefaultCertificateCriteria";
      this.linkedComboBoxDefaultCertificateCriteria.Notify_Changes = false;
      this.linkedComboBoxDefaultCertificateCriteria.Size = new System.Drawing.Size(229, 23);
      this.linkedComboBoxDefaultCertificateCriteria.TabIndex = 0;
      // 
      // Form_OptionsPassive
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(519, 433);
      this.Controls.Add(this.groupBox3);
      this.Name = "Form_OptionsPassive";
      // Moves the group box to the front, ahead of any controls already in the form's collection.
      this.Controls.SetChildIndex(this.groupBox3, 0);
      this.groupBox3.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion Vom Windows Form-Designer generierter Code
  }
}
