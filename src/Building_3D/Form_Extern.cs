/*
 * Moves a control out of its parent into a modal window docked to fill it, and puts it back when
 * that window closes. ClickExpandShrinkWindow toggles between these states using the static
 * instance and flag. The window's bounds are stored on closing and reused on the next opening; if
 * the control is SC_ProgData.formOGL, a one-shot timer refreshes it.
 */
namespace Building_3D {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using BranoRia;

    public class Form_Extern : Form {

        private static Form_Extern FormExt;

        /// <summary>
        /// Shared by all instances; set in the constructor and cleared in the closing handler so
        /// the toggle knows whether a window is open.
        /// </summary>
        private static bool coIsActive = false;
        // Global variables to store the last known position
        private static int X_PosFormExtern = -1;
        private static int Y_PosFormExtern = -1;
        private static int Width_PosFormExtern = -1;
        private static int Height_PosFormExtern = 1;

        private Control parentOld;
        private Control o;
        private int HelpID;
        private System.Windows.Forms.Timer timer1;
        private IContainer components = null;

        public Form_Extern(Control o) {

            this.InitializeComponent();

            HelpID = 103;
            Text = "WUFIplus ...";
            this.o = o;
            coIsActive = true;

            if (!DesignMode)
                SC_D.Translate_Form(this);

            // Set the position and size of the form back if properties exist
            if (Width_PosFormExtern > 0) {
                WindowState = FormWindowState.Normal;
                StartPosition = FormStartPosition.Manual;
                Left = X_PosFormExtern;
                Top = Y_PosFormExtern;
                Width = Width_PosFormExtern;
                Height = Height_PosFormExtern;
            } else
            WindowState = FormWindowState.Maximized;

            // The control must already have a parent, since it is restored there on closing.
            parentOld = o.Parent;
            parentOld.Controls.Remove(o);
            o.Parent = this;
            Controls.Add(o);
            o.Dock = DockStyle.Fill;

            if(o == SC_ProgData.formOGL)
                timer1.Enabled = true;
        }

        private void Form_OGL_Extern_Load(object sender, EventArgs e) {

        }

        private void Form_OGL_Extern_FormClosing(object sender, FormClosingEventArgs e) {

            // Save the form's location and size when closing
            X_PosFormExtern = Left;
            Y_PosFormExtern = Top;
            Width_PosFormExtern = Width;
            Height_PosFormExtern = Height;

            Controls.Remove(o);
            o.Dock = DockStyle.Fill;
            o.Parent = parentOld;
            parentOld.Controls.Add(o);
            parentOld.Width = checked(parentOld.Width - 1);

            coIsActive = false;

        }

        private void Form_OGL_Extern_KeyPress(object sender, KeyPressEventArgs e) {
            // KeyPreview is set, so Esc reaches this handler even while the docked control has
            // focus.
            if (e.KeyChar == 27)            // Esc for closing
                Close();
        }

        public static void ClickExpandShrinkWindow(Control o) {

            if(coIsActive) {
                // Closing runs the FormClosing handler, which returns the control and clears the
                // flag.
                FormExt.Close();
            }
            else {
                FormExt = new Form_Extern(o);
                FormExt.ShowDialog();

            }
            
        }

        private void timer1_Tick(object sender, EventArgs e) {
          
            // Disabled first so the refresh happens only once per opening.
            timer1.Enabled = false;
            SC_ProgData.formOGL.Refresh();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new
               System.ComponentModel.ComponentResourceManager(typeof(Form_Extern));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_Extern
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(796, 508);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "Form_Extern";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xx";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_OGL_Extern_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_OGL_Extern_FormClosing);
            this.ResumeLayout(false);

        }

    }
}
