/*
 * A dialog tab that lets the user pick one distribution entry of an HVAC system and edit its
 * period data in an embedded Form_File_Period_WUFIplus. When Definition.Val is 1200, the entries
 * are split distribution units with MaxRecirculationAirFlow; otherwise they are TabKlimaBrunnen
 * entries with periodsFlowTemperature. The static lastindex keeps the chosen entry across
 * instances and reloads. coExit mutes the selection handler while setData refills the combo box,
 * and setData then calls the handler once itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RS_Forms;
using MelmeLio;
using BranoRia;

namespace Building_3D
{
    public class Form_HVACDistributionFlows : Form_BaseIntDialog
  {
    #region Fields
    /// <summary>
    /// Static, so every instance of this form shares it; -1 means nothing is selected.
    /// </summary>
    static public int lastindex = -1;
    /// <summary>
    /// Starts true so selection events raised before setData finishes are ignored.
    /// </summary>
    private bool coExit = true;

    private d_HVACsys dHVACsys;
    private Form_File_Period_WUFIplus ff;
    #region designer    
    private ComboBox comboBoxTABSDEV;
    private Label label1;
    private Panel panel1;
    private Panel panel2;
    #endregion

    #endregion

    #region Constructor
    // designer-constructor 
    public Form_HVACDistributionFlows()
    {
      InitializeComponent();
      Translate();
      HelpID = 86;

      // The period editor is created once and docked into panel1. Each selection passes it a
      // different data object.
      ff = new Form_File_Period_WUFIplus(PeriodsNr.HVACdevice_OnOff);
      ff.Dock = DockStyle.Fill;
      ff.Parent = panel1;
    }
    #endregion

    #region basic functions dialog
    public override void setData(object o)
    {
      coExit = true;

      dHVACsys = (d_HVACsys)o;
      set_Data(o, null);

      comboBoxTABSDEV.Items.Clear();
      if (dHVACsys.Definition.Val == 1200)
      {
        foreach (d_SplitDistributionUnit d in dHVACsys.Distribution.List_SplitDistributionUnit) comboBoxTABSDEV.Items.Add(d);
        // Clamps the remembered index to the list. With 2 entries, 5 becomes 1. With an empty
        // list, any index of 0 or more becomes -1.
        if (lastindex > dHVACsys.Distribution.List_SplitDistributionUnit.Count - 1) lastindex = dHVACsys.Distribution.List_SplitDistributionUnit.Count - 1;
        // A list that is not empty but has no selection starts at its first entry.
        if (lastindex < 0 && dHVACsys.Distribution.List_SplitDistributionUnit.Count > 0) lastindex = 0;
      }
      else
      {
        foreach (d_TabKlimaBrunnen d in dHVACsys.Distribution.List_TabKlimaBrunnen) comboBoxTABSDEV.Items.Add(d);
        if (lastindex > dHVACsys.Distribution.List_TabKlimaBrunnen.Count - 1) lastindex = dHVACsys.Distribution.List_TabKlimaBrunnen.Count - 1;
        if (lastindex < 0 && dHVACsys.Distribution.List_TabKlimaBrunnen.Count > 0) lastindex = 0;
      }
      // This runs while coExit is still true, so the handler it triggers returns at once.
      comboBoxTABSDEV.SelectedIndex = lastindex;
      coExit = false;
      // A direct call with null arguments loads the period editor for the restored selection.
      comboBoxTABSDEV_SelectedIndexChanged(null, null);
    }
    #endregion

    #region combobox
    private void comboBoxTABSDEV_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (coExit) return;
      if (dHVACsys.Definition.Val == 1200)
      {
        if (dHVACsys.Distribution.List_SplitDistributionUnit.Count > 0)
        {
          lastindex = comboBoxTABSDEV.SelectedIndex;
          // Returns without changing the editor's visibility, so it keeps whatever it showed
          // before.
          if (lastindex < 0) return;
          d_SplitDistributionUnit d = (d_SplitDistributionUnit)dHVACsys.Distribution.List_SplitDistributionUnit[lastindex];
          ff.setData(d.MaxRecirculationAirFlow);
          ff.Visible = true;
        }
        else ff.Visible = false;
      }
      else
      {
        if (dHVACsys.Distribution.List_TabKlimaBrunnen.Count > 0)
        {
          lastindex = comboBoxTABSDEV.SelectedIndex;
          if (lastindex < 0) return;
          d_TabKlimaBrunnen d = (d_TabKlimaBrunnen)dHVACsys.Distribution.List_TabKlimaBrunnen[lastindex];
          ff.setData(d.periodsFlowTemperature);
          ff.Visible = true;
        }
        else ff.Visible = false;
      }
    }
    #endregion

    public override void YourTabSelected()
    {
      // Rebuilds the list whenever the tab is shown, so added or removed entries appear. It does
      // nothing until setData has first supplied a system.
      if (dHVACsys != null) setData(dHVACsys);
    }

    #region designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    // Windows Form Designer generated code
    private void InitializeComponent()
    {
            comboBoxTABSDEV = new ComboBox();
            label1 = new Label();
            panel1 = new Panel();
            panel2 = new Panel();
            panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTABSDEV
            // 
            comboBoxTABSDEV.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTABSDEV.FormattingEnabled = true;
            comboBoxTABSDEV.Location = new System.Drawing.Point(80, 8);
            comboBoxTABSDEV.Name = "comboBoxTABSDEV";
            comboBoxTABSDEV.Size = new System.Drawing.Size(435, 23);
            comboBoxTABSDEV.TabIndex = 1;
            comboBoxTABSDEV.SelectedIndexChanged += new EventHandler(comboBoxTABSDEV_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(44, 15);
            label1.TabIndex = 2;
            label1.Text = "Device";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = System.Drawing.SystemColors.Control;
            panel1.Location = new System.Drawing.Point(2, 42);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1049, 630);
            panel1.TabIndex = 3;
            // 
            // panel2
            // 
            panel2.Controls.Add(comboBoxTABSDEV);
            panel2.Controls.Add(label1);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1051, 37);
            panel2.TabIndex = 4;
            // 
            // Form_HVACDistributionFlows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1051, 675);
            this.Controls.Add(panel2);
            this.Controls.Add(panel1);
            this.Name = "Form_HVACDistributionFlows";
            this.Controls.SetChildIndex(panel1, 0);
            this.Controls.SetChildIndex(panel2, 0);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion


  }
}
