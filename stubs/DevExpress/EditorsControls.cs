// Stand-in for DevExpress.XtraEditors.Controls (editor buttons, styles, button events) and XtraEditors.Container.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Search, Clear, OK, Close, Delete, Plus, Minus, Down, Up, Left, Right }

	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

	public enum CheckBoxStyle { Default, CheckBox, Radio }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis)
		{
		}

		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
			Visible = true;
		}

		public ButtonPredefines Kind { get; set; }
		public bool Visible { get; set; }
		public string Caption { get; set; }
	}

	/// <summary>
	/// This is a plain list here, so adding or removing buttons raises no notice; the DevExpress
	/// collection tells its owning editor about each change.
	/// </summary>
	public class EditorButtonCollection : List<EditorButton>
	{
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button)
		{
			Button = button;
		}

		public EditorButton Button { get; private set; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class CheckBoxOptions
	{
		internal event EventHandler Changed;
		CheckBoxStyle style;

		public CheckBoxStyle Style
		{
			get { return style; }
			set { style = value; Changed?.Invoke(this, EventArgs.Empty); }
		}
	}

	// Items of a combo box editor; the owning editor listens to changes.
	public class ComboBoxItemCollection : Collection<object>
	{
		internal event EventHandler Changed;

		public void AddRange(object[] items)
		{
			foreach (object item in items)
				Items.Add(item);
			OnChanged();
		}

		protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, object item) { base.SetItem(index, item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
	}
}

namespace DevExpress.XtraEditors.Container
{
	// Base of BarManager: a component that owns repository items.
	public class ComponentEditorContainer : Component
	{
		public ComponentEditorContainer()
		{
			RepositoryItems = new Repository.RepositoryItemCollection();
		}

		public Repository.RepositoryItemCollection RepositoryItems { get; private set; }
	}
}
