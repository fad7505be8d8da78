// Stand-in for the Miniblink browser control MB.WebView, a Windows-only browser: it is not a
// browser, it shows the URL it was asked to load in the bound panel and raises no events.
using System;
using System.Windows.Forms;

namespace MB
{
	public class LoadingFinishEventArgs : EventArgs
	{
		public string URL { get; set; }
	}

	public class DownloadEventArgs : EventArgs
	{
		public string URL { get; set; }
	}

	public class WebView
	{
		private readonly Label page = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

		public event EventHandler<LoadingFinishEventArgs> OnLoadingFinish;

		public event EventHandler<DownloadEventArgs> OnDownload;

		public string URL => page.Text;

		public void Bind(Control control, bool isTransparent)
		{
			control.Controls.Add(page);
		}

		public void LoadURL(string url)
		{
			page.Text = url;
		}

		public void GoBack()
		{
		}

		public void Reload()
		{
		}
	}
}
