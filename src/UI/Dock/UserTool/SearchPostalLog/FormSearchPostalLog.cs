/*
 * Hosts a postal-log search control below a progress panel. SearchStart awaits the control's own
 * search, then enables the control and hides the panel.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using GMTool.Models.DnfSql.Enums;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.SearchPostalLog
{
    public class FormSearchPostalLog : DevExpress.XtraEditors.XtraForm
    {
        public FormSearchPostalLog()
        {
            InitializeComponent();
        }

        private void FormSearchPostalLog_Load(object sender, EventArgs e)
        {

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
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.searchPostalLogEx1 = new GMTool.UI.Dock.UserTool.SearchPostalLogEx();
            this.SuspendLayout();
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressPanel1.Location = new System.Drawing.Point(0, 0);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(950, 434);
            this.progressPanel1.TabIndex = 0;
            this.progressPanel1.Text = "progressPanel1";
            // 
            // searchPostalLogEx1
            // 
            this.searchPostalLogEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchPostalLogEx1.Enabled = false;
            this.searchPostalLogEx1.Location = new System.Drawing.Point(0, 434);
            this.searchPostalLogEx1.Name = "searchPostalLogEx1";
            this.searchPostalLogEx1.Size = new System.Drawing.Size(950, 4);
            this.searchPostalLogEx1.TabIndex = 2;
            // 
            // FormSearchPostalLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 438);
            this.Controls.Add(this.searchPostalLogEx1);
            this.Controls.Add(this.progressPanel1);
            this.Name = "FormSearchPostalLog";
            this.Text = "FormSearchPostalLog";
            this.Load += new System.EventHandler(this.FormSearchPostalLog_Load);
            this.ResumeLayout(false);

        }

        public async Task SearchStart(PostalLogSearchType Seartype, PostalLogTimeStyle searTimeType, bool IsgnoreDelete, string keyWord)
        {
            await this.searchPostalLogEx1.SearchStart(Seartype, searTimeType, IsgnoreDelete, keyWord);
            // Invoke runs the completion on the thread that owns the form's handle, so the control
            // changes happen there. The handle must already exist.
            this.Invoke(new MethodInvoker(OnSearchCompleted));
        }

        private void OnSearchCompleted()
        {
            // The control starts disabled in InitializeComponent and is enabled only here, after
            // the search has finished.
            this.searchPostalLogEx1.Enabled = true;

            ((Control)this.progressPanel1).Visible = false;
        }


        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;

        private SearchPostalLogEx searchPostalLogEx1;

        private System.ComponentModel.IContainer components = null;
    }
}
