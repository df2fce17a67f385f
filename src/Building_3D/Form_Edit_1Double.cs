/*
 * A dialog that edits one numeric value, labelled with a translated name and optional unit, and
 * passes it back to an OGL_View. The constructor binds a String_NV to the text box. On OK,
 * CanCloseAfterOKpressed validates the value and keeps the dialog open on failure. AfterClosed
 * then hands the mode and value to the view.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TallaNia;
using RS_Forms;
using BranoRia;

namespace Building_3D
{
   public class Form_Edit_1Double : RS_Forms.Form_BaseExtDialog
 {
      /// <summary>
      /// Selects the validation mode. It is also passed back to the view so it knows which value
      /// was edited.
      /// </summary>
      private int ArtDialog = 0; 
      private OGL_View OGL_;
      private BranoRia.String_NV d;
      private TallaNia.LinkedTextBox linkedTextBox1;
      private System.Windows.Forms.Label label1;
      private System.ComponentModel.IContainer components = null;

      public Form_Edit_1Double(int iArt,string Caption, string NameData, UNITid nrUnit, OGL_View OGL) 
      {
         InitializeComponent();
         base.Translate();
         HelpID = 1115;

         ArtDialog = iArt;
         this.Text = SC_D.tr(Caption);
         string s=SC_D.sUnit(nrUnit,false);
         if (s=="")
            label1.Text=SC_D.tr(NameData);
         else
            label1.Text=SC_D.tr(NameData)+" ["+s+"]";

         OGL_ = OGL;
         d=new String_NV(NameData, nrUnit, "", 6,-500.0, 500.0);
         linkedTextBox1.setData(d);
      }

      public override bool CanCloseAfterOKpressed(ref String ertext)
      {  bool errorres;
         errorres = SC_D.isOK(out ertext, d);
         // Zero is refused in every mode, even when isOK accepts it.
         if (errorres && d.Val==0) 
         {
            ertext="Invalid input.";
            errorres=false;
         }
         if (ArtDialog==2 & errorres)
         {
            // Any fractional part above 1e-9 fails. For example, 2.5 gives 2.5 - 2 = 0.5, which is
            // rejected.
            if (d.Val-Math.Floor(d.Val)>0.000000001) {errorres=false;ertext="It must be an integer number."; }
            // For example, 1 passes the integer check but fails here.
            if (errorres && d.Val<2) {errorres=false;ertext="Number must be greater then 1."; }
         }

         if (!errorres) System.Windows.Forms.MessageBox.Show(SC_D.tr(ertext), SC_D.tr("Error"));
         return errorres;
      }

      public override bool dataChanged(bool OKpressed)
      {
         return d.s!="";
      }

      public override void AfterClosed(bool OKpressed)
      {
         // A cancelled dialog never notifies the view.
         if (OKpressed) OGL_.After1DoubleEdidted(ArtDialog,d.Val);
      }

      /// <summary>
      /// Die verwendeten Ressourcen bereinigen.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Vom Windows Form Designer generierter Code
      private void InitializeComponent() {
			this.linkedTextBox1 = new TallaNia.LinkedTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 66);
			this.panel1.Size = new System.Drawing.Size(451, 54);
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(88, 0);
			// 
			// linkedTextBox1
			// 
			this.linkedTextBox1.LabelAssociated = this.label1;
			this.linkedTextBox1.Location = new System.Drawing.Point(336, 18);
			this.linkedTextBox1.MaxLength = 10;
			this.linkedTextBox1.Name = "linkedTextBox1";
			this.linkedTextBox1.Notify_Changes = false;
			this.linkedTextBox1.Size = new System.Drawing.Size(96, 21);
			this.linkedTextBox1.TabIndex = 0;
			this.linkedTextBox1.WordWrap = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(305, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 15);
			this.label1.TabIndex = 7;
			this.label1.Text = "x_x";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Form_Edit_1Double
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(451, 120);
			this.Controls.Add(this.linkedTextBox1);
			this.Controls.Add(this.label1);
			this.Name = "Form_Edit_1Double";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.linkedTextBox1, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
      #endregion
   }
}
