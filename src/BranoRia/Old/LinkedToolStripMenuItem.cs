/*
 * A menu item that carries an arbitrary payload object in pData and acts on it when the mouse is
 * released over it. A tree-node payload becomes the selected node of its tree view. A tool-strip
 * button payload is passed to subscribers of AfterMenuClicked_ with null event args. Any other
 * payload is ignored. Afterwards, an optional root menu item given at construction has its
 * drop-down closed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace BranoRia
{
    public class LinkedToolStripMenuItem : ToolStripMenuItem
    {
        public object pData;

        public delegate void AfterMenuItemClicked(object sender, EventArgs e);
        public event AfterMenuItemClicked AfterMenuClicked_;

        /// <summary>
        /// Optional; when set, its drop-down is hidden after every mouse-up on this item.
        /// </summary>
        private ToolStripMenuItem RootMenuItem = null;

        public LinkedToolStripMenuItem()
        {
            pData = null;
        }

        public LinkedToolStripMenuItem(string text, object o)
        {
            Text = text;
            pData = o;
        }

        public LinkedToolStripMenuItem(string text, object o, Image image)
        {
            Text = text;
            pData = o;
            Image = image;
        }

        public LinkedToolStripMenuItem(string text, object o, ToolStripMenuItem RootMenuItem)
        {
            Text = text;
            pData = o;
            this.RootMenuItem = RootMenuItem;
        }

        public LinkedToolStripMenuItem(string text, object o, Image image, ToolStripMenuItem RootMenuItem)
        {
            Text = text;
            pData = o;
            Image = image;
            this.RootMenuItem = RootMenuItem;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (pData != null)
            {
                // Selecting the node raises its tree view's AfterSelect, which in a LinkedTreeView
                // runs the payload's default action.
                if (pData is LinkedTreeNode)
                    ((LinkedTreeNode)pData).TreeView.SelectedNode = (LinkedTreeNode)pData;
                else if (pData is ToolStripButton)
                {
                    if (AfterMenuClicked_ != null)
                        AfterMenuClicked_(pData, null);
                }
            }

            // Runs even when pData is null, so the root menu closes on any mouse-up.
            if (RootMenuItem != null) RootMenuItem.HideDropDown();
        }
    }
}
