/*
 * Shows the rows of a database table in a grid and writes the row the user picks back into the
 * object handed to the constructor. Init picks the mode from that object's type: an Int_N receives
 * only the row number, and a d_DBChoose1 receives number, description and value. A d_DBChooseScope
 * receives number, description and a min/max range, and gets a combo of parent rows that narrows
 * the grid. PreLoad fills the grid through SC_ADO's OleDb connection, the Shown event highlights
 * the stored row, and Apply or a double click runs setDataExit.
 */
namespace TallaNia
{
  using BranoRia;
  using System.Windows.Forms;
  using System;
  using System.Data.OleDb;
  using JALLELIO;
  using System.Drawing;
  using System.ComponentModel;
  using System.Data;
  using System.Data.Common;

  public class Form_DB_ChooseItem : Form
  {
    private System.Windows.Forms.Panel panel_BelowButtons;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button button_Apply;
    private System.Windows.Forms.Button button_Cancel;
    private System.Windows.Forms.DataGridView dataGridView1;

    /// <summary>
    /// The object passed to Init, kept as given and handed to OnChoosingData before anything is
    /// written back.
    /// </summary>
    private object pData = null;

    private string SQLBase;
    private d_DBChoose1 dbc1 = null;
    private d_DBChooseScope dbcd = null;
    private Int_N Nr_DB = null;
    /// <summary>
    /// Stays -1 unless the first constructor or Init sets it; PreLoad filters by Nr_List only when
    /// it is above 0, and setRow reads the number from column 0 instead of column 1 when it is
    /// below 0.
    /// </summary>
    private int NrList = -1;
    /// <summary>
    /// Row number currently stored in the bound object; setRow selects the grid row whose number
    /// equals it.
    /// </summary>
    int NrInDB = -1;
    private string[] HeaderText;
    private int[] IndexColumnVisible;
    private int[] ColumnWidth;
    /// <summary>
    /// When true in scope mode with a filled combo, setDataExit prefixes the description with the
    /// chosen combo item's name.
    /// </summary>
    private bool SetPreselectionToDescr;

    private System.Windows.Forms.Panel panel1;
    private LinkedComboBox linkedComboBox1;
    /// <summary>
    /// True only in scope mode once the combo received at least one parent row; until then
    /// linkedComboBox1_SelectedIndexChanged ignores selection changes.
    /// </summary>
    bool coPredefined = false;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label label1;
    Procedure_NoParams OnSelectedData = null;
    Procedure_1refbool_2object OnChoosingData = null;
    /// <summary>
    /// Plain-number variant: NrList is set before Init, and Init assigns Nr_DB for any Int_N
    /// without changing NrList, so the number keeps its NrList.
    /// </summary>
    public Form_DB_ChooseItem(string title,
      string stable,
      int[] IndexColumnVisible,
      string[] HeaderText,
      int[] ColumnWidth,
      int NrList,
      Int_N Nr_DB,
      Procedure_1refbool_2object OnChoosingData,
      Procedure_NoParams OnSelectedData)
    {
      this.NrList = NrList;

      Init(title, stable, IndexColumnVisible, HeaderText, ColumnWidth, Nr_DB, false, OnChoosingData, OnSelectedData);
    }

    public Form_DB_ChooseItem(string title,
      string stable,
      int[] IndexColumnVisible,
      string[] HeaderText,
      int[] ColumnWidth,
      object data,
      bool SetPreselectionToDescr,
      Procedure_1refbool_2object OnChoosingData,
      Procedure_NoParams OnSelectedData)
    {
      Init(title, stable, IndexColumnVisible, HeaderText, ColumnWidth, data, SetPreselectionToDescr, OnChoosingData, OnSelectedData);
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The three arrays must be non-null; they are cloned so later changes by the caller do not
    /// alter the grid layout. If data is none of the three handled types, no target is set, and
    /// setDataExit writes nothing back but still calls OnSelectedData and closes.
    /// </summary>
    public void Init(string title,
      string stable,
      int[] IndexColumnVisible,
      string[] HeaderText,
      int[] ColumnWidth,
      object data,
      bool SetPreselectionToDescr,
      Procedure_1refbool_2object OnChoosingData,
      Procedure_NoParams OnSelectedData)
    {
      InitializeComponent();

      if (!DesignMode)
        SC_D.Translate_Form(this);

      pData = data;
      if (pData is Int_N)
      {
        Nr_DB = (Int_N)pData;
        NrInDB = Nr_DB.Val;
      }
      else
        if (data is d_DBChoose1)
      {
        dbc1 = (d_DBChoose1)data;
        NrList = dbc1.NrListDB.Val;
        NrInDB = dbc1.IDNr_DB.Val;
      }
      else
          if (data is d_DBChooseScope)
      {
        dbcd = (d_DBChooseScope)data;
        NrList = dbcd.NrListDB.Val;
        NrInDB = dbcd.IDNr_DB.Val;
      }
      this.SetPreselectionToDescr = SetPreselectionToDescr;

      // Every query starts from this text; PreLoad and loadDBListScope append WHERE clauses on
      // Nr_List, Nr_Children and Nr_Parent.
      SQLBase = "SELECT * FROM " + stable;
      this.OnSelectedData = OnSelectedData;
      this.OnChoosingData = OnChoosingData;
      this.Text = title;
      this.HeaderText = (string[])HeaderText.Clone();
      this.IndexColumnVisible = (int[])IndexColumnVisible.Clone();
      this.ColumnWidth = (int[])ColumnWidth.Clone();
      PreLoad();
    }

    private void PreLoad()
    {
      // Does nothing when SC_ADO is not connected, leaving the grid empty.
      if (SC_ADO.Connected)
      {

        // Scope mode: rows with Nr_Children > 0 become combo entries, with column 5 as text and
        // column 1 as number; Add_Item only adds them because the designer sets the combo's
        // Items_Dynamical to false.
        if (dbcd != null)
        {
          string cs = SQLBase + " WHERE Nr_List = " + NrList + " AND Nr_Children > 0";
          OleDbCommand sqlcom = new OleDbCommand(cs, SC_ADO.OleDbConnection_);
          OleDbDataReader sqlread = sqlcom.ExecuteReader();
          while (sqlread.Read())
          {
            linkedComboBox1.Add_Item(sqlread.GetString(5), sqlread.GetInt32(1), null);
          }
          sqlread.Close();
          if (linkedComboBox1.Items.Count > 0)
          {
            // Set before setData so that, if setData changes the selection, the
            // SelectedIndexChanged handler already loads the children of the preselected parent.
            coPredefined = true;
            linkedComboBox1.setData(dbcd.IDNr_DBpreselection);
          }
          else
          {
            // No parent rows: the combo panel is hidden and the grid shows rows whose Nr_Parent is
            // 0.
            panel1.Visible = false;
            loadDBListScope(0);
          }            
        }
        else
        {
          panel1.Visible = false;
          string cs1 = SQLBase;
          if (NrList > 0)
            cs1 += " WHERE Nr_List = " + NrList;

          loadDBList(cs1);
        }
      }
    }

    /// <summary>
    /// Binds the whole result to the grid through a DataTable, then walks all columns: c counts
    /// every column and j only the visible ones. HeaderText and ColumnWidth are therefore indexed
    /// in the order the visible columns appear in the result, and they need at least as many
    /// entries as there are visible columns.
    /// </summary>
    private void loadDBList(string SQLcommand)
    {
      if (SC_ADO.Connected)
      {
        OleDbCommand sqlcom = new OleDbCommand(SQLcommand, SC_ADO.OleDbConnection_);
        OleDbDataReader sqlread = sqlcom.ExecuteReader();
        var dt = new System.Data.DataTable("a");
        dt.Load(sqlread);
        dataGridView1.DataSource = dt;

        int c = 0;
        int j = 0;
        foreach (DataGridViewColumn col in dataGridView1.Columns)
        {
          if (SC_D.isInIntList(c, IndexColumnVisible))
          {
            dataGridView1.Columns[c].Visible = true;
            // ColumnWidth holds percentages of the grid width in integer math: 25 with a 792-pixel
            // grid gives 25 * 792 / 100 = 198 pixels.
            dataGridView1.Columns[c].Width = ColumnWidth[j] * dataGridView1.Width / 100;
            dataGridView1.Columns[c].HeaderText = SC_D.tr(HeaderText[j]);
            col.HeaderCell.Style.Alignment = // Centers a column header 
              (DataGridViewContentAlignment)(DataGridViewContentAlignment.MiddleCenter);
            j++;
          }
          else
          {
            dataGridView1.Columns[c].Visible = false;
          }
          c++;
        }
        sqlread.Close();
      }
    }

    /// <summary>
    /// Shows the rows of list NrList whose Nr_Parent equals nrParent; PreLoad passes 0 and the
    /// combo passes the chosen item's Nr.
    /// </summary>
    private void loadDBListScope(int nrParent)
    {
      if (SC_ADO.Connected)
      {
        string cs1 = SQLBase + " WHERE Nr_List = " + NrList + " AND Nr_Parent = " + nrParent;
        loadDBList(cs1);
      }
    }

    /// <summary>
    /// Scans every row, so with duplicate numbers the last match is selected, and with no match
    /// nothing is. Each cell read must hold a boxed Int32, or the cast throws.
    /// </summary>
    private void setRow()
    {
      int SelectRow = -1;
      int c = 1;
      if (NrList < 0)
        c = 0;
      for (int r = 0; r < dataGridView1.RowCount; r++)
      {
        int Nr = (int)dataGridView1.Rows[r].Cells[c].Value;
        if (Nr == NrInDB)
          SelectRow = r;
      }
      if (SelectRow > -1)
      {
        dataGridView1.Rows[SelectRow].Selected = true;
      }
    }

    private void button_Apply_Click(object sender, System.EventArgs e)
    {
      setDataExit();
    }

    private void dataGridView1_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
      setDataExit();
    }

    /// <summary>
    /// Runs after PreLoad has filled the grid, so setRow can find the stored row.
    /// </summary>
    private void Form_DB_ChooseItem_Shown(object sender, System.EventArgs e)
    {
      setRow();
    }

    private void linkedComboBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      linkedComboBox1.DrawItem_(sender, e);
    }

    private void linkedComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (coPredefined)
      {
        ListData ld = (ListData)linkedComboBox1.SelectedItem;
        if (ld != null)
        {
          loadDBListScope(ld.Nr);
        }
      }
    }

    private void Form_DB_ChooseItem_Load(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Does nothing while no cell is selected, leaving the form open. The grid selects one whole
    /// row, and its SelectedCells are read by position: 1 the number, 2 description or minimum, 3
    /// value or maximum, and 5 and 6 the texts in scope mode. OnChoosingData may set
    /// cancelSelection to skip the write-back, but OnSelectedData is still called and the form
    /// still closes.
    /// </summary>
    private void setDataExit()
    {
      if (dataGridView1.SelectedCells.Count > 0)
      {
        bool cancelSelection = false;
        if (OnChoosingData != null)
          OnChoosingData(ref cancelSelection, pData, dataGridView1);

        if (!cancelSelection)
        {
          int Nr = (int)dataGridView1.SelectedCells[1].Value;
          if (dbc1 != null)
          {
            dbc1.IDNr_DB.Val = Nr;
            dbc1.descr.s = (string)dataGridView1.SelectedCells[2].Value;
            dbc1.Value.setValue_SI((double)dataGridView1.SelectedCells[3].Value);
          }
          else
            if (dbcd != null)
          {
            string descr = (string)dataGridView1.SelectedCells[5].Value;
            double minVal = (double)dataGridView1.SelectedCells[2].Value;
            double maxVal = (double)dataGridView1.SelectedCells[3].Value;
            if (coPredefined && SetPreselectionToDescr)
            {
              ListData ld = (ListData)linkedComboBox1.SelectedItem;
              if (ld != null)
              {
                // The combo item's object array holds Nr, Name and object as filled by Add_Item,
                // so slot 1 is the parent name: parent "A" and row "B" give "A. B".
                descr = (string)(((object[])ld.o)[1]) + ". " + descr;
              }
            }
            dbcd.descrScope.s = " (" + (string)dataGridView1.SelectedCells[6].Value + ")";
            // Passes the midpoint of the range as the value: minimum 2 and maximum 6 give 4.
            dbcd.setData(Nr, descr, (minVal + maxVal) / 2d, minVal, maxVal);
          }
          else
        if (Nr_DB != null)
            Nr_DB.Val = Nr;
        }

        if (OnSelectedData != null)
          OnSelectedData();

        this.Close();
      }
    }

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
    /// The Close button carries DialogResult.Cancel, is the form's CancelButton and has no Click
    /// handler, so it never writes back.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.panel_BelowButtons = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.button_Apply = new System.Windows.Forms.Button();
      this.button_Cancel = new System.Windows.Forms.Button();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.linkedComboBox1 = new TallaNia.LinkedComboBox();
      this.panel3 = new System.Windows.Forms.Panel();
      this.panel_BelowButtons.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.panel1.SuspendLayout();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel_BelowButtons
      // 
      this.panel_BelowButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel_BelowButtons.Controls.Add(this.panel2);
      this.panel_BelowButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_BelowButtons.Location = new System.Drawing.Point(0, 583);
      this.panel_BelowButtons.Name = "panel_BelowButtons";
      this.panel_BelowButtons.Size = new System.Drawing.Size(792, 43);
      this.panel_BelowButtons.TabIndex = 1;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.button_Apply);
      this.panel2.Controls.Add(this.button_Cancel);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel2.Location = new System.Drawing.Point(487, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(303, 41);
      this.panel2.TabIndex = 0;
      // 
      // button_Apply
      // 
      this.button_Apply.Location = new System.Drawing.Point(85, 7);
      this.button_Apply.Name = "button_Apply";
      this.button_Apply.Size = new System.Drawing.Size(75, 23);
      this.button_Apply.TabIndex = 1;
      this.button_Apply.Text = "Apply";
      this.button_Apply.UseVisualStyleBackColor = true;
      this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
      // 
      // button_Cancel
      // 
      this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Cancel.Location = new System.Drawing.Point(217, 7);
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.Size = new System.Drawing.Size(75, 23);
      this.button_Cancel.TabIndex = 0;
      this.button_Cancel.Text = "Close";
      this.button_Cancel.UseVisualStyleBackColor = true;
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AllowUserToOrderColumns = true;
      this.dataGridView1.AllowUserToResizeRows = false;
      this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridView1.CausesValidation = false;
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView1.Location = new System.Drawing.Point(0, 0);
      this.dataGridView1.MultiSelect = false;
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
      this.dataGridView1.RowHeadersVisible = false;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
      this.dataGridView1.RowTemplate.Height = 33;
      this.dataGridView1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView1.ShowCellErrors = false;
      this.dataGridView1.ShowCellToolTips = false;
      this.dataGridView1.ShowEditingIcon = false;
      this.dataGridView1.ShowRowErrors = false;
      this.dataGridView1.Size = new System.Drawing.Size(792, 535);
      this.dataGridView1.TabIndex = 2;
      this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.linkedComboBox1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(792, 48);
      this.panel1.TabIndex = 3;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(12, 19);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(65, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Preselection";
      // 
      // linkedComboBox1
      // 
      this.linkedComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.linkedComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.linkedComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.linkedComboBox1.FormattingEnabled = true;
      this.linkedComboBox1.ItemHeight = 28;
      this.linkedComboBox1.Items_Dynamical = false;
      this.linkedComboBox1.Location = new System.Drawing.Point(77, 7);
      this.linkedComboBox1.Name = "linkedComboBox1";
      this.linkedComboBox1.Notify_Changes = false;
      this.linkedComboBox1.Size = new System.Drawing.Size(703, 34);
      this.linkedComboBox1.TabIndex = 0;
      this.linkedComboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.linkedComboBox1_DrawItem);
      this.linkedComboBox1.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.dataGridView1);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel3.Location = new System.Drawing.Point(0, 48);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(792, 535);
      this.panel3.TabIndex = 4;
      // 
      // Form_DB_ChooseItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.button_Cancel;
      this.ClientSize = new System.Drawing.Size(792, 626);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel_BelowButtons);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Form_DB_ChooseItem";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "xx";
      this.Shown += new System.EventHandler(this.Form_DB_ChooseItem_Shown);
      this.Load += new System.EventHandler(this.Form_DB_ChooseItem_Load);
      this.panel_BelowButtons.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion Vom x-Designer generierter Code
  }
}
