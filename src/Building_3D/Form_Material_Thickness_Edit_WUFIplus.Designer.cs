using BranoRia;

using System.Collections.Generic;   // List<>

using System.Windows.Forms;    
using RS_Forms;
using MelmeLio;

namespace Building_3D
{
  partial class Form_Material_Thickness_Edit_WUFIplus
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelˆscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components!=null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode fl¸r die DesignerunterstÁtzung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor ge‰ndert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(94, 102);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(151, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Don\'t change the Size !!!!!!!!!!!!";
      this.label1.Visible = false;
      // 
      // Form_Material_Thickness_Edit_WUFIplus
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(946, 390);
      this.Controls.Add(this.label1);
      this.Name = "Form_Material_Thickness_Edit_WUFIplus";
      this.Controls.SetChildIndex(this.label1, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

  }
}
