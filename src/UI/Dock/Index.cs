using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MB;

namespace GMTool.UI.Dock
{
	// Token: 0x0200014D RID: 333
	public class Index : XtraUserControl
	{
		// Token: 0x06000A30 RID: 2608 RVA: 0x00018678 File Offset: 0x00016878
		public Index()
		{
			this.InitializeComponent();
			this.Load += this.Index_Load;
		}

		// Token: 0x06000A31 RID: 2609 RVA: 0x000B62F8 File Offset: 0x000B44F8
		private void Index_Load(object sender, EventArgs e)
		{
			this.webView = new WebView();
			this.webView.Bind(this.panelControl1, false);
			if (AppCore.IsTaiWanPublic)
			{
				this.webView.LoadURL("http://drive.gmportal.example/GMToolTaiwanPublic");
			}
			else
			{
				this.webView.LoadURL(HomeUrl);
			}
			this.webView.OnDownload += this.WebView_OnDownload;
			this.webView.OnLoadingFinish += this.WebView_OnLoadingFinish;
		}

		// Token: 0x06000A32 RID: 2610 RVA: 0x000B6390 File Offset: 0x000B4590
		private void WebView_OnLoadingFinish(object sender, LoadingFinishEventArgs e)
		{
			try
			{
				if (e.URL.Contains("gm.gmportal.example"))
				{
					AppCore.ShowMsg("", true, null);
					this.webView.GoBack();
				}
				else if (e.URL.Contains("pay.gameshop.example") || e.URL.Contains("www.gameshop.example"))
				{
					this.webView.GoBack();
					if (IsWebUrl(e.URL))
					{
						Process.Start(e.URL);
					}
				}
				else if (e.URL.Contains("http://drive.gmportal.example/LoaderFiles/AVI/avi.mp4"))
				{
					if (IsWebUrl(e.URL))
					{
						Process.Start(e.URL);
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowStatus(ex.Message, false, null);
			}
		}

		// Token: 0x06000A33 RID: 2611 RVA: 0x000B644C File Offset: 0x000B464C
		private void WebView_OnDownload(object sender, DownloadEventArgs e)
		{
			try
			{
				if (IsWebUrl(e.URL))
				{
					Process.Start(e.URL);
				}
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg("错误：" + ex.Message + "\r\n\r\n请使用浏览器访问：www.gmportal.example", false, null);
			}
		}

		private static bool IsWebUrl(string url)
		{
			Uri uri;
			return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}

		// Token: 0x06000A34 RID: 2612 RVA: 0x000058E7 File Offset: 0x00003AE7
		private void BarGoBack_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.webView.GoBack();
		}

		// Token: 0x06000A35 RID: 2613 RVA: 0x000058F4 File Offset: 0x00003AF4
		private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.webView.Reload();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Token: 0x06000A39 RID: 2617 RVA: 0x00007A5C File Offset: 0x00005C5C
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Index));
			this.timer1 = new Timer(this.components);
			this.barManager1 = new BarManager(this.components);
			this.bar1 = new Bar();
			this.BarGoBack = new BarButtonItem();
			this.barButtonItem2 = new BarButtonItem();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			this.panelControl1 = new PanelControl();
			((ISupportInitialize)this.barManager1).BeginInit();
			((ISupportInitialize)this.panelControl1).BeginInit();
			base.SuspendLayout();
			this.barManager1.Bars.AddRange(new Bar[]
			{
				this.bar1
			});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new BarItem[]
			{
				this.BarGoBack,
				this.barButtonItem2
			});
			this.barManager1.MaxItemId = 2;
			this.bar1.BarName = "Tools";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = BarDockStyle.Top;
			this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(this.BarGoBack),
				new LinkPersistInfo(this.barButtonItem2)
			});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.RotateWhenVertical = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			this.bar1.Text = "Tools";
			this.BarGoBack.Caption = "barButtonItem1";
			this.BarGoBack.Id = 0;
			this.BarGoBack.ImageOptions.SvgImage = (SvgImage)componentResourceManager.GetObject("BarGoBack.ImageOptions.SvgImage");
			this.BarGoBack.Name = "BarGoBack";
			this.BarGoBack.ItemClick += this.BarGoBack_ItemClick;
			this.barButtonItem2.Caption = "barButtonItem2";
			this.barButtonItem2.Id = 1;
			this.barButtonItem2.ImageOptions.SvgImage = (SvgImage)componentResourceManager.GetObject("barButtonItem2.ImageOptions.SvgImage");
			this.barButtonItem2.Name = "barButtonItem2";
			this.barButtonItem2.ItemClick += this.barButtonItem2_ItemClick;
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new global::System.Drawing.Size(934, 28);
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 481);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new global::System.Drawing.Size(934, 0);
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 28);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 453);
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new global::System.Drawing.Point(934, 28);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new global::System.Drawing.Size(0, 453);
			this.panelControl1.BorderStyle = BorderStyles.NoBorder;
			this.panelControl1.Dock = DockStyle.Fill;
			this.panelControl1.Location = new global::System.Drawing.Point(0, 28);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new global::System.Drawing.Size(934, 453);
			this.panelControl1.TabIndex = 4;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panelControl1);
			base.Controls.Add(this.barDockControlLeft);
			base.Controls.Add(this.barDockControlRight);
			base.Controls.Add(this.barDockControlBottom);
			base.Controls.Add(this.barDockControlTop);
			base.Name = "Index";
			base.Size = new global::System.Drawing.Size(934, 481);
			((ISupportInitialize)this.barManager1).EndInit();
			((ISupportInitialize)this.panelControl1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		// Token: 0x04000682 RID: 1666
		private const string HomeUrl = "http://www.gmportal.example";

		// Token: 0x04000683 RID: 1667
		private WebView webView = null;

		// Token: 0x04000684 RID: 1668
		private IContainer components = null;

		// Token: 0x04000685 RID: 1669
		private Timer timer1;

		// Token: 0x04000686 RID: 1670
		private BarManager barManager1;

		// Token: 0x04000687 RID: 1671
		private Bar bar1;

		// Token: 0x04000688 RID: 1672
		private BarDockControl barDockControlTop;

		// Token: 0x04000689 RID: 1673
		private BarDockControl barDockControlBottom;

		// Token: 0x0400068A RID: 1674
		private BarDockControl barDockControlLeft;

		// Token: 0x0400068B RID: 1675
		private BarDockControl barDockControlRight;

		// Token: 0x0400068C RID: 1676
		private BarButtonItem BarGoBack;

		// Token: 0x0400068D RID: 1677
		private BarButtonItem barButtonItem2;

		// Token: 0x0400068E RID: 1678
		private PanelControl panelControl1;
	}
}
