/*
 * A dialog for entering one line of text, prefilled with a default value. OK copies the text into
 * PunText and sets DialogResult.OK; cancel just closes. With ControlBox off, the two buttons are
 * the only way to close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace GMTool.UI.Dock.UserTool.Panels.Pun
{
    public class FormSelectPunText : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays null unless OK is clicked, so callers should check the dialog result first.
        /// </summary>
        internal string PunText;

        private LabelControl labelControl1;
        private TextEdit textEdit1;
        private SimpleButton BtnClose;
        private SimpleButton BtnOk;
        private IContainer components = null;

        public FormSelectPunText()
        {
            InitializeComponent();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so a modal dialog returns Cancel and PunText keeps its
            // previous value.
            this.Close();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            PunText = textEdit1.Text;
            // Under ShowDialog, setting DialogResult ends the dialog without an explicit Close.
            this.DialogResult = DialogResult.OK;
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
            this.labelControl1 = new LabelControl();
            this.textEdit1 = new TextEdit();
            this.BtnClose = new SimpleButton();
            this.BtnOk = new SimpleButton();
            ((ISupportInitialize)this.textEdit1.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(12, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(60, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "封号原因：";
            // 
            // textEdit1
            // 
            this.textEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textEdit1.EditValue = "使用第三方工具，判定为外挂 ";
            this.textEdit1.Location = new Point(78, 18);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new Size(451, 20);
            this.textEdit1.TabIndex = 1;
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnClose.Location = new Point(454, 44);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new Size(75, 23);
            this.BtnClose.TabIndex = 2;
            this.BtnClose.Text = "取消";
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.BtnOk.Location = new Point(373, 44);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new Size(75, 23);
            this.BtnOk.TabIndex = 3;
            this.BtnOk.Text = "确定";
            this.BtnOk.Click += new EventHandler(this.BtnOk_Click);
            // 
            // FormSelectPunText
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(541, 73);
            this.ControlBox = false;
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.Name = "FormSelectPunText";
            this.Text = "请输入封号原因";
            ((ISupportInitialize)this.textEdit1.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
