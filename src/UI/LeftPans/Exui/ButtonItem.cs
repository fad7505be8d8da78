/*
 * Left-menu button that turns dark gray while the pointer is over it and transparent when it
 * leaves, unless its Tag is the int 1, which keeps whatever background was last set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GMTool.UI.LeftPans.Exui
{
    public class ButtonItem : DevExpress.XtraEditors.SimpleButton
    {
        IContainer components = null;

        public ButtonItem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds itself to the given container so that disposing the container also disposes this
        /// button, then applies non-focusable, bold, hand-cursor styling.
        /// </summary>
        public ButtonItem(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.AllowFocus = false;
            this.Font = new Font("微软雅黑", 11, FontStyle.Bold);
            this.Cursor = Cursors.Hand;
            this.Margin = new Padding(5, 5, 5, 5);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            // Tag must be null or a boxed int, because any other type makes this cast throw.
            if (Tag == null || (Tag != null && (int)Tag != 1))
            {
                Appearance.BackColor = Color.FromArgb(66, 65, 65);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (Tag == null || (Tag != null && (int)Tag != 1))
            {
                Appearance.BackColor = Color.Transparent;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
