/*
 * Binds a ComboBox to a data object, choosing the mode by the object's type in setData. A string
 * shows plain text and an int selects the item with that Nr. A C_BaseData_N is read through
 * EditedObject(true, ref ...): a string value enables text editing written back on TextChanged,
 * and an int value enables list selection written back as the chosen item's Nr on
 * SelectedIndexChanged. With ItemsDynamical the items are rebuilt from SC_D list data, otherwise
 * Add_Item fills fixed items. pData is null while setData runs, so events raised there write
 * nothing.
 */
namespace TallaNia
{
  using BranoRia;
  using System.Windows.Forms;
  using System.Drawing;
  using System.ComponentModel;

  public class LinkedComboBox : ComboBox
  {
    public bool Items_Dynamical
    {
      get
      {
        return ItemsDynamical;
      }
      set
      {
        ItemsDynamical = value;
      }
    }

    public Label LabelAssociated
    {
      get
      {
        return label_;
      }
      set
      {
        label_ = value;
      }
    }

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


    /// <summary>
    /// Bound object; null during setData and after its string or int forms, which keeps the change
    /// handlers from writing back.
    /// </summary>
    public object pData = null;
    /// <summary>
    /// When true, setData rebuilds Items from SC_D list data and Add_Item ignores its calls.
    /// </summary>
    public bool ItemsDynamical = false;
    private Label label_ = null;
    /// <summary>
    /// EditText and EditInt are reset by each setData and choose which event writes back:
    /// TextChanged for a string value, SelectedIndexChanged for an int value.
    /// </summary>
    private bool EditText;
    private bool EditInt;
    private Notify_Change NotifyChange;
    public bool NotifyChanges = true;
    #region Vom Designer generierter Code

    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public LinkedComboBox()
    {
      // Dieser Aufruf ist für den Komponenten-Designer erforderlich.
      InitializeComponent();
      pData = null;
    }

    /// <summary>
    /// Selects the item whose Nr equals nr; the last match wins and no match clears the selection.
    /// Every item must be a ListData.
    /// </summary>
    public void setItemWithNr(int nr)
    {
      int sel_ind = -1;
      for (int i = 0; i < Items.Count; i++)
      {
        ListData li = (ListData)Items[i];
        if (li.Nr == nr)
          sel_ind = i;
      }
      SelectedIndex = sel_ind;
    }

    /// <summary>
    /// The string and int branches set readOnly, but they leave pData null and do not change
    /// Enabled or BackColor.
    /// </summary>
    public void setData(object o)
    {
      bool readOnly = false;
      EditText = false;
      EditInt = false;
      pData = null;
      if (o is string)
      {
        Text = (string)o;
        DropDownStyle = ComboBoxStyle.Simple;
        readOnly = true;
      }
      else if (o is int)
      {
        DropDownStyle = ComboBoxStyle.DropDownList;
        setItemWithNr((int)o);
        readOnly = true;
      }
      else
      {
        NamedData nd = null;
        object nass = null;
        if (o is C_BaseData_N)
        {
          readOnly = (o as C_BaseData_N).coReadOnly;
          (o as C_BaseData_N).EditedObject(true, ref nass);
          nd = (o as C_BaseData_N).getNamedData();
          if (LabelAssociated != null)
          {
            if (LabelAssociated.Text.Contains("_"))
              LabelAssociated.Text = (o as C_BaseData_N).Name_Unit();
            // Moves a label lying left of the box so its right edge meets the box: box Left 200
            // and label Width 80 give label Left 120.
            if (LabelAssociated.Left < Left)
              LabelAssociated.Left = Left - LabelAssociated.Width;
          }
        }

        if (nass is string)
        {
          EditText = true;
          Text = (string)nass;
          // Without ItemsDynamical or NamedData the box becomes a plain text field with no list.
          if (ItemsDynamical && nd != null)
          {
            if (nd.MaxStringLength > 0)
              MaxLength = nd.MaxStringLength;

            DropDownStyle = ComboBoxStyle.DropDown;
            Items.Clear();
            ListData lil;
            // Without ValidNumbers the whole list nd.IndexList is offered; with them only those
            // numbers, in their order. Items with Nr 0 are left out in both cases.
            if (nd.ValidNumbers == null)
            {
              ListListData Other_List = SC_D.getListData(nd.IndexList);
              foreach (ListData li in Other_List)
              {
                if (li.Nr != 0)
                  Items.Add(li);
              }
            }
            else
            {
              SC_D.setActListListData(nd.IndexList);
              foreach (int nr in nd.ValidNumbers)
              {
                lil = SC_D.getListDatafromNr(nr);
                // Numbers without a list entry are left out, as in the int branch below.
                if (lil != null && lil.Nr != 0)
                  Items.Add(lil);
              }
            }
          }
          else
            DropDownStyle = ComboBoxStyle.Simple;
        }
        else if (nass is int)
        {
          EditInt = true;
          int ind = (int)nass;

          DropDownStyle = ComboBoxStyle.DropDownList;
          if (ItemsDynamical)
          {
            Items.Clear();
            if (nd != null)
            {
              // j1 is the position of the last added item and j the position of the stored value:
              // list Nrs 0, 3, 5 with stored 5 give Items [3, 5] and SelectedIndex 1, and no match
              // leaves -1.
              int j = -1;
              int j1 = -1;
              if (nd.ValidNumbers == null)
              {
                ListListData Other_List = SC_D.getListData(nd.IndexList);
                foreach (ListData li in Other_List)
                {
                  if (li.Nr != 0)
                  {
                    Items.Add(li);
                    j1++;
                    if (ind == li.Nr)
                      j = j1;
                  }
                }
              }
              else
              {
                SC_D.setActListListData(nd.IndexList);
                ListData lil;

                foreach (int nr in nd.ValidNumbers)
                {
                  lil = SC_D.getListDatafromNr(nr);
                  if (lil != null)
                  {
                    if (lil.Nr != 0)
                    {
                      Items.Add(lil);
                      j1++;
                      if (ind == lil.Nr)
                        j = j1;
                    }
                  }
                }
              }
              SelectedIndex = j;
            }
          }
          else
            setItemWithNr(ind);
        }
        if (readOnly)
        {
          BackColor = SystemColors.Control;
          Enabled = false;
        }
        else
        {
          BackColor = SystemColors.Window;
          Enabled = true;
        }
        pData = o;
      }
    }

    /// <summary>
    /// Reloads the display from the bound object after it changed elsewhere; a no-op when nothing
    /// is bound.
    /// </summary>
    public void Update_Data()
    {
      if (pData != null)
        setData(pData);
    }

    /// <summary>
    /// The bound object may change the text through the ref argument, and the changed value is put
    /// back into the box before notifying.
    /// </summary>
    private void LinkedComboBox_TextChanged(object sender, System.EventArgs e)
    {
      if (pData != null && EditText)
      {
        object nass = Text;
        if (pData is C_BaseData_N)
          (pData as C_BaseData_N).EditedObject(false, ref nass);

        if ((string)nass != Text)
          Text = (string)nass;

        if (NotifyChange != null)
          NotifyChange(this, pData);
        if (NotifyChanges)
          SC_D.DataChangedNotify(this, pData);
        SC_D.Data_Changed();
      }
    }

    public void setNotifyChange(Notify_Change NotifyChange)
    {
      this.NotifyChange += NotifyChange;
    }

    /// <summary>
    /// Each item's object array holds Nr, Name and o in slots 0 to 2; getActObject returns slot 2
    /// and Form_DB_ChooseItem reads slot 1.
    /// </summary>
    public void Add_Item(string Name, int Nr, object o)
    {
      if (!ItemsDynamical)
      {
        ListData li = new ListData(3);

        ((object[])li.o)[0] = Nr;
        ((object[])li.o)[1] = Name;
        ((object[])li.o)[2] = o;
        Items.Add(li);
      }
    }

    /// <summary>
    /// Returns the o passed to Add_Item for the selected item, or null when nothing is selected.
    /// </summary>
    public object getActObject()
    {
      object ret = null;
      if (SelectedIndex > -1)
      {
        ListData li = (ListData)Items[SelectedIndex];
        ret = ((object[])li.o)[2];
      }
      return ret;
    }

    /// <summary>
    /// Owner-draw handler for OwnerDrawFixed; draws each item's ToString() vertically centred, and
    /// for index -1 only the background and focus rectangle.
    /// </summary>
    public void DrawItem_(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      StringFormat stringFormat = new StringFormat();
      stringFormat.LineAlignment = StringAlignment.Center;

      e.DrawBackground();

      if (e.Index >= 0)
      {
        e.Graphics.DrawString(
          Items[e.Index].ToString(),   // The string to draw.
          e.Font,                     // The font to draw the string.
          new SolidBrush(e.ForeColor),// A brush to paint the string.
          e.Bounds,                  // A rectangle that indicates the placement of the string.
          stringFormat);                // A class that specifies the layout of the string.
      }

      e.DrawFocusRectangle();
    }

    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);
    }

    /// <summary>
    /// Reads the stored int first and writes back only when an item is selected and its Nr differs,
    /// so re-selecting the stored value or clearing the selection writes and notifies nothing. In
    /// the ValidNumbers case an item with Nr 0 leaves cor_nr at -1.
    /// </summary>
    private void LinkedComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (pData != null && EditInt)
      {
        NamedData nd = null;
        object nass = null;
        if (pData is C_BaseData_N)
        {
          (pData as C_BaseData_N).EditedObject(true, ref nass);
          nd = (pData as C_BaseData_N).getNamedData();
        }
        if (nass is int)
        {
          int Index = SelectedIndex;
          int nassi = (int)nass;
          int cor_nr = -1;

          bool diff = false;
          if (ItemsDynamical)
          {
            if (nd.ValidNumbers == null)
            {
              if (Index >= 0)
              {
                ListData li = (ListData)Items[Index];
                cor_nr = li.Nr;
              }
            }
            else
            {
              // Index is a position in Items; -1 means nothing is selected.
              ListData lil = Index >= 0 ? (ListData)Items[Index] : null;
              if (lil != null && lil.Nr != 0)
                cor_nr = lil.Nr;
            }
          }
          else
          {
            if (Index >= 0)
            {
              ListData li = (ListData)Items[Index];
              cor_nr = li.Nr;
            }
          }
          diff = nassi != cor_nr;
          if (Index >= 0 & diff)
          {
            object o = cor_nr;
            if (pData is C_BaseData_N)
              (pData as C_BaseData_N).EditedObject(false, ref o);

            // Same order as TextChanged: own handlers, then DataChangedNotify unless NotifyChanges
            // is false, then Data_Changed.
            if (NotifyChange != null)
              NotifyChange(this, pData);
            if (NotifyChanges)
              SC_D.DataChangedNotify(this, pData);
            SC_D.Data_Changed();
          }
        }
      }
    }

    private void LinkedComboBox_MouseHover(object sender, System.EventArgs e)
    {
      SC_ToolTip.Assign(this, pData, Width, Height + 1, 0);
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
    /// <summary>
    /// DrawItem is not wired here; an owning form forwards it to DrawItem_, as Form_DB_ChooseItem
    /// does.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // LinkedComboBox
      // 
      this.MouseHover += new System.EventHandler(this.LinkedComboBox_MouseHover);
      this.SelectedIndexChanged += new System.EventHandler(this.LinkedComboBox_SelectedIndexChanged);
      this.TextChanged += new System.EventHandler(this.LinkedComboBox_TextChanged);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion Vom x-Designer generierter Code
  }
}
