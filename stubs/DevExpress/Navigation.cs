// Stand-in for DevExpress.XtraBars.Navigation (OfficeNavigationBar) as a row of flat buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
	public enum OfficeNavigationBarViewMode { Text, ImageAndText, Image, OutlookDayViewCaptionContent, ExplorerBar, DropDown }

	public enum CustomizationButtonVisibility { Default, Hidden, TouchUIOnly, OverflowItem, Visible }

	public class NavigationBarItemEventArgs : EventArgs
	{
		public NavigationBarItemEventArgs(NavigationBarItem item)
		{
			Item = item;
		}

		public NavigationBarItem Item { get; private set; }
	}

	public class NavigationBarItemClickEventArgs : NavigationBarItemEventArgs
	{
		public NavigationBarItemClickEventArgs(NavigationBarItem item) : base(item)
		{
		}
	}

	public delegate void NavigationBarItemClickEventHandler(object sender, NavigationBarItemClickEventArgs e);

	public class NavigationBarItem : Component
	{
		string text;

		internal event EventHandler TextChanged;

		public string Name { get; set; }
		public object Tag { get; set; }
		public bool Visible { get; set; } = true;

		public string Text
		{
			get { return text ?? string.Empty; }
			set { text = value; TextChanged?.Invoke(this, EventArgs.Empty); }
		}
	}

	public class NavigationBarItemCollection : ChangeList<NavigationBarItem>
	{
	}

	public class NavigationBarAppearance
	{
		public NavigationBarAppearance()
		{
			Normal = new AppearanceObject();
			Hovered = new AppearanceObject();
			Pressed = new AppearanceObject();
			Selected = new AppearanceObject();
		}

		public AppearanceObject Normal { get; private set; }
		public AppearanceObject Hovered { get; private set; }
		public AppearanceObject Pressed { get; private set; }
		public AppearanceObject Selected { get; private set; }
	}

	// A strip of text buttons; clicking one selects it and raises SelectedItemChanged.
	public class OfficeNavigationBar : FlowLayoutPanel, ISupportInitialize
	{
		NavigationBarItem selected;
		readonly List<Button> buttons = new List<Button>();

		public OfficeNavigationBar()
		{
			Items = new NavigationBarItemCollection();
			Items.Changed += (s, e) => RebuildButtons();
			AppearanceItem = new NavigationBarAppearance();
			WrapContents = false;
			Height = 32;
		}

		public NavigationBarItemCollection Items { get; private set; }
		/// <summary>
		/// Nothing reads these appearance objects in this stub, because UpdateButtons uses fixed
		/// fonts and system colors; in DevExpress the items are painted from them.
		/// </summary>
		public NavigationBarAppearance AppearanceItem { get; private set; }
		/// <summary>
		/// AnimateItemPressing, ViewMode and CustomizationButtonVisibility are only stored in this
		/// stub and never change what is drawn, unlike DevExpress, where they set the animation and
		/// layout of the bar.
		/// </summary>
		public bool AnimateItemPressing { get; set; }
		public OfficeNavigationBarViewMode ViewMode { get; set; }
		public CustomizationButtonVisibility CustomizationButtonVisibility { get; set; }

		public event NavigationBarItemClickEventHandler SelectedItemChanged;

		public NavigationBarItem SelectedItem
		{
			get { return selected; }
			set
			{
				if (selected == value)
					return;
				selected = value;
				Ui.Run(this, UpdateButtons);
				if (value != null)
					SelectedItemChanged?.Invoke(this, new NavigationBarItemClickEventArgs(value));
			}
		}

		public void BeginInit() { }
		public void EndInit() { RebuildButtons(); }

		void RebuildButtons()
		{
			foreach (Button b in buttons)
			{
				Controls.Remove(b);
				b.Dispose();
			}
			buttons.Clear();
			foreach (NavigationBarItem item in Items)
			{
				NavigationBarItem it = item;
				Button b = new Button
				{
					Text = it.Text,
					AutoSize = true,
					FlatStyle = FlatStyle.Flat,
					Margin = new Padding(2),
					Tag = it,
					Visible = it.Visible
				};
				b.FlatAppearance.BorderSize = 0;
				b.Click += (s, e) => SelectedItem = it;
				it.TextChanged += (s, e) => b.Text = it.Text;
				buttons.Add(b);
				Controls.Add(b);
			}
			UpdateButtons();
		}

		void UpdateButtons()
		{
			foreach (Button b in buttons)
			{
				bool on = b.Tag == selected;
				b.Font = new Font(Font, on ? FontStyle.Bold | FontStyle.Underline : FontStyle.Regular);
				b.BackColor = on ? SystemColors.ControlLight : BackColor;
			}
		}
	}
}
