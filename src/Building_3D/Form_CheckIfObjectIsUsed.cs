/*
 * Warns before a shared object is changed. AllowChanges asks SC_ProgData.d.GetListOfUsedObjects to
 * fill a list with the objects that use o, skipping oExcludeFromSearch, and to return two names
 * for the warning text. An empty list means true at once and no dialog. Otherwise the dialog
 * copies the list into its list box, shows it modally, and maps the result: Yes allows the change,
 * Make new copy allows it and sets MakeNewCopy, and any other result refuses it. KeyPreview lets
 * the form catch key presses first and pass them to the help handler.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia; 

namespace Building_3D
{
	public class Form_CheckIfObjectIsUsed : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private Label label4;
        private Button button3;
        /// <summary>
        /// Passed to SC_ProgData.setHelp on every key press the form receives.
        /// </summary>
        public int HelpID = 24;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The warning lines are built from translated pieces; label2, for example, becomes the
        /// translation of "Changing this", a space, then the translated NameObj.
        /// </summary>
        public Form_CheckIfObjectIsUsed(ArrayList list, string NameObj, string NameObjExcluded)
        {			
			// Required to support the Windows Forms Designer
			InitializeComponent();
            Text = BranoRia.SC_D.tr("Warning");

			// Set Font of all Controls
            BranoRia.SC_D.SetFonts(this);

            button1.Text = BranoRia.SC_D.tr("Yes");
            button2.Text = BranoRia.SC_D.tr("No");

            label1.Text = BranoRia.SC_D.tr("Caution !");
            label2.Text = BranoRia.SC_D.tr("Changing this") + " " + BranoRia.SC_D.tr(NameObj);
            label3.Text = BranoRia.SC_D.tr("will also change following") + " " + BranoRia.SC_D.tr(NameObjExcluded) + ":";
            label4.Text = BranoRia.SC_D.tr("Allow changes anyway ?");
            button3.Text = BranoRia.SC_D.tr("Make new copy");
            
            foreach (object o in list)
                listBox1.Items.Add(o);
            // The caller's list is emptied here, so it is empty after construction even though its
            // items stay in the list box.
            list.Clear();
        }

        /// <summary>
        /// Returns true with MakeNewCopy false when o is null or when nothing uses o.
        /// </summary>
        public static bool AllowChanges(object oExcludeFromSearch, object o, out bool MakeNewCopy)
        {
            bool AllowChanges = true;
            MakeNewCopy = false;
            if (o != null)
            {
                ArrayList list = new ArrayList();
                string NameObj = "";
                string NameObjExcluded = "";
                SC_ProgData.d.GetListOfUsedObjects(oExcludeFromSearch, o, list, out NameObj, out NameObjExcluded);
                if (list.Count > 0)
                {
                    // Defaults to refusal once users are found, so No or closing the window
                    // (Cancel) both return false.
                    AllowChanges = false;
                    Form_CheckIfObjectIsUsed f = new Form_CheckIfObjectIsUsed(list, NameObj, NameObjExcluded);

                    DialogResult R = f.ShowDialog();
                    // Retry is the DialogResult set on button3, the copy button.
                    if (R == DialogResult.Retry)
                    {
                        MakeNewCopy = true;
                        AllowChanges = true;
                    }
                    else if (R == DialogResult.Yes)
                        AllowChanges = true;
                }
            }
            return AllowChanges;
        }

        private void Form_CheckIfObjectIsUsed_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            SC_ProgData.setHelp(HelpID, ref e);
        }
        #region Dispose
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
            listBox1 = new ListBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            button1 = new Button();
            button2 = new Button();
            label4 = new Label();
            button3 = new Button();
            SuspendLayout();
            // 
            // listBox1
            // 
            listBox1.BackColor = SystemColors.Control;
            listBox1.BorderStyle = BorderStyle.FixedSingle;
            listBox1.FormattingEnabled = true;
            listBox1.Location = new System.Drawing.Point(8, 68);
            listBox1.Name = "listBox1";
            listBox1.Size = new System.Drawing.Size(543, 327);
            listBox1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(49, 13);
            label1.TabIndex = 1;
            label1.Text = "Caution !";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(8, 27);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(117, 13);
            label2.TabIndex = 2;
            label2.Text = "Changing this assembly";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(8, 45);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(190, 13);
            label3.TabIndex = 3;
            label3.Text = "will also change following components:";
            // 
            // button1
            // 
            button1.DialogResult = DialogResult.Yes;
            button1.Location = new System.Drawing.Point(222, 403);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(80, 26);
            button1.TabIndex = 4;
            button1.Text = "&Yes";
            button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            button2.DialogResult = DialogResult.No;
            button2.Location = new System.Drawing.Point(324, 403);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(80, 26);
            button2.TabIndex = 5;
            button2.Text = "&No";
            button2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(25, 409);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(124, 13);
            label4.TabIndex = 6;
            label4.Text = "Allow changes anyway ?";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // button3
            // 
            button3.DialogResult = DialogResult.Retry;
            button3.Location = new System.Drawing.Point(422, 403);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(129, 26);
            button3.TabIndex = 7;
            button3.Text = "&Make new copy";
            button3.UseVisualStyleBackColor = true;
            // 
            // Form_CheckIfObjectIsUsed
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(560, 440);
            Controls.Add(button3);
            Controls.Add(label4);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(listBox1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_CheckIfObjectIsUsed";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Warning";
            KeyDown += new KeyEventHandler(Form_CheckIfObjectIsUsed_KeyDown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
    #endregion
}
