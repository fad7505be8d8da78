/*
 * Hosts an embedded browser (WebView from the MB library) in this control and sends some pages and
 * all downloads to the system browser. On load it binds the view to the fill panel, opens one of
 * two start pages chosen by AppCore.IsTaiWanPublic, and hooks the download and page-finished
 * events. The toolbar buttons call back and reload on the same view.
 */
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
	public class Index : XtraUserControl
	{
		public Index()
		{
			this.InitializeComponent();
			this.Load += this.Index_Load;
		}

		private void Index_Load(object sender, EventArgs e)
		{
			// The view is created here rather than in the constructor, so webView stays null until
			// the control's Load event fires.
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

		private void WebView_OnLoadingFinish(object sender, LoadingFinishEventArgs e)
		{
			try
			{
				// Each test is a substring match on the full URL, checked in order, so a matching
				// host inside a query string also counts. Portal and shop pages are stepped back
				// from in the embedded view. Shop pages and the video file are also opened
				// externally.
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

		private void BarGoBack_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.webView.GoBack();
		}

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

		private const string HomeUrl = "http://www.gmportal.example";

		private WebView webView = null;

		private IContainer components = null;

		private Timer timer1;

		private BarManager barManager1;

		private Bar bar1;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private BarButtonItem BarGoBack;

		private BarButtonItem barButtonItem2;

		private PanelControl panelControl1;
	}
}
