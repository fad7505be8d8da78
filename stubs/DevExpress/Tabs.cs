// Stand-in for DevExpress.XtraTab: a panel-based tab control whose header strip can be hidden.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
		{
			PrevPage = prevPage;
			Page = page;
		}

		public XtraTabPage PrevPage { get; private set; }
		public XtraTabPage Page { get; private set; }
	}

	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public class XtraTabPage : Panel
	{
		bool pageEnabled = true;

		public XtraTabPage()
		{
			Dock = DockStyle.Fill;
			Visible = false;
		}

		internal XtraTabControl Owner { get; set; }

		public DefaultBoolean ShowCloseButton { get; set; }

		public bool PageEnabled
		{
			get { return pageEnabled; }
			set { pageEnabled = value; Owner?.UpdateHeader(); }
		}

		/// <summary>
		/// Setting this does not refresh the header in this stub, so the tab button only hides or
		/// shows on the next UpdateHeader call; in DevExpress the tab header hides at once.
		/// </summary>
		public bool PageVisible { get; set; } = true;

		[Browsable(true)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Owner?.UpdateHeader(); }
		}
	}

	public class XtraTabPageCollection : IEnumerable<XtraTabPage>
	{
		readonly XtraTabControl owner;
		readonly List<XtraTabPage> pages = new List<XtraTabPage>();

		internal XtraTabPageCollection(XtraTabControl owner)
		{
			this.owner = owner;
		}

		public int Count
		{
			get { return pages.Count; }
		}

		public XtraTabPage this[int index]
		{
			get { return pages[index]; }
		}

		public void Add(XtraTabPage page)
		{
			pages.Add(page);
			owner.PageAdded(page);
		}

		public void AddRange(XtraTabPage[] newPages)
		{
			foreach (XtraTabPage page in newPages)
				Add(page);
		}

		public int IndexOf(XtraTabPage page)
		{
			return pages.IndexOf(page);
		}

		public IEnumerator<XtraTabPage> GetEnumerator()
		{
			return pages.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return pages.GetEnumerator();
		}
	}

	// Pages are panels; only the selected one is visible. The header is a row of buttons.
	public class XtraTabControl : Panel, ISupportInitialize
	{
		readonly FlowLayoutPanel header;
		readonly Panel body;
		readonly List<Button> headerButtons = new List<Button>();
		XtraTabPage selected;
		DefaultBoolean showTabHeader = DefaultBoolean.Default;

		public XtraTabControl()
		{
			TabPages = new XtraTabPageCollection(this);
			body = new Panel { Dock = DockStyle.Fill };
			header = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28, WrapContents = false };
			Controls.Add(body);
			Controls.Add(header);
		}

		public XtraTabPageCollection TabPages { get; private set; }

		public event TabPageChangedEventHandler SelectedPageChanged;

		public DefaultBoolean ShowTabHeader
		{
			get { return showTabHeader; }
			set { showTabHeader = value; header.Visible = value != DefaultBoolean.False; }
		}

		public XtraTabPage SelectedTabPage
		{
			get { return selected; }
			set { Ui.Run(this, () => Select(value)); }
		}

		public int SelectedTabPageIndex
		{
			get { return selected == null ? -1 : TabPages.IndexOf(selected); }
			set
			{
				if (value >= 0 && value < TabPages.Count)
					SelectedTabPage = TabPages[value];
			}
		}

		public void BeginInit() { }
		public void EndInit() { }

		internal void PageAdded(XtraTabPage page)
		{
			page.Owner = this;
			page.Dock = DockStyle.Fill;
			page.Visible = false;
			body.Controls.Add(page);
			UpdateHeader();
			if (selected == null)
			{
				selected = page;
				page.Visible = true;
				UpdateHeader();
			}
		}

		void Select(XtraTabPage page)
		{
			if (page == null || page == selected || !page.PageEnabled || TabPages.IndexOf(page) < 0)
				return;
			XtraTabPage prev = selected;
			selected = page;
			page.Visible = true;
			page.BringToFront();
			if (prev != null)
				prev.Visible = false;
			UpdateHeader();
			SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
		}

		internal void UpdateHeader()
		{
			while (headerButtons.Count < TabPages.Count)
			{
				Button b = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat, Margin = new Padding(1, 2, 1, 0) };
				int index = headerButtons.Count;
				b.Click += (s, e) => SelectedTabPageIndex = index;
				headerButtons.Add(b);
				header.Controls.Add(b);
			}
			for (int i = 0; i < headerButtons.Count; i++)
			{
				Button b = headerButtons[i];
				XtraTabPage page = TabPages[i];
				b.Text = page.Text;
				b.Enabled = page.PageEnabled;
				b.Visible = page.PageVisible;
				b.BackColor = page == selected ? SystemColors.Window : SystemColors.Control;
				b.Font = new Font(Font, page == selected ? FontStyle.Bold : FontStyle.Regular);
			}
		}
	}
}
