/*
 * Exposes three private flags of the map control as public properties; Tool_Strip also shows or
 * hides the toolbar.
 */
using System.Windows.Forms;

namespace BranoRia
{
    public partial class GraphEdit_Points : UserControl
    {
        public bool Notify_Changes
        {
            get { return NotifyChanges; }
            set { NotifyChanges = value; }
        }

        public bool Tool_Strip
        {
            get { return toolstrip; }
            set 
            {
                // Fragment names are added to the combo box only while this flag is set.
                toolstrip = value;
                toolStrip1.Visible = value;
            }
        }

        public bool Set_NewPosition
        {
            get { return SetNewPosition; }
            set { SetNewPosition = value; }
        }

    }
}
