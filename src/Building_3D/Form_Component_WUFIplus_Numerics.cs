/*
 * Shows a component's seven calculation options as checkboxes and passes the same values on for
 * copying to other components. The checkboxes sit in three group boxes: two for the calculation
 * mode, three for special hygrothermal options and two for numerical parameters. If
 * getObjectsCopyFromTo is called with null, it reads the component stored by setData, so setData
 * must have run first.
 */
using BranoRia;
using RS_Forms;
using TallaNia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static TallaNia.SC_LinkedEdits;


namespace Building_3D
{
/// <summary>
/// Page for choosing which heat and moisture effects a component calculates, and its accuracy
/// options.
/// </summary>
public class Form_Component_WUFIplus_Numerics : Form_BaseIntDialog
  {
    #region Controls
  #region LinkedControls
  private GroupBox groupBox1;
  private LinkedCheckBox linkedCheckBox2;
  private LinkedCheckBox linkedCheckBox1;
  private GroupBox groupBox2;
  private LinkedCheckBox linkedCheckBox5;
  private LinkedCheckBox linkedCheckBox4;
  private LinkedCheckBox linkedCheckBox3;
  private GroupBox groupBox3;
  private LinkedCheckBox linkedCheckBox7;
  private LinkedCheckBox linkedCheckBox6;
  #endregion // LinkedControls
    #endregion // Controls

  // Data
  private d_Component dC = null;

  #region Init
  private IContainer components = null;
  public Form_Component_WUFIplus_Numerics()
  {
    this.InitializeComponent();
    // Translate runs after InitializeComponent, so the controls it works on already exist.
    Translate();
    this.HelpID = 1380;
  }
  #endregion // Init

  #region Data
  // setData(...)
  public override void setData(object o)
  {
    // Stored for getObjectsCopyFromTo, which falls back to this component when it is given null.
    dC = (d_Component)o;

    // The first argument is the DIN 4108-2 scope flag. Each checkbox is then paired with its
    // component value and a flag, which is true for heat transport and both numerical options.
    setDataOptional(SC_ProgData.Scope_DIN4108_2(), 
      linkedCheckBox1, dC.CalcHeatTransport, true ,
      linkedCheckBox2, dC.CalcMoistureTransport, false,

      linkedCheckBox3, dC.ExcludingCapilaryCond,  false,
      linkedCheckBox4, dC.ExcludingLatentHeatEvaporation, false,
      linkedCheckBox5, dC.ExcludingLatentHeatFusion, false,

      linkedCheckBox6, dC.IncreasedAccuracy, true,
      linkedCheckBox7, dC.AdaptedConvergence, true
      );

  }

  #endregion // Data

  #region getObjectsCopyFromTo
  public override void getObjectsCopyFromTo(Object o)
  {
    // In DIN 4108-2 scope this page offers nothing to copy.
    if (!SC_ProgData.Scope_DIN4108_2())
    {
      d_Component d = dC;
      // A non-null argument replaces dC as the source of the values. It must be a d_Component, or
      // the cast throws InvalidCastException.
      if (o != null) d = (d_Component)o;
      // The component comes first, followed by the seven options in the same order as setData.
      listObjectsAssignData.add(new Object[] {d,    d.CalcHeatTransport, d.CalcMoistureTransport,    d.ExcludingCapilaryCond,                d.ExcludingLatentHeatEvaporation,   d.ExcludingLatentHeatFusion,     d.IncreasedAccuracy,      d.AdaptedConvergence});  
    }

  }
  #endregion // getObjectsCopyFromTo

  #region Dispose
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  #endregion // Dispose

  #region InitializeComponent
  /// <summary>
  /// Layout is suspended on the form and on all three group boxes while their checkboxes are added.
  /// It resumes only once every control is placed.
  /// </summary>
  private void InitializeComponent()
  {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.linkedCheckBox2 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox1 = new TallaNia.LinkedCheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.linkedCheckBox5 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox4 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox3 = new TallaNia.LinkedCheckBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.linkedCheckBox7 = new TallaNia.LinkedCheckBox();
      this.linkedCheckBox6 = new TallaNia.LinkedCheckBox();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.linkedCheckBox2);
      this.groupBox1.Controls.Add(this.linkedCheckBox1);
      this.groupBox1.Location = new System.Drawing.Point(6, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(408, 108);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Mode of calculation";
      // 
      // linkedCheckBox2
      // 
      this.linkedCheckBox2.AutoSize = true;
      this.linkedCheckBox2.Location = new System.Drawing.Point(19, 60);
      this.linkedCheckBox2.Name = "linkedCheckBox2";
      this.linkedCheckBox2.Notify_Changes = true;
      this.linkedCheckBox2.Set_Text = true;
      this.linkedCheckBox2.Size = new System.Drawing.Size(121, 19);
      this.linkedCheckBox2.TabIndex = 1;
      this.linkedCheckBox2.Text = "linkedCheckBox2";
      this.linkedCheckBox2.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox1
      // 
      this.linkedCheckBox1.AutoSize = true;
      this.linkedCheckBox1.Location = new System.Drawing.Point(19, 28);
      this.linkedCheckBox1.Name = "linkedCheckBox1";
      this.linkedCheckBox1.Notify_Changes = true;
      this.linkedCheckBox1.Set_Text = true;
      this.linkedCheckBox1.Size = new System.Drawing.Size(121, 19);
      this.linkedCheckBox1.TabIndex = 0;
      this.linkedCheckBox1.Text = "linkedCheckBox1";
      this.linkedCheckBox1.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.linkedCheckBox5);
      this.groupBox2.Controls.Add(this.linkedCheckBox4);
      this.groupBox2.Controls.Add(this.linkedCheckBox3);
      this.groupBox2.Location = new System.Drawing.Point(6, 131);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(409, 120);
      this.groupBox2.TabIndex = 2;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Hygrothermal special options";
      // 
      // linkedCheckBox5
      // 
      this.linkedCheckBox5.AutoSize = true;
      this.linkedCheckBox5.Location = new System.Drawing.Point(21, 90);
      this.linkedCheckBox5.Name = "linkedCheckBox5";
      this.linkedCheckBox5.Notify_Changes = true;
      this.linkedCheckBox5.Set_Text = true;
      this.linkedCheckBox5.Size = new System.Drawing.Size(121, 19);
      this.linkedCheckBox5.TabIndex = 2;
      this.linkedCheckBox5.Text = "linkedCheckBox5";
      this.linkedCheckBox5.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox4
      // 
      this.linkedCheckBox4.AutoSize = true;
      this.linkedCheckBox4.Location = new System.Drawing.Point(21, 60);
      this.linkedCheckBox4.Name = "linkedCheckBox4";
      this.linkedCheckBox4.Notify_Changes = true;
      this.linkedCheckBox4.Set_Text = true;
      this.linkedCheckBox4.Size = new System.Drawing.Size(121, 19);
      this.linkedCheckBox4.TabIndex = 1;
      this.linkedCheckBox4.Text = "linkedCheckBox4";
      this.linkedCheckBox4.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox3
      // 
      this.linkedCheckBox3.AutoSize = true;
      this.linkedCheckBox3.Location = new System.Drawing.Point(21, 30);
      this.linkedCheckBox3.Name = "linkedCheckBox3";
      this.linkedCheckBox3.Notify_Changes = true;
      this.linkedCheckBox3.Set_Text = true;
      this.linkedCheckBox3.Size = new System.Drawing.Size(38, 19);
      this.linkedCheckBox3.TabIndex = 0;
      this.linkedCheckBox3.Text = "xx";
      this.linkedCheckBox3.UseVisualStyleBackColor = true;
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.linkedCheckBox7);
      this.groupBox3.Controls.Add(this.linkedCheckBox6);
      this.groupBox3.Location = new System.Drawing.Point(6, 262);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(408, 97);
      this.groupBox3.TabIndex = 3;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Numerical parameters";
      // 
      // linkedCheckBox7
      // 
      this.linkedCheckBox7.AutoSize = true;
      this.linkedCheckBox7.Location = new System.Drawing.Point(16, 62);
      this.linkedCheckBox7.Name = "linkedCheckBox7";
      this.linkedCheckBox7.Notify_Changes = true;
      this.linkedCheckBox7.Set_Text = true;
      this.linkedCheckBox7.Size = new System.Drawing.Size(121, 19);
      this.linkedCheckBox7.TabIndex = 1;
      this.linkedCheckBox7.Text = "linkedCheckBox7";
      this.linkedCheckBox7.UseVisualStyleBackColor = true;
      // 
      // linkedCheckBox6
      // 
      this.linkedCheckBox6.AutoSize = true;
      this.linkedCheckBox6.Location = new System.Drawing.Point(16, 32);
      this.linkedCheckBox6.Name = "linkedCheckBox6";
      this.linkedCheckBox6.Notify_Changes = true;
      this.linkedCheckBox6.Set_Text = true;
      this.linkedCheckBox6.Size = new System.Drawing.Size(121, 19);
      this.linkedCheckBox6.TabIndex = 0;
      this.linkedCheckBox6.Text = "linkedCheckBox6";
      this.linkedCheckBox6.UseVisualStyleBackColor = true;
      // 
      // Form_Component_WUFIplus_Numerics
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(440, 395);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox2);
      this.Name = "Form_Component_WUFIplus_Numerics";
      this.Controls.SetChildIndex(this.groupBox2, 0);
      this.Controls.SetChildIndex(this.groupBox1, 0);
      this.Controls.SetChildIndex(this.groupBox3, 0);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.ResumeLayout(false);

  }
  #endregion // InitializeComponent
}

  }
