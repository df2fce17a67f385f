/*
 * Shows one radio button for each string in Items_ inside a GroupBox and binds the checked button
 * to an integer held by a data object. setData reads the value with EditedObject(true, ...). With
 * ItemsDynamical and named data, it rebuilds the buttons from list entries and checks the one
 * whose Nr matches; otherwise it treats the value as the index of a button. coNotify is cleared
 * during setData and UpdateData so that checks made by code do not reach Notify_Change or
 * DataChangedNotify. Each Linked_RadioButton calls RadioButtonCheckedChanged through a delegate.
 * SetGeometry stacks the buttons after each rebuild and on resize.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace BranoRia
{
  public class LinkedGroupRadioButton : System.Windows.Forms.GroupBox
  {
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Two placeholder captions, so a new group shows buttons before any data is set.
    /// </summary>
    private string[] Items_ = { "Item1", "Item2" };
    public bool ItemsDynamical = false;
    public bool NotifyChanges = true;
    private bool translate = true;
    object pData;

    Notify_Change NotifyChange;

    public string[] Items
    {
      get { return Items_; }
      // Assigning captions rebuilds the buttons without list entries, so their ld stays unset.
      set
      {
        Items_ = value;
        setItems_(null);
        
      }
    }
    public bool Items_Dynamical
    {
      get { return ItemsDynamical; }
      set { ItemsDynamical = value; }
    }
    public bool Notify_Changes
    {
      get { return NotifyChanges; }
      set { NotifyChanges = value; }
    }
    public bool Translate
    {
      get { return translate; }
      set { translate = value; }
    }


    public LinkedGroupRadioButton()
    {
      InitializeComponent();
      setItems_(null);
      pData = null;
    }

    public delegate void DataChanged();
    private RadioButton[] RadioButtons = null;

    public event DataChanged onDataChanged;

    /// <summary>
    /// When false, check changes made by code skip Notify_Change and DataChangedNotify.
    /// </summary>
    private bool coNotify = true;
 
    /// <summary>
    /// Hides and disposes the old buttons, then creates one Linked_RadioButton per caption,
    /// parented to this group and tied to RadioButtonCheckedChanged. lp, when given, needs at least
    /// as many entries as there are captions, since button i takes lp[i].
    /// </summary>
    public void setItems_(ArrayList lp)
    {
      
      if ( RadioButtons!=null)
      {
        
        foreach (Linked_RadioButton rb in RadioButtons)
        {
          
          rb.Visible = false;
          
          rb.Dispose();
        }
      }

      int anz = Items_.Length;
     
      if (anz > 0)
      {
        RadioButtons = new RadioButton[anz]  ;
        
        for (int i = 0; i < anz; i++)
        {
          
            Linked_RadioButton lrb =  new Linked_RadioButton();
            lrb.index_ = i;
            lrb.Parent = this;
            lrb.onCheckeChanged_ = new RadioButtonCheckedChanged(RadioButtonCheckedChanged);
            RadioButtons[i] = lrb;
            lrb.Text = Items_[i];
          
          if (lp != null) lrb.ld = (ListData)lp[i];

        }
      }

      SetGeometry();
    
    }
    public void SetGeometry()
    {
      int anz = Items_.Length;
      
      if (anz > 0)
      {
       Linked_RadioButton lrb = (Linked_RadioButton)RadioButtons[0];
        int dy1 = (int)(0.6 * lrb.Height);
        // The first button's height sets the spacing. For example, height 20 gives dy1 = 12; in a
        // group 100 high with 3 buttons, dy = (100 - 12 - 2) / 3 = 28 and da = 4. The buttons then
        // sit at tops 16, 44 and 72, with left 6 and width Width - 8.
        int dy = Math.Max(0, (Height - dy1 - (int)(0.24 * dy1)) / anz);
        int da = Math.Max(0, (dy-lrb.Height)/2);
        int c = dy1 + da;

        dy1 = dy1 / 2;
        for (int i = 0; i < anz; i++)
        {

        
          lrb = (Linked_RadioButton)RadioButtons[i];
          lrb.index_ = i ;
          lrb.Top =  c;
          lrb.Left = dy1;
          lrb.Width = Width - dy1 - 2;
          c += dy;
        }
      }
    
    }
    public void setData(object o)
    {
      // Checks made while rebinding must not be reported as user changes.
      coNotify = false;

      pData = null;
      NamedData nd = null;
      object Data = null;
      if (o is C_BaseData) (o as C_BaseData).EditedObject(true, ref Data);
      else if (o is C_BaseData_N)
      {
        ((C_BaseData_N)o).EditedObject(true, ref Data);
        nd = (o as C_BaseData_N).getNamedData();
      }
      if (Data is Int32)
      {
        int indexSelected = -1;
        int nrSelected = (int)Data;


        if (ItemsDynamical && nd != null)
        {
          ArrayList alp = new ArrayList();
          SC_D.setActListListData(nd.IndexList);
          // The group caption comes from SC_D.tr of the named data's name.
          this.Text = SC_D.tr(nd.Name);
          int index = -1;
          if (nd.ValidNumbers == null)
          {
            // This path takes every entry of the current list, including Nr 0, whereas the
            // ValidNumbers path skips Nr 0.
            foreach (ListData ld in  SC_D.ActListListData)
            {
              alp.Add(ld);
              index++;
              if (nrSelected == ld.Nr) indexSelected = index;
            }
          }
          else
          {
            for (int i = 0; i < nd.ValidNumbers.Length; i++)
            {
              int nr = nd.ValidNumbers[i];
              ListData ld = SC_D.getListDatafromNr(nr);
              if (ld.Nr != 0)
              {
                alp.Add(ld);
                index++;
                if (nrSelected == ld.Nr) indexSelected = index;
              }
            }
          }
          Items_ = new string[alp.Count];
          for (int i = 0; i < alp.Count; i++)
          {
            ListData ld = (ListData)alp[i];
            Items_[i] = ld.Name;
          }
         
          setItems_(alp);
        }
        else
        {
        
          // In static mode the stored integer is the button index itself; the range check below
          // ignores values outside the buttons.
          indexSelected = nrSelected;
        }
        foreach (Linked_RadioButton rb in RadioButtons)
        {
          // pData is still null here, so the buttons hold no bound object while their Checked
          // state is reset; they get o only after the check is set.
          rb.pData = pData;
          rb.Checked = false;
        }

        if (indexSelected >= 0 && indexSelected < RadioButtons.Length)  RadioButtons[indexSelected].Checked = true;
          
        pData = o;

        foreach (Linked_RadioButton rb in RadioButtons)
        {
          rb.pData = o;
         
        }

       
      }
      coNotify = true;
    }
    /// <summary>
    /// Re-checks the buttons from the stored value without rebuilding them. Dynamic mode compares
    /// with each button's ld.Nr, so every button needs an ld; static mode compares with the
    /// button's index.
    /// </summary>
    public void UpdateData()
    {
      coNotify = false;
      if (pData != null)
      {
        object o = null;
        if (pData is C_BaseData) (pData as C_BaseData).EditedObject(true, ref o);
        else if (pData is C_BaseData_N) ((C_BaseData_N)pData).EditedObject(true, ref o);

        if (o is Int32)
        {
          int nr_ = (int)o;
          foreach (Linked_RadioButton rb in RadioButtons)
          {
            rb.Checked = false;
          }
          foreach (Linked_RadioButton rb in RadioButtons)
          {
            rb.Checked = false;
            if (ItemsDynamical) rb.Checked = nr_ == rb.ld.Nr;
            else rb.Checked = nr_ == rb.index_;
          }
           
        }
      }
      coNotify = true;
    }
    private void RadioButtonCheckedChanged(int indexRB)
    {

      if (coNotify && pData != null)
      {
        if (NotifyChange != null) NotifyChange(this, pData);

        if (NotifyChanges)
        {
          SC_D.DataChangedNotify(this, pData);

        }

      }
      // onDataChanged and SC_D.Data_Changed run even while coNotify is false, so they also fire
      // for changes made by setData and UpdateData.
      if (onDataChanged != null) onDataChanged();
      if (pData != null) SC_D.Data_Changed();
    }

    public void setNotifyChange(Notify_Change NotifyChange)
    {
      this.NotifyChange += NotifyChange;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Vom Designer generierter Code

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.SizeChanged += new System.EventHandler(this.LinkedGroupRadioButton_SizeChanged);
      this.ResumeLayout(false);

    }
    #endregion

    private void LinkedGroupRadioButton_SizeChanged(object sender, EventArgs e)
    {
      // Re-lays out the buttons whenever the group is resized.
      SetGeometry();
    }

    /// <summary>
    /// Clears and disables every button, then checks the given index if it is below the button
    /// count. coNotify stays set, so these checks are reported.
    /// </summary>
    public void setItemCheckedAndDisable(int indexChecked)
    {
      if (RadioButtons != null)
      {
        foreach (RadioButton rb in RadioButtons)
        {
            rb.Checked = false;
            rb.Enabled = false;
      
        }

        if (indexChecked < RadioButtons.Length) RadioButtons[indexChecked].Checked = true;
      }
    }
   
     
   } 
}
