// Stand-in for DevExpress.XtraEditors.Repository (editor settings objects, also used by bar edit items).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		public RepositoryItem()
		{
			AutoHeight = true;
			Appearance = new AppearanceObject();
			AppearanceDisabled = new AppearanceObject();
		}

		// Raised when a setting that the hosting editor shows has changed.
		internal event EventHandler Changed;

		public string Name { get; set; }
		public bool AutoHeight { get; set; }
		public bool AllowFocused { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public AppearanceObject Appearance { get; private set; }
		public AppearanceObject AppearanceDisabled { get; private set; }

		/// <summary>
		/// Both methods are empty in this stub, so property changes made between BeginInit and
		/// EndInit are not held back and applied together, as DevExpress does.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }

		protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class RepositoryItemCollection : List<RepositoryItem>
	{
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		char passwordChar;
		string nullValuePrompt;

		public char PasswordChar
		{
			get { return passwordChar; }
			set { passwordChar = value; OnChanged(); }
		}

		public string NullValuePrompt
		{
			get { return nullValuePrompt; }
			set { nullValuePrompt = value; OnChanged(); }
		}
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		public RepositoryItemButtonEdit()
		{
			Buttons = new EditorButtonCollection();
		}

		public EditorButtonCollection Buttons { get; private set; }
		public TextEditStyles TextEditStyle { get; set; }
		public BorderStyles ButtonsStyle { get; set; }

		public event ButtonPressedEventHandler ButtonClick;
		public event KeyEventHandler KeyDown;

		// Called by the editor that hosts these settings (ButtonEdit or a bar edit item).
		internal void RaiseButtonClick(object sender, EditorButton button)
		{
			ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
		}

		internal void RaiseKeyDown(object sender, KeyEventArgs e)
		{
			KeyDown?.Invoke(sender, e);
		}
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		public RepositoryItemComboBox()
		{
			Items = new ComboBoxItemCollection();
		}

		public ComboBoxItemCollection Items { get; private set; }

		public event EventHandler SelectedIndexChanged;

		internal void RaiseSelectedIndexChanged(object sender)
		{
			SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption;
		int radioGroupIndex = -1;

		public RepositoryItemCheckEdit()
		{
			CheckBoxOptions = new CheckBoxOptions();
			CheckBoxOptions.Changed += (s, e) => OnChanged();
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value; OnChanged(); }
		}

		public int RadioGroupIndex
		{
			get { return radioGroupIndex; }
			set { radioGroupIndex = value; OnChanged(); }
		}

		public CheckBoxOptions CheckBoxOptions { get; private set; }
		public object DisplayValueChecked { get; set; }
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
	{
	}

	public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
	{
		// The list offered in the drop-down (kept; the stand-in's box is a plain text box).
		public object DataSource { get; set; }
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public string NullText { get; set; }
		public bool ShowHeader { get; set; }
	}

	public class RepositoryItemMarqueeProgressBar : RepositoryItem
	{
	}
}
