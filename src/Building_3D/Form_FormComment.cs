/*
 * A resizable comment window whose one multiline text box fills the client area. The constructor
 * publishes that box through SC_ProgData.actLinkedTextBoxformComment. Position and size are read
 * from and written back to the first four AddInfo entries. Clicking the box calls
 * setdataComments(true) and losing activation calls it with false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using TallaNia;
using MelmeLio;

namespace Building_3D
{
  public class Form_FormComment : Form
  {
    private LinkedTextBox linkedTextBox1;

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.linkedTextBox1 = new TallaNia.LinkedTextBox();
      this.SuspendLayout();
      // 
      // linkedTextBox1
      // 
      this.linkedTextBox1.BackColor = System.Drawing.SystemColors.Control;
      this.linkedTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.linkedTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkedTextBox1.LabelAssociated = null;
      this.linkedTextBox1.Location = new System.Drawing.Point(0, 0);
      this.linkedTextBox1.Multiline = true;
      this.linkedTextBox1.Name = "linkedTextBox1";
      this.linkedTextBox1.Notify_Changes = false;
      this.linkedTextBox1.Size = new System.Drawing.Size(513, 367);
      this.linkedTextBox1.TabIndex = 0;
      this.linkedTextBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkedTextBox1_MouseDown);
      // 
      // Form_FormComment
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CausesValidation = false;
      this.ClientSize = new System.Drawing.Size(513, 367);
      this.Controls.Add(this.linkedTextBox1);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.MinimizeBox = false;
      this.Name = "Form_FormComment";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.Text = "Comments";
      this.Deactivate += new System.EventHandler(this.Form_FormComment_Deactivate);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormComment_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormComment_FormClosed);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #region constructor  
    public Form_FormComment()
    {
      InitializeComponent();
      SC_ProgData.actLinkedTextBoxformComment = linkedTextBox1;
    }
    #endregion

    #region set format
    /// <summary>
    /// Indexes 0 to 3 hold left, top, width and height, the same order FormClosing writes them
    /// back.
    /// </summary>
    public void setAccordingSetting()
    {
      C_SimpleArrayList d = SC_ProgData.Options.OptionsView.AddInfo;
      Left = d.iVal(0);
      Top = d.iVal(1);
      Width = d.iVal(2);
      Height = d.iVal(3);
    }
    #endregion    

    #region events form    
    private void Form_FormComment_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Clears the shared references so nothing keeps pointing at the closed window.
      SC_ToolTip.controlLast = null;
      SC_ProgData.formComments = null;
    }
    //
    private void Form_FormComment_FormClosing(object sender, FormClosingEventArgs e)
    {
      C_SimpleArrayList d = SC_ProgData.Options.OptionsView.AddInfo;
      d.Exchange(0, Left);
      d.Exchange(1, Top);
      d.Exchange(2, Width);
      d.Exchange(3, Height);
    }
    #endregion

    #region linkedTextBox1
    private void linkedTextBox1_MouseDown(object sender, MouseEventArgs e)
    {
      SC_ProgData.setdataComments(true);
    }

    private void Form_FormComment_Deactivate(object sender, EventArgs e)
    {
      SC_ProgData.setdataComments(false);
    }
    #endregion
  }
}
