/*
 * Binds a ComboBox to one data object and writes the user's edits back to it. setData takes a
 * plain string or int and shows it read-only and disabled, leaving the control unbound. For the
 * two base-data types it reads the stored value with EditedObject(true, ...) and sets the control
 * up either as editable text or as a list of numbered ListData entries. User changes go back
 * through EditedObject(false, ...) from the TextChanged handler in text mode or the
 * SelectedIndexChanged handler in number mode. The handler then calls the registered Notify_Change
 * callbacks, then SC_D.DataChangedNotify if NotifyChanges is set, and always SC_D.Data_Changed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BranoRia
{
  public class LinkedComboBox : System.Windows.Forms.ComboBox
  {
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// When true, setData rebuilds Items from the named data's list; when false, Items come from
    /// Add_Item and the stored number only selects among them.
    /// </summary>
    public bool ItemsDynamical = false;
    /// <summary>
    /// The bound object. It is null while unbound and for the whole of setData, so the change
    /// handlers skip everything setData does to Text and SelectedIndex.
    /// </summary>
    object pData = null;
    Label label_ = null;
    /// <summary>
    /// EditText and EditInt choose which of the two change handlers writes back; setData derives
    /// them from the type of the stored value.
    /// </summary>
    bool EditText;
    bool EditInt;
    public bool NotifyChanges = true;

    Notify_Change NotifyChange;

    public bool Items_Dynamical
    {
      get { return ItemsDynamical; }
      set { ItemsDynamical = value; }

    }

    public Label LabelAssociated
    {
      get { return label_; }
      set { label_ = value; }
    }

    public bool Notify_Changes
    {
      get { return NotifyChanges; }
      set { NotifyChanges = value; }
    }
    public LinkedComboBox()
    {
      
      InitializeComponent();
      
      pData = null;

    }
    /// <summary>
    /// Linear scan that casts every item to ListData, so every item must be one. If several items
    /// match, the last one wins, and no match sets -1, which clears the selection; for example,
    /// items numbered 3, 5, 5 with nr 5 give index 2.
    /// </summary>
    public void setItemWithNr(int nr)
    {
      int indexSelected = -1;
      for (int i = 0; i < Items.Count; i++)
      {
        
          ListData ld = (ListData)Items[i];
          if (ld.Nr == nr) indexSelected = i;
        
      }
      SelectedIndex = indexSelected;
    }
    public void setData(object o)
    {
      // Both modes are cleared first so a rebind to another kind of value cannot keep the previous
      // write-back mode.
      EditText = false; 
      EditInt = false;
      pData = null;
      NamedData nd = null;
      object Data = null;
      // A plain string is only displayed, and since pData stays null, nothing is ever written
      // back.
      if (o is string)
      {
        Text = (string)o;
        DropDownStyle = ComboBoxStyle.Simple;
        Enabled = false;
        BackColor = System.Drawing.SystemColors.Control;
      }
      else if (o is int)
      {
        // A plain int selects the existing item with that number and then locks the control.
        DropDownStyle = ComboBoxStyle.DropDownList;
        setItemWithNr((int)o);

        Enabled = false;
        BackColor = System.Drawing.SystemColors.Control;
      }
      else
      {
        // Only the C_BaseData_N path supplies named data and a label text, so dynamic lists need
        // that type.
        if (o is C_BaseData) (o as C_BaseData).EditedObject(true, ref Data);
        else if (o is C_BaseData_N)
        {
          ((C_BaseData_N)o).EditedObject(true, ref Data);
          nd = (o as C_BaseData_N).getNamedData();
          if (label_ != null) label_.Text = ((C_BaseData_N)o).Name_Unit();
        }
        if (Data is string)
        {
          EditText = true;
          Text = (string)Data;
          // Without ItemsDynamical or named data, the value is edited as free text in a Simple
          // box.
          if (ItemsDynamical && nd != null)
          {
            // A MaxStringLength of zero or less leaves the current MaxLength as it is.
            if (nd.MaxStringLength > 0) MaxLength = nd.MaxStringLength;
            DropDownStyle = ComboBoxStyle.DropDown;
            Items.Clear();
            // Without ValidNumbers every list entry is offered; otherwise only the listed numbers
            // are offered, in their given order. In both cases entries with Nr 0 are left out.
            if (nd.ValidNumbers == null)
            {
              ArrayList al = SC_D.getListData(nd.IndexList);
              foreach (ListData ld in al)
              {
                if (ld.Nr != 0) Items.Add(ld);
              }
            }
            else
            {
              // The list must be made current first because getListDatafromNr looks entries up by
              // number alone.
              SC_D.setActListListData(nd.IndexList);
              for (int i = 0; i < nd.ValidNumbers.Length; i++)
              {
                int nr = nd.ValidNumbers[i];
                ListData ld = SC_D.getListDatafromNr(nr);
                if (ld != null && ld.Nr != 0) Items.Add(ld);
              }
            }
          }
          else DropDownStyle = ComboBoxStyle.Simple;

        }
        else if (Data is Int32)
        {
          // im Ausnahmefall ComboBox Int statt String
          EditInt = true;
          int itemActNr = (int)Data;
          DropDownStyle = ComboBoxStyle.DropDownList;

          if (ItemsDynamical)
          {
            Items.Clear();
            // Without named data the list stays empty and nothing is selected.
            if (nd != null)
            {
              int indexSelected = -1;
              // indexItems counts only the entries actually added, so indexSelected matches
              // positions in Items. For example, entries numbered 0, 4 and 7 with a stored 7: 0 is
              // skipped, 4 goes to index 0 and 7 to index 1, so SelectedIndex becomes 1.
              int indexItems = -1;
              if (nd.ValidNumbers == null)
              {
                ArrayList al = SC_D.getListData(nd.IndexList);
                foreach (ListData ld in al)
                {
                  if (ld.Nr != 0)
                  {
                    Items.Add(ld);
                    indexItems++;
                    if (itemActNr == ld.Nr) indexSelected = indexItems;
                  }
                }
              }
              else
              {
                SC_D.setActListListData(nd.IndexList);

                for (int i = 0; i < nd.ValidNumbers.Length; i++)
                {
                  int nr = nd.ValidNumbers[i];
                  ListData ld = SC_D.getListDatafromNr(nr);
                  if (ld != null)
                  {
                    if (ld.Nr != 0)
                    {
                      Items.Add(ld);
                      indexItems++;
                      if (itemActNr == ld.Nr) indexSelected = indexItems;
                    }
                  }
                }
              }
              SelectedIndex = indexSelected;
            }
          }
          else setItemWithNr(itemActNr);
        }
        // Assigned last so that the handlers ignore the Text and SelectedIndex changes made above.
        pData = o;

      }
    }
    public void Update_Data()
    {
      // Re-reads the bound object and rebuilds the items, so an edit in the control reverts to
      // whatever the object now holds.
      if (pData != null) setData(pData);
    }
    private void LinkedComboBox_TextChanged(object sender, EventArgs e)
    {
      if (pData != null && EditText)
      {
        object newData = Text;
        // The object can hand back a different string. The control then shows it, and assigning
        // Text raises TextChanged again, so this handler runs once more with the returned text.
        if (pData is C_BaseData) (pData as C_BaseData).EditedObject(false, ref newData);
        else if (pData is C_BaseData_N) ((C_BaseData_N)pData).EditedObject(false, ref newData);
        if ((string)newData != Text) Text = (string)newData;
        if (NotifyChange != null) NotifyChange(this, pData);
        if (NotifyChanges)
        {
          SC_D.DataChangedNotify(this, pData);
        }
        SC_D.Data_Changed();
      }
    }


    public void setNotifyChange(Notify_Change NotifyChange)
    {
      // Uses +=, so each call adds another callback and all of them run on every change.
      this.NotifyChange += NotifyChange;
    }
    /// <summary>
    /// Only works for static lists. The number, the caption and a payload are stored in a
    /// three-slot object array, and getActObject later reads slot 2 back.
    /// </summary>
    public void Add_Item(string Name, int Nr, object o)
    {
      if (!ItemsDynamical)
      {
        ListData ld = new ListData(3);
        ((object[])ld.o)[0] = Nr;
        ((object[])ld.o)[1] = Name;
        ((object[])ld.o)[2] = o;
        Items.Add(ld);
      }
    }
    public object getActObject()
    {
      object o = null;
      // Returns null when nothing is selected.
      if (SelectedIndex > -1)
      {
        ListData ld = (ListData)Items[SelectedIndex];

        o = ((object[])ld.o)[2];

      }
      return o;
    }
    public void DrawItem_(object sender, DrawItemEventArgs e)
    {
      // Draws each entry's ToString text vertically centred; an index of -1 draws only the
      // background and the focus rectangle.
      StringFormat f = new StringFormat();
      // Vertical center StringFormat for the text
      f.LineAlignment = StringAlignment.Center;

      // Draw the background of the ListBox control for each item.
      e.DrawBackground();

      if (e.Index >= 0) // weis nicht warum manchmal -1 kommt
      {

        // Draw the text of the list item, not the item itself.
        e.Graphics.DrawString(
          this.Items[e.Index].ToString(), e.Font,
          new SolidBrush(e.ForeColor), e.Bounds, f);
      }

      // If the ListBox has focus, draw a focus rectangle around the selected item.
      e.DrawFocusRectangle();
    }

    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
      base.WndProc(ref m);

    }

    private void LinkedComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Number mode only: the stored value is read again and compared with the selected item's Nr.
      if (pData != null && EditInt)
      {
        NamedData nd = null;
        object Data = null;
        if (pData is C_BaseData) (pData as C_BaseData).EditedObject(true, ref Data);
        else if (pData is C_BaseData_N)
        {
          ((C_BaseData_N)pData).EditedObject(true, ref Data);
          nd = ((C_BaseData_N)pData).getNamedData();
        }

        if (Data is Int32)
        {
          int indexSelected = this.SelectedIndex;
          int Nr = (int)Data;
          int nrSelected = -1;
          bool notdifferent = false;
          if (ItemsDynamical)
          {
            if (nd.ValidNumbers == null)
            {
              if (indexSelected >= 0)
              {
                ListData ld = (ListData)this.Items[indexSelected];
                nrSelected = ld.Nr;
              }
            }
            else
            {
              if (indexSelected >= 0)
              {
                ListData ld = (ListData)this.Items[indexSelected];
                nrSelected = ld.Nr;
              }
            }

          }
          else
          {
            if (indexSelected >= 0)
            {
              ListData ld = (ListData)this.Items[indexSelected];
              nrSelected = ld.Nr;
            }
          }
              
          // Writing back only when the numbers differ means a selection made by setData or
          // matching the stored value causes no write. For example, stored 4 and the user picks Nr
          // 7, so 7 is written; a selection of -1 never writes.
          notdifferent = (Nr == nrSelected);
          if (indexSelected >= 0 && !notdifferent)
          {
            object o = nrSelected;
            if (pData is C_BaseData) (pData as C_BaseData).EditedObject(false, ref o);
            else if (pData is C_BaseData_N) ((C_BaseData_N)pData).EditedObject(false, ref o);

            if (NotifyChange != null) NotifyChange(this, pData);

            if (NotifyChanges)
            {
              SC_D.DataChangedNotify(this, pData);
            }
            SC_D.Data_Changed();
          }
        }

      }
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);

    }

    #region Vom Designer generierter Code
    /// <summary>
    /// Connects the two change handlers that carry edits back to the bound object.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.SelectedIndexChanged += new System.EventHandler(this.LinkedComboBox_SelectedIndexChanged);
      this.TextChanged += new System.EventHandler(this.LinkedComboBox_TextChanged);
      this.ResumeLayout(false);

    }
    #endregion

  }
}
