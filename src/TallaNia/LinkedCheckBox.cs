/*
 * Binds a CheckBox to a data object: setData reads the checked state through EditedObject(true,
 * ref ...), and a later toggle writes the new state back through EditedObject(false, ref ...) and
 * then raises the change notifications. pData is cleared at the start of setData and assigned only
 * at its end, so Checked changes made while loading neither write back nor notify. The
 * two-argument setData shows a fixed state and leaves pData null, so toggles after it are never
 * written.
 */
namespace TallaNia
{
  using BranoRia;
  using System.Windows.Forms;
  using System.Drawing;
  using System.ComponentModel;

  public class LinkedCheckBox : CheckBox
  {
    private object pData;

    public bool Notify_Changes
    {
      get
      {
        return NotifyChanges;
      }
      set
      {
        NotifyChanges = value;
      }
    }

    public bool Set_Text
    {
      get
      {
        return setText;
      }
      set
      {
        setText = value;
      }
    }

    /// <summary>
    /// Handlers added by setNotifyChange, called on every written change before the SC_D
    /// notifications.
    /// </summary>
    private Notify_Change NotifyChange = null;
    /// <summary>
    /// When false, CheckedChanged skips SC_D.DataChangedNotify but still calls SC_D.Data_Changed.
    /// </summary>
    public bool NotifyChanges = true;
    /// <summary>
    /// When true, setData also copies the bound object's Name_() into Text.
    /// </summary>
    private bool setText = false;
    #region Vom Designer generierter Code

    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public LinkedCheckBox()
    {
      // Dieser Aufruf ist für den Komponenten-Designer erforderlich.
      InitializeComponent();
      pData = null;
    }

    /// <summary>
    /// A bare bool is shown disabled. For a C_BaseData_N, coReadOnly decides whether the box is
    /// enabled, and Checked changes only if the value read back is a bool. Any other object leaves
    /// Checked as it was and the box enabled.
    /// </summary>
    public void setData(object o)
    {
      bool readOnly = false;
      pData = null;
      if (o is bool)
      {
        Checked = (bool)o;
        readOnly = true;
      }
      else
      {
        object nass = null;
        if (o is C_BaseData_N)
        {
          readOnly = (o as C_BaseData_N).coReadOnly;
          (o as C_BaseData_N).EditedObject(true, ref nass);
          if (setText)
            Text = (o as C_BaseData_N).Name_();
        }
        if (nass is bool)
          Checked = (bool)nass;
        Enabled = true;
      }
      if (readOnly)
      {
        BackColor = SystemColors.Control;
        Enabled = false;
      }
      else
      {
        BackColor = SystemColors.Control;
        Enabled = true;
      }
      pData = o;
    }

    /// <summary>
    /// Shows coChecked on a disabled box without binding; o is used only for its name when Set_Text
    /// is on.
    /// </summary>
    public void setData(object o, bool coChecked)
    {
      pData = null;
      if (o is C_BaseData_N)
      {
        if (setText)
          Text = (o as C_BaseData_N).Name_();
      }
      Checked = coChecked;
      Enabled = false;
    }

    private void LinkedCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
      if (pData != null)
      {
        object nass = Checked;
        if (pData is C_BaseData_N)
          (pData as C_BaseData_N).EditedObject(false, ref nass);

        if (NotifyChange != null)
          NotifyChange(this, pData);
        if (NotifyChanges)
          SC_D.DataChangedNotify(this, pData);
        SC_D.Data_Changed();
      }
    }

    /// <summary>
    /// Adds to the existing handlers, so registering the same handler twice calls it twice.
    /// </summary>
    public void setNotifyChange(Notify_Change NotifyChange)
    {
      this.NotifyChange += NotifyChange;
    }

    private void LinkedCheckBox_MouseHover(object sender, System.EventArgs e)
    {
      SC_ToolTip.Assign(this, pData, 3, Height + 1, 0);
    }
    #endregion Vom Designer generierter Code
    #region Vom x-Designer generierter Code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom x-Designer generierter Code
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // LinkedCheckBox
      // 
      this.BackColor = System.Drawing.SystemColors.Control;
      this.UseVisualStyleBackColor = false;
      this.CheckedChanged += new System.EventHandler(this.LinkedCheckBox_CheckedChanged);
      this.MouseHover += new System.EventHandler(this.LinkedCheckBox_MouseHover);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion Vom x-Designer generierter Code
  }
}
