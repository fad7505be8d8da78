// Stand-in for DevExpress XtraBars (toolbars, status bars, menus) on plain WinForms ToolStrips.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

	[Flags]
	public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

	public enum BarLinkUserDefines { None, Caption, Glyph, PaintStyle, Width, KeyTip }

	public enum CheckBoxVisibility { None, BeforeText, AfterText }

	public enum BarItemLinkAlignment { Default, Left, Right }

	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link)
		{
			Item = item;
			Link = link;
		}

		public BarItem Item { get; private set; }
		public BarItemLink Link { get; private set; }
	}

	// One appearance of an item in a bar or menu.
	public class BarItemLink
	{
		internal BarItemLink(BarItem item, string caption)
		{
			Item = item;
			captionOverride = caption;
		}

		readonly string captionOverride;

		public BarItem Item { get; private set; }

		public string Caption
		{
			get { return string.IsNullOrEmpty(captionOverride) ? Item.Caption : captionOverride; }
		}

		internal bool HasOwnCaption
		{
			get { return !string.IsNullOrEmpty(captionOverride); }
		}
	}

	// Where an item is placed in a bar, sub-menu or popup menu.
	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false)
		{
		}

		public LinkPersistInfo(BarItem item, bool beginGroup)
		{
			Item = item;
			BeginGroup = beginGroup;
			Visible = true;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false)
		{
			UserDefine = userDefine;
			PaintStyle = paintStyle;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup) : this(item, beginGroup)
		{
			UserDefine = userDefine;
			if (userDefine == BarLinkUserDefines.Caption)
				Caption = caption;
		}

		/// <summary>
		/// Unlike DevExpress, which keeps them on the link, this constructor drops keyTip,
		/// beginGroup, mostRecentlyUsed and editWidth, so a link made this way never starts a group
		/// with a separator.
		/// </summary>
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string keyTip, bool visible, bool beginGroup, bool mostRecentlyUsed, int width, object editWidth, BarItemPaintStyle paintStyle) : this(item, false)
		{
			UserDefine = userDefine;
			Visible = visible;
			Width = width;
			PaintStyle = paintStyle;
		}

		public BarItem Item { get; private set; }
		public bool BeginGroup { get; set; }
		public bool Visible { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public BarLinkUserDefines UserDefine { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
	}

	public class LinksInfo : ChangeList<LinkPersistInfo>
	{
	}

	public class BarItemImageOptions : ImageOptions
	{
	}

	public class BarItemAppearance
	{
		public BarItemAppearance()
		{
			Normal = new AppearanceObject();
			Hovered = new AppearanceObject();
			Pressed = new AppearanceObject();
			Disabled = new AppearanceObject();
		}

		public AppearanceObject Normal { get; private set; }
		public AppearanceObject Hovered { get; private set; }
		public AppearanceObject Pressed { get; private set; }
		public AppearanceObject Disabled { get; private set; }
	}

	// Builds ToolStrip items for bar items and keeps them in step with the items.
	internal static class LinkBuilder
	{
		public static void Fill(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, bool inMenu, List<KeyValuePair<BarItem, ToolStripItem>> created)
		{
			foreach (LinkPersistInfo info in links)
			{
				if (info == null || info.Item == null || !info.Visible)
					continue;
				if (info.BeginGroup && target.Count > 0)
				{
					ToolStripSeparator separator = new ToolStripSeparator();
					target.Add(separator);
				}
				BarItemLink link = new BarItemLink(info.Item, info.Caption);
				ToolStripItem tool = info.Item.CreateToolItem(link, inMenu, info, created);
				target.Add(tool);
				created.Add(new KeyValuePair<BarItem, ToolStripItem>(info.Item, tool));
			}
		}

		public static void Release(List<KeyValuePair<BarItem, ToolStripItem>> created)
		{
			foreach (KeyValuePair<BarItem, ToolStripItem> pair in created)
				pair.Key.Release(pair.Value);
			created.Clear();
		}
	}

	public class BarItem : Component
	{
		string caption;
		bool enabled = true;
		BarItemVisibility visibility;
		readonly List<ToolStripItem> tools = new List<ToolStripItem>();

		public BarItem()
		{
			ImageOptions = new BarItemImageOptions();
			ItemAppearance = new BarItemAppearance();
			ItemInMenuAppearance = new BarItemAppearance();
		}

		public event ItemClickEventHandler ItemClick;

		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public int Id { get; set; }
		public object Tag { get; set; }
		public BarItemImageOptions ImageOptions { get; private set; }
		public BarItemAppearance ItemAppearance { get; private set; }
		public BarItemAppearance ItemInMenuAppearance { get; private set; }
		public SuperToolTip SuperTip { get; set; }
		public string Hint { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public BarItemLinkAlignment Alignment { get; set; }
		public Size Size { get; set; }

		public string Caption
		{
			get { return caption ?? string.Empty; }
			set { caption = value; UpdateTools(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; UpdateTools(); }
		}

		public BarItemVisibility Visibility
		{
			get { return visibility; }
			set { visibility = value; UpdateTools(); }
		}

		protected IEnumerable<ToolStripItem> Tools
		{
			get { return tools.ToArray(); }
		}

		// Creates the toolbar or menu item that shows this item for one link.
		internal ToolStripItem CreateToolItem(BarItemLink link, bool inMenu, LinkPersistInfo info, List<KeyValuePair<BarItem, ToolStripItem>> created)
		{
			ToolStripItem tool = CreateTool(link, inMenu, created);
			tool.Tag = link;
			if (!inMenu)
			{
				if (Alignment == BarItemLinkAlignment.Right)
					tool.Alignment = ToolStripItemAlignment.Right;
			}
			tools.Add(tool);
			UpdateTool(tool);
			return tool;
		}

		internal void Release(ToolStripItem tool)
		{
			tools.Remove(tool);
		}

		protected virtual ToolStripItem CreateTool(BarItemLink link, bool inMenu, List<KeyValuePair<BarItem, ToolStripItem>> created)
		{
			ToolStripItem tool;
			// Toolbar buttons show text only and ImageOptions is never read, so items get no
			// glyph, unlike DevExpress bars, which draw the item's image.
			if (inMenu)
				tool = new ToolStripMenuItem();
			else
				tool = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Text };
			tool.Click += (s, e) => PerformClick(link);
			return tool;
		}

		protected virtual void UpdateTool(ToolStripItem tool)
		{
			BarItemLink link = tool.Tag as BarItemLink;
			// Hint and SuperTip are not copied into ToolTipText, so no tooltip appears, unlike
			// DevExpress, which shows them on hover.
			tool.Text = link != null ? link.Caption : Caption;
			tool.Enabled = enabled;
			// Available, not Visible: Visible reads false while the strip itself is not shown yet.
			tool.Available = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
		}

		protected void UpdateTools()
		{
			foreach (ToolStripItem tool in Tools)
			{
				ToolStripItem t = tool;
				Control owner = t.Owner;
				if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
					owner.BeginInvoke(new MethodInvoker(() => UpdateTool(t)));
				else
					UpdateTool(t);
			}
		}

		// Raises ItemClick as a click on this item through the given link.
		protected virtual void PerformClick(BarItemLink link)
		{
			if (!enabled)
				return;
			OnItemClick(new ItemClickEventArgs(this, link ?? new BarItemLink(this, null)));
		}

		protected void OnItemClick(ItemClickEventArgs e)
		{
			ItemClick?.Invoke((object)Manager ?? this, e);
		}

		public void PerformClick()
		{
			PerformClick(null);
		}
	}

	public class BarButtonItem : BarItem
	{
		public CheckBoxVisibility CheckBoxVisibility { get; set; }
		public BarButtonStyle ButtonStyle { get; set; }
	}

	public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

	// A toggle item. Clicking it flips Checked and raises ItemClick and CheckedChanged.
	public class BarCheckItem : BarButtonItem
	{
		bool isChecked;

		public event ItemClickEventHandler CheckedChanged;

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				UpdateTools();
				CheckedChanged?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this, new BarItemLink(this, null)));
			}
		}

		public bool BindableChecked
		{
			get { return Checked; }
			set { Checked = value; }
		}

		protected override ToolStripItem CreateTool(BarItemLink link, bool inMenu, List<KeyValuePair<BarItem, ToolStripItem>> created)
		{
			ToolStripItem tool;
			if (inMenu)
				tool = new ToolStripMenuItem();
			else
				tool = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Text };
			tool.Click += (s, e) =>
			{
				if (!Enabled)
					return;
				Checked = !Checked;
				OnItemClick(new ItemClickEventArgs(this, link));
			};
			return tool;
		}

		protected override void UpdateTool(ToolStripItem tool)
		{
			base.UpdateTool(tool);
			ToolStripMenuItem menuItem = tool as ToolStripMenuItem;
			if (menuItem != null)
				menuItem.Checked = isChecked;
			ToolStripButton button = tool as ToolStripButton;
			if (button != null)
			{
				button.Checked = isChecked;
				// On a toolbar the check state is also shown as ☑ or ☐ before the caption, whereas
				// DevExpress shows a checked bar button as pressed with its caption unchanged.
				button.Text = (isChecked ? "☑ " : "☐ ") + ((BarItemLink)tool.Tag).Caption;
			}
		}
	}

	// Status text in a bar.
	public class BarStaticItem : BarButtonItem
	{
		protected override ToolStripItem CreateTool(BarItemLink link, bool inMenu, List<KeyValuePair<BarItem, ToolStripItem>> created)
		{
			if (inMenu)
				return base.CreateTool(link, true, created);
			ToolStripLabel label = new ToolStripLabel();
			label.Click += (s, e) => PerformClick(link);
			return label;
		}
	}

	// An item that holds other items: a drop-down in a bar, a sub-menu in a menu.
	public class BarLinkContainerItem : BarItem
	{
		public BarLinkContainerItem()
		{
			LinksPersistInfo = new LinksInfo();
		}

		public LinksInfo LinksPersistInfo { get; private set; }

		public void AddItem(BarItem item)
		{
			LinksPersistInfo.Add(new LinkPersistInfo(item));
		}

		protected override ToolStripItem CreateTool(BarItemLink link, bool inMenu, List<KeyValuePair<BarItem, ToolStripItem>> created)
		{
			ToolStripDropDownItem tool;
			if (inMenu)
				tool = new ToolStripMenuItem();
			else
				tool = new ToolStripDropDownButton { DisplayStyle = ToolStripItemDisplayStyle.Text };
			// The drop-down is filled each time it opens, so items added later are shown too.
			List<KeyValuePair<BarItem, ToolStripItem>> own = new List<KeyValuePair<BarItem, ToolStripItem>>();
			Action fill = () =>
			{
				LinkBuilder.Release(own);
				tool.DropDownItems.Clear();
				LinkBuilder.Fill(tool.DropDownItems, LinksPersistInfo, true, own);
			};
			fill();
			tool.DropDownOpening += (s, e) => fill();
			tool.Click += (s, e) => PerformClick(link);
			return tool;
		}
	}

	public class BarSubItem : BarLinkContainerItem
	{
	}

	// The skin chooser of DevExpress; skins do not exist here, so it is an empty sub-menu.
	public class SkinBarSubItem : BarSubItem
	{
	}

	public class SkinPaletteDropDownButtonItem : BarItem
	{
		public SkinPaletteDropDownButtonItem()
		{
			// Hidden from the start, so this button never appears, unlike DevExpress, where it
			// opens a list of skin palettes.
			Visibility = BarItemVisibility.Never;
		}
	}

	// An editor placed in a bar. The editor kind follows Edit (combo, button edit, check, text).
	public class BarEditItem : BarItem
	{
		object editValue;
		RepositoryItem edit;

		public event EventHandler EditValueChanged;

		public int EditWidth { get; set; }

		public RepositoryItem Edit
		{
			get { return edit; }
			set { edit = value; UpdateTools(); }
		}

		public object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value))
					return;
				editValue = value;
				UpdateTools();
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		int HostWidth(LinkPersistInfo info)
		{
			if (info != null && info.Width > 0)
				return info.Width;
			if (EditWidth > 0)
				return EditWidth;
			if (Size.Width > 0)
				return Size.Width;
			return 120;
		}

		protected override ToolStripItem CreateTool(BarItemLink link, bool inMenu, List<KeyValuePair<BarItem, ToolStripItem>> created)
		{
			return new EditHost(this);
		}

		protected override void UpdateTool(ToolStripItem tool)
		{
			base.UpdateTool(tool);
			EditHost host = tool as EditHost;
			if (host != null)
			{
				// Mono leaves the hosted control shown when its item is made unavailable.
				host.Control.Visible = host.Available;
				host.Sync();
			}
		}

		// Hosts a caption label and an editor control in one toolbar item.
		sealed class EditHost : ToolStripControlHost
		{
			readonly BarEditItem owner;
			readonly Label label;
			Control editor;
			RepositoryItem builtFor;
			bool syncing;

			public EditHost(BarEditItem owner) : base(new Panel { Height = 22, Width = 120 })
			{
				this.owner = owner;
				AutoSize = false;
				// Mono's host finalizer disposes the hosted control after the display is gone.
				GC.SuppressFinalize(this);
				label = new Label { AutoSize = true, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(0, 4, 0, 0) };
				Control.Controls.Add(label);
			}

			Size wanted = new Size(120, 22);

			Panel Panel
			{
				get { return (Panel)Control; }
			}

			// Mono sizes hosted controls by their preferred size; the panel's would be too small.
			public override Size GetPreferredSize(Size constrainingSize)
			{
				return wanted;
			}

			public override string Text
			{
				get { return label != null ? label.Text : base.Text; }
				set
				{
					if (label != null)
						label.Text = value;
				}
			}

			void Build()
			{
				if (editor != null)
				{
					Panel.Controls.Remove(editor);
					editor.Dispose();
				}
				builtFor = owner.Edit;
				RepositoryItemComboBox combo = builtFor as RepositoryItemComboBox;
				RepositoryItemButtonEdit buttonEdit = builtFor as RepositoryItemButtonEdit;
				RepositoryItemCheckEdit check = builtFor as RepositoryItemCheckEdit;
				if (combo != null)
				{
					ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
					combo.Items.Changed += (s, e) => Sync();
					box.SelectedIndexChanged += (s, e) =>
					{
						if (syncing || box.SelectedIndex < 0 || box.SelectedIndex >= combo.Items.Count)
							return;
						owner.EditValue = combo.Items[box.SelectedIndex];
						combo.RaiseSelectedIndexChanged(box);
					};
					editor = box;
				}
				else if (buttonEdit != null)
				{
					Panel inner = new Panel { Dock = DockStyle.Fill };
					TextBox text = new TextBox { Dock = DockStyle.Fill };
					Button button = new Button { Dock = DockStyle.Right, Width = 24, Text = "...", TabStop = false, FlatStyle = FlatStyle.System };
					text.TextChanged += (s, e) =>
					{
						if (!syncing)
							owner.EditValue = text.Text;
					};
					text.KeyDown += (s, e) => buttonEdit.RaiseKeyDown(text, e);
					button.Click += (s, e) =>
					{
						owner.EditValue = text.Text;
						EditorButton pressed = buttonEdit.Buttons.Count > 0 ? buttonEdit.Buttons[0] : new EditorButton();
						buttonEdit.RaiseButtonClick(inner, pressed);
					};
					inner.Controls.Add(text);
					inner.Controls.Add(button);
					text.BringToFront();
					editor = inner;
				}
				else if (check != null)
				{
					CheckBox box = new CheckBox { Dock = DockStyle.Fill, Text = check.Caption };
					box.CheckedChanged += (s, e) =>
					{
						if (!syncing)
							owner.EditValue = box.Checked;
					};
					editor = box;
				}
				else
				{
					// Editors other than combo, button edit and check edit become a plain text box
					// whose text is stored as EditValue. EditValue is therefore a string even for,
					// say, a spin or date editor, unlike DevExpress, whose editors keep typed
					// values.
					TextBox text = new TextBox { Dock = DockStyle.Fill };
					text.TextChanged += (s, e) =>
					{
						if (!syncing)
							owner.EditValue = text.Text;
					};
					editor = text;
				}
				Panel.Controls.Add(editor);
				editor.BringToFront();
			}

			// Copies the item's caption, value and items into the hosted controls.
			public void Sync()
			{
				if (Panel.IsHandleCreated && Panel.InvokeRequired)
				{
					Panel.BeginInvoke(new MethodInvoker(Sync));
					return;
				}
				if (editor == null || builtFor != owner.Edit)
					Build();
				syncing = true;
				try
				{
					label.Text = owner.Caption;
					label.Visible = !string.IsNullOrEmpty(owner.Caption);
					object value = owner.EditValue;
					ComboBox box = editor as ComboBox;
					RepositoryItemComboBox combo = owner.Edit as RepositoryItemComboBox;
					if (box != null && combo != null)
					{
						box.BeginUpdate();
						box.Items.Clear();
						int selected = -1;
						for (int i = 0; i < combo.Items.Count; i++)
						{
							object item = combo.Items[i];
							box.Items.Add(item ?? string.Empty);
							if (value != null && item != null && (Equals(item, value) || item.ToString() == value.ToString()))
								selected = i;
						}
						box.EndUpdate();
						box.SelectedIndex = selected;
					}
					else if (editor is CheckBox)
					{
						((CheckBox)editor).Checked = value is bool && (bool)value;
					}
					else
					{
						TextBox text = editor as TextBox ?? FindText(editor);
						string s = value == null ? string.Empty : value.ToString();
						if (text != null && text.Text != s)
							text.Text = s;
					}
					int labelWidth = label.Visible ? label.PreferredWidth + 4 : 0;
					wanted = new Size(labelWidth + owner.HostWidth(null), 22);
					Size = wanted;
					Panel.Size = wanted;
				}
				finally
				{
					syncing = false;
				}
			}

			static TextBox FindText(Control parent)
			{
				foreach (Control c in parent.Controls)
				{
					if (c is TextBox)
						return (TextBox)c;
				}
				return null;
			}
		}
	}

	public class BarOptions
	{
		public bool UseWholeRow { get; set; }
		public bool AllowQuickCustomization { get; set; }
		public bool DrawDragBorder { get; set; }
		public bool RotateWhenVertical { get; set; }
		public bool MultiLine { get; set; }
		public bool DrawBorder { get; set; }
	}

	// A toolbar or status bar; shown as a ToolStrip in the manager's dock control.
	public class Bar
	{
		public Bar()
		{
			LinksPersistInfo = new LinksInfo();
			LinksPersistInfo.Changed += (s, e) => { if (Manager != null) Manager.Rebuild(); };
			OptionsBar = new BarOptions();
			DockStyle = BarDockStyle.Top;
		}

		public BarManager Manager { get; internal set; }
		public string BarName { get; set; }
		public string Text { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; }
		/// <summary>
		/// CanDockStyle and FloatLocation are only stored; bars here cannot be dragged or floated,
		/// unlike DevExpress.
		/// </summary>
		public BarCanDockStyle CanDockStyle { get; set; }
		public Point FloatLocation { get; set; }
		public BarOptions OptionsBar { get; private set; }
		public LinksInfo LinksPersistInfo { get; private set; }
	}

	public class BarCollection : List<Bar>
	{
		readonly BarManager manager;

		internal BarCollection(BarManager manager)
		{
			this.manager = manager;
		}

		public new void AddRange(IEnumerable<Bar> bars)
		{
			foreach (Bar bar in bars)
				Add(bar);
		}

		public new void Add(Bar bar)
		{
			base.Add(bar);
			bar.Manager = manager;
			manager.Rebuild();
		}
	}

	public class BarItems : List<BarItem>
	{
		readonly BarManager manager;

		internal BarItems(BarManager manager)
		{
			this.manager = manager;
		}

		public new void AddRange(IEnumerable<BarItem> items)
		{
			foreach (BarItem item in items)
				Add(item);
		}

		public new void Add(BarItem item)
		{
			base.Add(item);
			item.Manager = manager;
		}
	}

	public class BarDockControls : List<BarDockControl>
	{
		readonly BarManager manager;

		internal BarDockControls(BarManager manager)
		{
			this.manager = manager;
		}

		public new void Add(BarDockControl control)
		{
			base.Add(control);
			control.Manager = manager;
		}
	}

	// Owns the bars and items of a form or user control and builds their ToolStrips.
	public class BarManager : ComponentEditorContainer, IDXMenuManager, ISupportInitialize
	{
		Control form;
		Bar statusBar;
		int initCount;
		bool buildQueued;
		readonly List<ToolStrip> strips = new List<ToolStrip>();
		readonly List<KeyValuePair<BarItem, ToolStripItem>> created = new List<KeyValuePair<BarItem, ToolStripItem>>();

		public BarManager()
		{
			Bars = new BarCollection(this);
			Items = new BarItems(this);
			DockControls = new BarDockControls(this);
		}

		public BarManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public BarCollection Bars { get; private set; }
		public BarItems Items { get; private set; }
		public BarDockControls DockControls { get; private set; }
		public int MaxItemId { get; set; }
		/// <summary>
		/// These Allow flags are only stored and nothing reads them; there is no customization
		/// window or toolbars popup, unlike DevExpress, where they switch those on or off.
		/// </summary>
		public bool AllowQuickCustomization { get; set; }
		public bool AllowShowToolbarsPopup { get; set; }
		public bool AllowCustomization { get; set; }

		public Control Form
		{
			get { return form; }
			set
			{
				form = value;
				if (form != null)
					form.HandleCreated += (s, e) => Rebuild();
				Rebuild();
			}
		}

		public Bar StatusBar
		{
			get { return statusBar; }
			set
			{
				statusBar = value;
				if (statusBar != null)
				{
					statusBar.DockStyle = BarDockStyle.Bottom;
					statusBar.Manager = this;
				}
				Rebuild();
			}
		}

		public void BeginInit()
		{
			initCount++;
		}

		public void EndInit()
		{
			if (initCount > 0)
				initCount--;
			Rebuild();
		}

		// Rebuilds every bar's ToolStrip; calls during initialization are deferred to EndInit.
		internal void Rebuild()
		{
			if (initCount > 0 || form == null)
				return;
			if (form.IsHandleCreated && form.InvokeRequired)
			{
				if (!buildQueued)
				{
					buildQueued = true;
					form.BeginInvoke(new MethodInvoker(() => { buildQueued = false; Rebuild(); }));
				}
				return;
			}
			Build();
		}

		void Build()
		{
			foreach (ToolStrip strip in strips)
			{
				if (strip.Parent != null)
					strip.Parent.Controls.Remove(strip);
				strip.Dispose();
			}
			strips.Clear();
			LinkBuilder.Release(created);

			List<Bar> all = new List<Bar>(Bars);
			if (statusBar != null && !all.Contains(statusBar))
				all.Add(statusBar);
			all.Sort((a, b) => a.DockRow != b.DockRow ? a.DockRow.CompareTo(b.DockRow) : a.DockCol.CompareTo(b.DockCol));

			foreach (Bar bar in all)
			{
				bool isStatus = bar == statusBar || bar.DockStyle == BarDockStyle.Bottom;
				ToolStrip strip = isStatus ? new StatusStripEx() : new ToolStrip();
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.RenderMode = ToolStripRenderMode.System;
				// Strips are always horizontal and stacked from the top of their host, even for
				// bars docked Left or Right, which DevExpress draws vertically.
				strip.Dock = DockStyle.Top;
				strip.CanOverflow = true;
				strip.Text = bar.Text;
				strip.Name = bar.BarName;
				strip.SuspendLayout();
				LinkBuilder.Fill(strip.Items, bar.LinksPersistInfo, false, created);
				strip.ResumeLayout(true);

				Control host = DockControlFor(isStatus ? DockStyle.Bottom : DockStyleOf(bar.DockStyle));
				if (host == null)
				{
					host = form;
					strip.Dock = isStatus ? DockStyle.Bottom : DockStyle.Top;
				}
				host.Controls.Add(strip);
				strip.BringToFront();
				strips.Add(strip);
			}

			foreach (BarDockControl dock in DockControlsOf())
				dock.FitToBars();
		}

		static DockStyle DockStyleOf(BarDockStyle style)
		{
			switch (style)
			{
				case BarDockStyle.Bottom: return DockStyle.Bottom;
				case BarDockStyle.Left: return DockStyle.Left;
				case BarDockStyle.Right: return DockStyle.Right;
				default: return DockStyle.Top;
			}
		}

		List<BarDockControl> DockControlsOf()
		{
			List<BarDockControl> list = new List<BarDockControl>(DockControls);
			if (form != null)
			{
				foreach (Control c in form.Controls)
				{
					BarDockControl dock = c as BarDockControl;
					if (dock != null && dock.Manager == this && !list.Contains(dock))
						list.Add(dock);
				}
			}
			return list;
		}

		BarDockControl DockControlFor(DockStyle dock)
		{
			foreach (BarDockControl control in DockControlsOf())
			{
				if (control.Dock == dock)
					return control;
			}
			return null;
		}

		internal void PopupMenuClicked()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (ToolStrip strip in strips)
					strip.Dispose();
				strips.Clear();
			}
			base.Dispose(disposing);
		}

		sealed class StatusStripEx : ToolStrip
		{
		}
	}

	public class PopupMenuBase : Component, ISupportInitialize
	{
		public PopupMenuBase()
		{
			LinksPersistInfo = new LinksInfo();
		}

		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public LinksInfo LinksPersistInfo { get; private set; }

		public void BeginInit() { }
		public void EndInit() { }
	}

	// A context menu built from LinksPersistInfo each time it is shown.
	public class PopupMenu : PopupMenuBase
	{
		ContextMenuStrip menu;
		readonly List<KeyValuePair<BarItem, ToolStripItem>> created = new List<KeyValuePair<BarItem, ToolStripItem>>();

		public PopupMenu()
		{
		}

		public PopupMenu(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		public event EventHandler Popup;
		public event EventHandler CloseUp;

		public bool Visible
		{
			get { return menu != null && menu.Visible; }
		}

		// Shows the menu at a point in screen coordinates.
		public void ShowPopup(Point screenPoint)
		{
			if (menu == null)
			{
				menu = new ContextMenuStrip { RenderMode = ToolStripRenderMode.System, ShowImageMargin = true };
				menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
			}
			LinkBuilder.Release(created);
			menu.Items.Clear();
			LinkBuilder.Fill(menu.Items, LinksPersistInfo, true, created);
			Popup?.Invoke(this, EventArgs.Empty);
			if (menu.Items.Count > 0)
				menu.Show(screenPoint);
		}

		public void HidePopup()
		{
			if (menu != null)
				menu.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && menu != null)
			{
				LinkBuilder.Release(created);
				menu.Dispose();
				menu = null;
			}
			base.Dispose(disposing);
		}
	}

	// The strip along one side of the host where the manager puts its bars.
	public class BarDockControl : CustomControl
	{
		Control host;

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (host != null)
				host.ControlAdded -= Host_ControlAdded;
			host = Parent;
			if (host != null)
				host.ControlAdded += Host_ControlAdded;
			if (Manager != null && Parent != null)
				Manager.Rebuild();
		}

		// Controls added to the host later (e.g. a grid docked Fill) are laid out inside the bars.
		void Host_ControlAdded(object sender, ControlEventArgs e)
		{
			if (!(e.Control is BarDockControl))
				SendToBack();
		}

		// Takes the height (or width) of the ToolStrips inside, or nothing when empty.
		internal void FitToBars()
		{
			int total = 0;
			foreach (Control c in Controls)
			{
				if (c is ToolStrip && c.Visible)
					total += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.PreferredSize.Width : Math.Max(c.PreferredSize.Height, 25);
			}
			if (Dock == DockStyle.Left || Dock == DockStyle.Right)
				Width = total;
			else
				Height = total;
		}
	}
}

namespace DevExpress.XtraBars.Controls
{
	public class CustomControl : Panel
	{
		public BarManager Manager { get; set; }
	}
}
