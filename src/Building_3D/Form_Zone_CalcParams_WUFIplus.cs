/*
 * Binds one zone's calculation parameters to linked controls in a dialog. setData receives a
 * d_CalcParameters object, passes it and its zone to the base dialog, and connects each control to
 * one parameter value. The initial CO2 value is converted to the unit chosen in the combo box,
 * both on load and whenever that selection changes. getObjectsCopyFromTo lists the zone and these
 * parameter values for the base class's copy handling.
 */
namespace Building_3D
{
  using System;
  using System.Windows.Forms;

  public class Form_Zone_CalcParams_WUFIplus : RS_Forms.Form_BaseIntDialog
  {
    /// <summary>
    /// Set by setData; the combo box handler and getObjectsCopyFromTo read it, so they need setData
    /// to have run first.
    /// </summary>
    private d_CalcParameters dCP;
    private System.Windows.Forms.GroupBox groupBox1;
    private TallaNia.LinkedTextBox linkedTextBox1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private TallaNia.LinkedTextBox linkedTextBox3;
    private TallaNia.LinkedTextBox linkedTextBox2;
    private System.Windows.Forms.Label label1;
    private TallaNia.LinkedGroupRadioButton linkedGroupRadioButton1;
    private System.Windows.Forms.Label label4;
    private TallaNia.LinkedTextBox linkedTextBox4;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label6;
    private TallaNia.LinkedTextBox linkedTextBox6;
    private TallaNia.LinkedTextBox linkedTextBox7;
    private TallaNia.LinkedGroupRadioButton linkedGroupRadioButton_NegativeAirBalance;
    private System.Windows.Forms.Label label5;
    private TallaNia.LinkedComboBox linkedComboBox_UnitInitialCO2;
    private System.Windows.Forms.Label label7;
    private System.ComponentModel.IContainer components = null;

    public Form_Zone_CalcParams_WUFIplus()
    {
      this.InitializeComponent();
      Translate();
      base.HelpID = 51;
    }

    public override void setData(Object o)
    {
      this.dCP  = (d_CalcParameters)o;
      base.set_Data(o, this.dCP.dZ);

      // Converting before linkedTextBox3 is bound makes its first display use the stored unit.
      this.dCP.InitialCO2Concentration.Change_UNITid((UNITid)this.dCP.Unit_InitialCO2Concentration.Val);

      // In DIN 4108-2 scope the initial temperature is a fixed, read-only value in a new String_NV
      // not stored in dCP: 20.0 when BuildingType_DIN4108 is 1, otherwise 21.0, bounded to
      // -50..50.
      if (SC_ProgData.Scope_DIN4108_2())
      {
        // DIN4108-2
        double i_Temp_Setpoint = 21.0;
        if (this.dCP.dZ.DIN4108_2_Zone.BuildingType_DIN4108.Val == 1)
          i_Temp_Setpoint = 20.0;

        linkedTextBox1.setData(new BranoRia.String_NV("Initial temperature", UNITid.TEMPERATURE, 
                                                          i_Temp_Setpoint, 5, -50.0, 50.0));
        this.linkedTextBox1.ReadOnly = true;
      }
      else
      {
        // WUFI plus
        this.linkedTextBox1.setData(this.dCP.InitialTemperature);
        this.linkedTextBox1.ReadOnly = false;
      }

      this.linkedTextBox2.setData(this.dCP.InitialRelHumidity);
      this.linkedTextBox3.setData(this.dCP.InitialCO2Concentration);

      linkedGroupRadioButton1.setData(this.dCP.KindSolarDistribution);

      this.linkedTextBox4.setData(this.dCP.SolarRadDirectToAir);
      linkedComboBox_UnitInitialCO2.setData(this.dCP.Unit_InitialCO2Concentration);
      linkedGroupRadioButton_NegativeAirBalance.setData(this.dCP.dZ.Conditions.IfNegativeAirBalance);
    }

    private void linkedComboBox_UnitInitialCO2_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The text box is bound again after conversion so it shows the number in the new unit.
      this.dCP.InitialCO2Concentration.Change_UNITid((UNITid)this.dCP.Unit_InitialCO2Concentration.Val);
      linkedTextBox3.setData(this.dCP.InitialCO2Concentration);
    }

    public override void getObjectsCopyFromTo(object o)
    {
      d_Zone dZint = dCP.dZ;
      // Nothing is listed unless coCanCopyData allows it for the dialog's own zone; a non-null o
      // then replaces that zone as the source of the values.
      if (dZint.pVar.coCanCopyData(dZint))
      {
        if (o != null)
          dZint = (d_Zone)o;

        listObjectsAssignData.add(new object[] { dZint, 
                                                 dZint.CalcParams.InitialTemperature,
                                                 dZint.CalcParams.InitialRelHumidity,
                                                 dZint.CalcParams.InitialCO2Concentration,
                                                 dZint.CalcParams.KindSolarDistribution,
                                                 dZint.CalcParams.SolarRadDirectToAir, 
                                                 dZint.CalcParams.Unit_InitialCO2Concentration, 
                                                 dZint.Conditions.IfNegativeAirBalance});
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// groupBox2 is created hidden, and setData binds neither linkedTextBox6 nor linkedTextBox7.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      label5 = new System.Windows.Forms.Label();
      linkedComboBox_UnitInitialCO2 = new TallaNia.LinkedComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.linkedTextBox3 = new TallaNia.LinkedTextBox();
      this.linkedTextBox2 = new TallaNia.LinkedTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.linkedTextBox1 = new TallaNia.LinkedTextBox();
      this.linkedGroupRadioButton1 = new TallaNia.LinkedGroupRadioButton();
      this.label4 = new System.Windows.Forms.Label();
      this.linkedTextBox4 = new TallaNia.LinkedTextBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.label6 = new System.Windows.Forms.Label();
      this.linkedTextBox6 = new TallaNia.LinkedTextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.linkedTextBox7 = new TallaNia.LinkedTextBox();
      this.linkedGroupRadioButton_NegativeAirBalance = new TallaNia.LinkedGroupRadioButton();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(label5);
      this.groupBox1.Controls.Add(linkedComboBox_UnitInitialCO2);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.linkedTextBox3);
      this.groupBox1.Controls.Add(this.linkedTextBox2);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.linkedTextBox1);
      this.groupBox1.Location = new System.Drawing.Point(6, 6);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(308, 128);
      this.groupBox1.TabIndex = 1;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Initial room conditions";
      // 
      // label5
      // 
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(170, 75);
      label5.Name = "label5";
      label5.Size = new System.Drawing.Size(48, 15);
      label5.TabIndex = 7;
      label5.Text = "label5_";
      label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // linkedComboBox_UnitInitialCO2
      // 
      linkedComboBox_UnitInitialCO2.FormattingEnabled = true;
      linkedComboBox_UnitInitialCO2.Items_Dynamical = true;
      linkedComboBox_UnitInitialCO2.LabelAssociated = label5;
      linkedComboBox_UnitInitialCO2.Location = new System.Drawing.Point(222, 72);
      linkedComboBox_UnitInitialCO2.Name = "linkedComboBox_UnitInitialCO2";
      linkedComboBox_UnitInitialCO2.Notify_Changes = true;
      linkedComboBox_UnitInitialCO2.Size = new System.Drawing.Size(81, 23);
      linkedComboBox_UnitInitialCO2.TabIndex = 6;
      linkedComboBox_UnitInitialCO2.SelectedIndexChanged += new System.EventHandler(linkedComboBox_UnitInitialCO2_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(181, 101);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(32, 15);
      this.label3.TabIndex = 5;
      this.label3.Text = "xx_x";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(181, 46);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(32, 15);
      this.label2.TabIndex = 4;
      this.label2.Text = "xx_x";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // linkedTextBox3
      // 
      this.linkedTextBox3.LabelAssociated = this.label3;
      this.linkedTextBox3.Location = new System.Drawing.Point(222, 99);
      this.linkedTextBox3.Name = "linkedTextBox3";
      this.linkedTextBox3.Notify_Changes = true;
      this.linkedTextBox3.Size = new System.Drawing.Size(81, 21);
      this.linkedTextBox3.TabIndex = 3;
      // 
      // linkedTextBox2
      // 
      this.linkedTextBox2.LabelAssociated = this.label2;
      this.linkedTextBox2.Location = new System.Drawing.Point(222, 44);
      this.linkedTextBox2.Name = "linkedTextBox2";
      this.linkedTextBox2.Notify_Changes = true;
      this.linkedTextBox2.Size = new System.Drawing.Size(81, 21);
      this.linkedTextBox2.TabIndex = 2;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(179, 20);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(32, 15);
      this.label1.TabIndex = 1;
      this.label1.Text = "xx_x";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // linkedTextBox1
      // 
      this.linkedTextBox1.LabelAssociated = this.label1;
      this.linkedTextBox1.Location = new System.Drawing.Point(222, 18);
      this.linkedTextBox1.Name = "linkedTextBox1";
      this.linkedTextBox1.Notify_Changes = true;
      this.linkedTextBox1.Size = new System.Drawing.Size(81, 21);
      this.linkedTextBox1.TabIndex = 0;
      // 
      // linkedGroupRadioButton1
      // 
      this.linkedGroupRadioButton1.Items = new string[] {
        "Item1",
        "Item2"};
      this.linkedGroupRadioButton1.Items_Dynamical = true;
      this.linkedGroupRadioButton1.Location = new System.Drawing.Point(6, 141);
      this.linkedGroupRadioButton1.Name = "linkedGroupRadioButton1";
      this.linkedGroupRadioButton1.Notify_Changes = true;
      this.linkedGroupRadioButton1.Size = new System.Drawing.Size(310, 74);
      this.linkedGroupRadioButton1.TabIndex = 2;
      this.linkedGroupRadioButton1.TabStop = false;
      this.linkedGroupRadioButton1.Text = "xxx";
      this.linkedGroupRadioButton1.Translate = false;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(193, 228);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(32, 15);
      this.label4.TabIndex = 7;
      this.label4.Text = "xx_x";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // linkedTextBox4
      // 
      this.linkedTextBox4.LabelAssociated = this.label4;
      this.linkedTextBox4.Location = new System.Drawing.Point(232, 226);
      this.linkedTextBox4.Name = "linkedTextBox4";
      this.linkedTextBox4.Notify_Changes = true;
      this.linkedTextBox4.Size = new System.Drawing.Size(81, 21);
      this.linkedTextBox4.TabIndex = 6;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.label6);
      this.groupBox2.Controls.Add(this.linkedTextBox6);
      this.groupBox2.Controls.Add(this.label7);
      this.groupBox2.Controls.Add(this.linkedTextBox7);
      this.groupBox2.Location = new System.Drawing.Point(406, 190);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(310, 74);
      this.groupBox2.TabIndex = 6;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Accuracy of the calculation";
      this.groupBox2.Visible = false;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(170, 45);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(48, 15);
      this.label6.TabIndex = 4;
      this.label6.Text = "label6_";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // linkedTextBox6
      // 
      this.linkedTextBox6.LabelAssociated = this.label6;
      this.linkedTextBox6.Location = new System.Drawing.Point(224, 42);
      this.linkedTextBox6.Name = "linkedTextBox6";
      this.linkedTextBox6.Notify_Changes = true;
      this.linkedTextBox6.Size = new System.Drawing.Size(81, 21);
      this.linkedTextBox6.TabIndex = 2;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(169, 18);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(48, 15);
      this.label7.TabIndex = 1;
      this.label7.Text = "label7_";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // linkedTextBox7
      // 
      this.linkedTextBox7.LabelAssociated = this.label7;
      this.linkedTextBox7.Location = new System.Drawing.Point(224, 16);
      this.linkedTextBox7.Name = "linkedTextBox7";
      this.linkedTextBox7.Notify_Changes = true;
      this.linkedTextBox7.Size = new System.Drawing.Size(81, 21);
      this.linkedTextBox7.TabIndex = 0;
      // 
      // linkedGroupRadioButton_NegativeAirBalance
      // 
      this.linkedGroupRadioButton_NegativeAirBalance.Items = new string[] {
        "Item1",
        "Item2"};
      this.linkedGroupRadioButton_NegativeAirBalance.Items_Dynamical = true;
      this.linkedGroupRadioButton_NegativeAirBalance.Location = new System.Drawing.Point(334, 6);
      this.linkedGroupRadioButton_NegativeAirBalance.Name = "linkedGroupRadioButton_NegativeAirBalance";
      this.linkedGroupRadioButton_NegativeAirBalance.Notify_Changes = false;
      this.linkedGroupRadioButton_NegativeAirBalance.Size = new System.Drawing.Size(401, 82);
      this.linkedGroupRadioButton_NegativeAirBalance.TabIndex = 21;
      this.linkedGroupRadioButton_NegativeAirBalance.TabStop = false;
      this.linkedGroupRadioButton_NegativeAirBalance.Text = "xxx";
      this.linkedGroupRadioButton_NegativeAirBalance.Translate = false;
      // 
      // Form_Zone_CalcParams_WUFIplus
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(765, 355);
      this.Controls.Add(this.linkedGroupRadioButton_NegativeAirBalance);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.linkedTextBox4);
      this.Controls.Add(this.linkedGroupRadioButton1);
      this.Controls.Add(this.groupBox1);
      this.Name = "Form_Zone_CalcParams_WUFIplus";
      this.Controls.SetChildIndex(this.groupBox1, 0);
      this.Controls.SetChildIndex(this.linkedGroupRadioButton1, 0);
      this.Controls.SetChildIndex(this.linkedTextBox4, 0);
      this.Controls.SetChildIndex(this.label4, 0);
      this.Controls.SetChildIndex(this.groupBox2, 0);
      this.Controls.SetChildIndex(this.linkedGroupRadioButton_NegativeAirBalance, 0);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
