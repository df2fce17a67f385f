/*
 * Base form for film windows: it keeps each film control in proportion to the form as the form is
 * resized. getStartPosition records the form's size and the start bounds of each
 * BaseUserControlFilm child. OnSizeChanged then rescales those children by the ratio of the
 * current size to that recorded size. AfterNewData makes each child recalculate its geometry and
 * repaints the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Building_3D
{
    public class Form_BaseFilm:Form_BaseIntDialog
    {
        protected int startWidth;
        protected int startHeight;

        private System.ComponentModel.IContainer components = null;

        public Form_BaseFilm()
        {
            InitializeComponent();
        }
        

        /// <summary>
        /// Must run once the layout is final and before any resize, because later scaling is always
        /// relative to the sizes recorded here.
        /// </summary>
        protected void getStartPosition()
        {
            startWidth = Size.Width;
            startHeight = Size.Height;
            foreach (Control co in Controls)
            {
                if (co is BaseUserControlFilm)
                    (co as BaseUserControlFilm).getStartPosition();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!DesignMode)
            {
                // Ratios to the recorded size; e.g. a form grown from 477 to 954 wide gives 2.0,
                // which doubles each child's left edge and width.
                double dWidth = (double)(Width) / (double)(startWidth);
                double dHeight = (double)(Height) / (double)(startHeight);

                foreach (Control co in Controls)
                {
                    if (co is BaseUserControlFilm)
                        (co as BaseUserControlFilm).ScaleNew(dWidth, dHeight);
                }
            }
            
            base.OnSizeChanged(e);
        }

        public void AfterNewData()
        {
            BaseUserControlFilm b;

            foreach (Control co in Controls)
            {
                if (co is BaseUserControlFilm)
                {
                    b = (BaseUserControlFilm)co;
                    // Each child recomputes its layout on its next paint, so data that changes
                    // label sizes or grids takes effect.
                    b.CalcGeometryBeforeDraw = true;
                }
            }
            
            // Refresh repaints at once rather than just invalidating.
            Refresh();
        }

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
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(477, 312);
            this.Name = "Form_BaseFilm";
            this.ResumeLayout(false);
        }
    }
}
