/*
 * Lets the user export the CDK models in Cdks to text files. The caller must set Cdks before the
 * form loads. The export button checks the chosen folder, then runs ExportCdks on a worker thread.
 * ExportCdks reads the options through Invoke, groups the models, may shuffle them, formats them
 * and writes one file per group. It sets lastFilePath and singleFile, which the click handler then
 * uses to open the folder or select the single file before closing.
 */
using GMTool.Models.DnfSql.GMTool_2021;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;
using System.Text;

namespace GMTool.UI.Dock.CdkeyFolder
{
	public class FormExtractCdkey : XtraForm
	{
		public FormExtractCdkey()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Load reads Count, so this must be assigned before the form is shown or Load throws.
		/// </summary>
		internal List<CdkModel> Cdks;

		private void FormExtractCdkey_Load(object sender, EventArgs e)
		{
			this.textSavePath.Text = AppCore.CdkeyRootPath;
			this.Text = "欲导出CDK数量：" + this.Cdks.Count.ToString();
		}

		private void textSavePath_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
			{
				folderBrowserDialog.Description = "选择保存路径...";
				if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.textSavePath.Text = folderBrowserDialog.SelectedPath;
				}
			}
		}

		private Task<bool> ExportCdks()
		{
			Task<bool> result;
			try
			{
				Dictionary<string, List<CdkModel>> dictionary = new Dictionary<string, List<CdkModel>>();
				bool classify = false, dealType = false, random = false;
				string savePath = null;
				// ExportCdks runs on a thread-pool thread, so control values are read on the UI
				// thread through Invoke before any work starts.
				this.Invoke(new MethodInvoker(() =>
				{
					classify = this.CheckCdksCassification.Checked;
					dealType = this.checkEdit1.Checked;
					random = this.CheckCdksRandom.Checked;
					savePath = this.textSavePath.Text;
				}));
				// With classification on, there is one group per CdkName; otherwise every model
				// goes into a single group under a fixed key.
				if (classify)
				{
					foreach (CdkModel model in this.Cdks)
					{
						if (!dictionary.ContainsKey(model.CdkName))
						{
							dictionary.Add(model.CdkName, new List<CdkModel>
							{
								model
							});
						}
						else
						{
							dictionary[model.CdkName].Add(model);
						}
					}
				}
				else
				{
					dictionary.Add("CDK导出", new List<CdkModel>(this.Cdks));
				}
				Dictionary<string, StringBuilder> strBuilder = new Dictionary<string, StringBuilder>();
				foreach (KeyValuePair<string, List<CdkModel>> item in dictionary)
				{
					StringBuilder str = new StringBuilder();
					List<CdkModel> list = item.Value;
					// The two CheckedChanged handlers clear each other, so from the UI shuffling
					// normally reaches only the single unclassified group.
					if (random)
					{
						list = StrHelper.RandomSortList(list);
					}
					foreach (CdkModel temp in list)
					{
						// checkEdit1 and checkEdit2 share radio group 0; checkEdit1 writes "name
						// space CDK" lines, checkEdit2 writes the CDK alone.
						if (dealType)
						{
							str.AppendLine(temp.CdkName + " " + temp.Cdk);
						}
						else
						{
							str.AppendLine(temp.Cdk);
						}
					}
					// Invalid file-name characters in the key become "_", and the group size is
					// added, so key "a/b" with 3 models gives "a_b(3)-" plus a timestamp. If two
					// names map to the same file name, Add throws and the export returns false.
					strBuilder.Add($"{string.Join("_", item.Key.Split(Path.GetInvalidFileNameChars()))}({list.Count})-{DateTime.Now:yyyMMdd-HH_mm_ss}.txt", str);
				}
				foreach (var item in strBuilder)
				{
					// After the loop this holds the last file written; it is only used when
					// singleFile is true.
					this.lastFilePath = Path.Combine(savePath, item.Key);
					File.WriteAllText(this.lastFilePath, item.Value.ToString());
				}
				if (strBuilder.Count == 1)
				{
					this.singleFile = true;
				}
				else
				{
					this.singleFile = false;
				}
				AppCore.ShowStatus("CDK导出完毕 保存路径：" + savePath, false, null);
				AppCore.ShowStatus("", false, null);
				// Task.Run unwraps this completed task, so the click handler awaits a plain bool.
				result = Task.FromResult<bool>(true);
			}
			catch (Exception ex)
			{
				// A failed write ends the loop, but files already written stay on disk.
				AppCore.ShowStatus("导出CDK时发生错误：" + ex.Message, true, null);
				result = Task.FromResult<bool>(false);
			}
			return result;
		}

		private void CheckCdksRandom_CheckedChanged(object sender, EventArgs e)
		{
			if (this.CheckCdksRandom.Checked)
			{
				this.CheckCdksCassification.Checked = false;
			}
		}

		private void CheckCdksCassification_CheckedChanged(object sender, EventArgs e)
		{
			if (this.CheckCdksCassification.Checked)
			{
				this.CheckCdksRandom.Checked = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.CheckCdksRandom = new CheckEdit();
			this.CheckCdksCassification = new CheckEdit();
			this.BtnExtract = new SimpleButton();
			this.textSavePath = new ButtonEdit();
			this.labelControl1 = new LabelControl();
			this.checkOpenDir = new CheckEdit();
			this.groupControl1 = new GroupControl();
			this.groupControl2 = new GroupControl();
			this.checkEdit2 = new CheckEdit();
			this.checkEdit1 = new CheckEdit();
			this.panelControl1 = new PanelControl();
			this.progressPanel2 = new ProgressPanel();
			((ISupportInitialize)this.CheckCdksRandom.Properties).BeginInit();
			((ISupportInitialize)this.CheckCdksCassification.Properties).BeginInit();
			((ISupportInitialize)this.textSavePath.Properties).BeginInit();
			((ISupportInitialize)this.checkOpenDir.Properties).BeginInit();
			((ISupportInitialize)this.groupControl1).BeginInit();
			this.groupControl1.SuspendLayout();
			((ISupportInitialize)this.groupControl2).BeginInit();
			this.groupControl2.SuspendLayout();
			((ISupportInitialize)this.checkEdit2.Properties).BeginInit();
			((ISupportInitialize)this.checkEdit1.Properties).BeginInit();
			((ISupportInitialize)this.panelControl1).BeginInit();
			this.panelControl1.SuspendLayout();
			base.SuspendLayout();
			this.CheckCdksRandom.Location = new Point(12, 38);
			this.CheckCdksRandom.Name = "CheckCdksRandom";
			this.CheckCdksRandom.Properties.AllowFocused = false;
			this.CheckCdksRandom.Properties.Caption = "打乱";
			this.CheckCdksRandom.Size = new Size(57, 20);
			this.CheckCdksRandom.TabIndex = 0;
			this.CheckCdksRandom.CheckedChanged += this.CheckCdksRandom_CheckedChanged;
			this.CheckCdksCassification.Location = new Point(12, 64);
			this.CheckCdksCassification.Name = "CheckCdksCassification";
			this.CheckCdksCassification.Properties.AllowFocused = false;
			this.CheckCdksCassification.Properties.Caption = "按CDK名称分类为txt文本";
			this.CheckCdksCassification.Size = new Size(168, 20);
			this.CheckCdksCassification.TabIndex = 1;
			this.CheckCdksCassification.CheckedChanged += this.CheckCdksCassification_CheckedChanged;
			this.BtnExtract.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.BtnExtract.Location = new Point(381, 10);
			this.BtnExtract.Name = "BtnExtract";
			this.BtnExtract.Size = new Size(61, 24);
			this.BtnExtract.TabIndex = 11;
			this.BtnExtract.Text = "导出";
			this.BtnExtract.Click += this.BtnExtract_Click;
			this.textSavePath.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textSavePath.Location = new Point(40, 12);
			this.textSavePath.Name = "textSavePath";
			this.textSavePath.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton()
			});
			this.textSavePath.Size = new Size(329, 20);
			this.textSavePath.TabIndex = 10;
			this.textSavePath.ButtonClick += this.textSavePath_ButtonClick;
			this.labelControl1.Location = new Point(12, 138);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new Size(60, 14);
			this.labelControl1.TabIndex = 9;
			this.labelControl1.Text = "保存路径：";
			this.checkOpenDir.EditValue = true;
			this.checkOpenDir.Location = new Point(12, 90);
			this.checkOpenDir.Name = "checkOpenDir";
			this.checkOpenDir.Properties.AllowFocused = false;
			this.checkOpenDir.Properties.Caption = "导出成功后打开所在目录";
			this.checkOpenDir.Size = new Size(174, 20);
			this.checkOpenDir.TabIndex = 2;
			this.groupControl1.Controls.Add(this.checkOpenDir);
			this.groupControl1.Controls.Add(this.CheckCdksRandom);
			this.groupControl1.Controls.Add(this.CheckCdksCassification);
			this.groupControl1.Dock = DockStyle.Left;
			this.groupControl1.Location = new Point(0, 0);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new Size(214, 122);
			this.groupControl1.TabIndex = 14;
			this.groupControl1.Text = "导出选项";
			this.groupControl2.Controls.Add(this.checkEdit2);
			this.groupControl2.Controls.Add(this.checkEdit1);
			this.groupControl2.Dock = DockStyle.Fill;
			this.groupControl2.Location = new Point(214, 0);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new Size(248, 122);
			this.groupControl2.TabIndex = 15;
			this.groupControl2.Text = "导出格式";
			this.checkEdit2.Location = new Point(20, 64);
			this.checkEdit2.Name = "checkEdit2";
			this.checkEdit2.Properties.AllowFocused = false;
			this.checkEdit2.Properties.Caption = "CDK序列号";
			this.checkEdit2.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
			this.checkEdit2.Properties.DisplayValueChecked = "0";
			this.checkEdit2.Properties.RadioGroupIndex = 0;
			this.checkEdit2.Size = new Size(142, 20);
			this.checkEdit2.TabIndex = 2;
			this.checkEdit1.EditValue = true;
			this.checkEdit1.Location = new Point(20, 38);
			this.checkEdit1.Name = "checkEdit1";
			this.checkEdit1.Properties.AllowFocused = false;
			this.checkEdit1.Properties.Caption = "名称 空格 CDK序列号";
			this.checkEdit1.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
			this.checkEdit1.Properties.DisplayValueChecked = "0";
			this.checkEdit1.Properties.RadioGroupIndex = 0;
			this.checkEdit1.Size = new Size(142, 20);
			this.checkEdit1.TabIndex = 1;
			this.panelControl1.Controls.Add(this.textSavePath);
			this.panelControl1.Controls.Add(this.BtnExtract);
			this.panelControl1.Dock = DockStyle.Bottom;
			this.panelControl1.Location = new Point(0, 122);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new Size(462, 45);
			this.panelControl1.TabIndex = 13;
			this.progressPanel2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.progressPanel2.Appearance.BackColor = Color.Transparent;
			this.progressPanel2.Appearance.Options.UseBackColor = true;
			this.progressPanel2.BorderStyle = BorderStyles.NoBorder;
			this.progressPanel2.Caption = "正在导出 ......请稍后.....";
			this.progressPanel2.Location = new Point(0, 0);
			this.progressPanel2.Name = "progressPanel2";
			this.progressPanel2.Size = new Size(462, 128);
			this.progressPanel2.TabIndex = 16;
			this.progressPanel2.Text = "progressPanel2";
			this.progressPanel2.Visible = false;
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(462, 167);
			base.Controls.Add(this.progressPanel2);
			base.Controls.Add(this.groupControl2);
			base.Controls.Add(this.groupControl1);
			base.Controls.Add(this.panelControl1);
			base.Controls.Add(this.labelControl1);
			base.Name = "FormExtractCdkey";
			this.Text = "导出Cdkey";
			base.Load += this.FormExtractCdkey_Load;
			((ISupportInitialize)this.CheckCdksRandom.Properties).EndInit();
			((ISupportInitialize)this.CheckCdksCassification.Properties).EndInit();
			((ISupportInitialize)this.textSavePath.Properties).EndInit();
			((ISupportInitialize)this.checkOpenDir.Properties).EndInit();
			((ISupportInitialize)this.groupControl1).EndInit();
			this.groupControl1.ResumeLayout(false);
			((ISupportInitialize)this.groupControl2).EndInit();
			this.groupControl2.ResumeLayout(false);
			((ISupportInitialize)this.checkEdit2.Properties).EndInit();
			((ISupportInitialize)this.checkEdit1.Properties).EndInit();
			((ISupportInitialize)this.panelControl1).EndInit();
			this.panelControl1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private async void BtnExtract_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.textSavePath.Text))
			{
				AppCore.ShowStatus("未选择保存路径", true, null);
			}
			else
			{
				// Existence is checked again after CheckDir, so a path that still does not exist
				// is rejected before any export starts.
				StrHelper.CheckDir(this.textSavePath.Text);
				if (!Directory.Exists(this.textSavePath.Text))
				{
					AppCore.ShowStatus("选择保存路径失败", true, null);
				}
				else
				{
					// The button is disabled so a second export cannot start while this one is
					// running.
					this.Height = 205;
					this.progressPanel2.Visible = true;
					this.BtnExtract.Enabled = false;
					if (await Task.Run<bool>(new Func<Task<bool>>(this.ExportCdks)))
					{
						if (this.checkOpenDir.Checked)
						{
							try
							{
								if (this.singleFile)
								{
									StrHelper.OpenFolderAndSelectFile(this.lastFilePath);
								}
								else
								{
									StrHelper.OpenFolder(this.textSavePath.Text);
								}
							}
							catch (Exception ex)
							{
								AppCore.ShowStatus("打开导出路径时：" + ex.Message, false, null);
							}
						}
						// Only success closes the form; after a failure the lines below restore
						// the panel, height and button so the user can retry.
						base.Close();
					}
					this.progressPanel2.Visible = false;
					this.Height = 152;
					this.BtnExtract.Enabled = true;
				}
			}
		}

		private CheckEdit CheckCdksRandom;

		private CheckEdit CheckCdksCassification;

		private SimpleButton BtnExtract;

		private ButtonEdit textSavePath;

		private LabelControl labelControl1;

		private CheckEdit checkOpenDir;

		private GroupControl groupControl1;

		private GroupControl groupControl2;

		private CheckEdit checkEdit2;

		private CheckEdit checkEdit1;

		private PanelControl panelControl1;

		private ProgressPanel progressPanel2;

		/// <summary>
		/// Written by ExportCdks on the worker thread and read on the UI thread after the await.
		/// </summary>
		private bool singleFile = false;

		private string lastFilePath = "";

		private IContainer components = null;
	}
}
