// Stand-in for the DevExpress.XtraEditors value editors (text, button, combo, check, memo, time) and XtraMessageBox.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	// Base of the editors: a user control around one inner WinForms control.
	public class BaseEdit : UserControl
	{
		object editValue;

		public BaseEdit()
		{
			Size = new Size(100, 20);
		}

		public IDXMenuManager MenuManager { get; set; }
		public string ToolTip { get; set; }

		public event EventHandler EditValueChanged;

		public virtual object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value))
					return;
				editValue = value;
				OnEditValueChanged();
			}
		}

		protected void OnEditValueChanged()
		{
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		// Keys and mouse clicks on the inner control are seen as the editor's own.
		protected void Forward(Control inner)
		{
			inner.KeyDown += (s, e) => OnKeyDown(e);
			inner.KeyUp += (s, e) => OnKeyUp(e);
			inner.KeyPress += (s, e) => OnKeyPress(e);
			inner.Click += (s, e) => OnClick(e);
			inner.DoubleClick += (s, e) => OnDoubleClick(e);
			inner.MouseUp += (s, e) => OnMouseUp(e);
			inner.GotFocus += (s, e) => OnGotFocus(e);
			inner.LostFocus += (s, e) => OnLostFocus(e);
		}
	}

	public class TextEdit : BaseEdit
	{
		protected readonly TextBox Box;
		RepositoryItemTextEdit properties;

		public TextEdit()
		{
			Box = new TextBox { Dock = DockStyle.Fill };
			Box.TextChanged += (s, e) => { OnTextChanged(EventArgs.Empty); OnEditValueChanged(); };
			Forward(Box);
			Controls.Add(Box);
			Properties = new RepositoryItemTextEdit();
		}

		public RepositoryItemTextEdit Properties
		{
			get { return properties; }
			protected set
			{
				properties = value;
				properties.Changed += (s, e) => ApplyProperties();
			}
		}

		protected virtual void ApplyProperties()
		{
			Box.PasswordChar = properties.PasswordChar;
		}

		[Browsable(true)]
		public override string Text
		{
			get { return Box.Text; }
			set { Ui.Run(this, () => Box.Text = value ?? string.Empty); }
		}

		[Browsable(true)]
		public new event EventHandler TextChanged
		{
			add { base.TextChanged += value; }
			remove { base.TextChanged -= value; }
		}

		public override object EditValue
		{
			// EditValue here is always the box text, so a number set through it reads back as a
			// string and null reads back as an empty string; the DevExpress TextEdit returns the
			// object that was set, null included.
			get { return Box.Text; }
			set { Text = value == null ? string.Empty : value.ToString(); }
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (!Box.Focused)
				Box.Focus();
		}
	}

	// A text box with a button at its right; the button raises ButtonClick.
	public class ButtonEdit : TextEdit
	{
		readonly Button button;

		public ButtonEdit()
		{
			// Only this one button is shown, whatever Properties.Buttons holds, and a click always
			// reports the first entry of Buttons, or a new Ellipsis button when the list is empty;
			// the DevExpress ButtonEdit draws one button per entry and reports the one that was
			// pressed.
			button = new Button { Dock = DockStyle.Right, Width = 24, Text = "...", TabStop = false, FlatStyle = FlatStyle.System };
			button.Click += (s, e) => OnButtonClick();
			Controls.Add(button);
			Box.BringToFront();
			Properties = new RepositoryItemButtonEdit();
		}

		public new RepositoryItemButtonEdit Properties
		{
			get { return (RepositoryItemButtonEdit)base.Properties; }
			protected set { base.Properties = value; }
		}

		public event ButtonPressedEventHandler ButtonClick;

		protected virtual void OnButtonClick()
		{
			EditorButton pressed = Properties.Buttons.Count > 0 ? Properties.Buttons[0] : new EditorButton();
			ButtonClick?.Invoke(this, new ButtonPressedEventArgs(pressed));
			Properties.RaiseButtonClick(this, pressed);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			Properties.RaiseKeyDown(this, e);
		}
	}

	// Used as a plain search box with a keyword list.
	public class LookUpEdit : TextEdit
	{
		/// <summary>
		/// Nothing drops down here: the editor stays a plain text box with no list behind it,
		/// unlike the DevExpress LookUpEdit, which shows a popup of rows from its data source.
		/// </summary>
		public LookUpEdit()
		{
			Properties = new RepositoryItemLookUpEdit();
		}

		public new RepositoryItemLookUpEdit Properties
		{
			get { return (RepositoryItemLookUpEdit)base.Properties; }
			protected set { base.Properties = value; }
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit()
		{
			Box.Multiline = true;
			Box.ScrollBars = ScrollBars.Vertical;
			Box.AcceptsReturn = true;
			Properties = new RepositoryItemMemoEdit();
		}

		public new RepositoryItemMemoEdit Properties
		{
			get { return (RepositoryItemMemoEdit)base.Properties; }
			protected set { base.Properties = value; }
		}
	}

	// A drop-down list. EditValue is kept here, so a value set before the items exist is not lost.
	public class ComboBoxEdit : BaseEdit
	{
		readonly ComboBox combo;
		object value;
		bool syncing;

		public ComboBoxEdit()
		{
			combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
			combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
			combo.TextChanged += Combo_TextChanged;
			Forward(combo);
			Controls.Add(combo);
			Properties = new RepositoryItemComboBox();
			Properties.Items.Changed += (s, e) => SyncItems();
		}

		public RepositoryItemComboBox Properties { get; private set; }

		public event EventHandler SelectedIndexChanged;

		public override object EditValue
		{
			get { return value; }
			set { Ui.Run(this, () => SetValue(value, true)); }
		}

		[Browsable(true)]
		public override string Text
		{
			get { return value == null ? string.Empty : value.ToString(); }
			set { EditValue = value; }
		}

		public int SelectedIndex
		{
			get { return IndexOf(value); }
			set
			{
				Ui.Run(this, () =>
				{
					object item = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
					SetValue(item, true);
				});
			}
		}

		public object SelectedItem
		{
			get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; }
		}

		int IndexOf(object v)
		{
			if (v == null)
				return -1;
			for (int i = 0; i < Properties.Items.Count; i++)
			{
				object item = Properties.Items[i];
				if (Equals(item, v) || (item != null && item.ToString() == v.ToString()))
					return i;
			}
			return -1;
		}

		void SetValue(object v, bool raise)
		{
			int oldIndex = IndexOf(value);
			bool changed = !Equals(value, v);
			value = v;
			int index = IndexOf(v);
			syncing = true;
			try
			{
				combo.SelectedIndex = index;
				if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown)
					combo.Text = v == null ? string.Empty : v.ToString();
			}
			finally
			{
				syncing = false;
			}
			if (changed)
			{
				OnTextChanged(EventArgs.Empty);
				OnEditValueChanged();
			}
			if (raise && (index != oldIndex || changed))
				OnSelectedIndexChanged();
		}

		void SyncItems()
		{
			Ui.Run(this, () =>
			{
				syncing = true;
				try
				{
					combo.BeginUpdate();
					combo.Items.Clear();
					foreach (object item in Properties.Items)
						combo.Items.Add(item ?? string.Empty);
					combo.EndUpdate();
					combo.SelectedIndex = IndexOf(value);
				}
				finally
				{
					syncing = false;
				}
			});
		}

		// With the Standard text style the user may type a value that is not in the list.
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			syncing = true;
			// TextEditStyle is read only when the handle is created, so a later change keeps the
			// old drop-down style; DevExpress applies the new style at once.
			combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			combo.SelectedIndex = IndexOf(value);
			if (combo.SelectedIndex < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown)
				combo.Text = Text;
			syncing = false;
		}

		void Combo_TextChanged(object sender, EventArgs e)
		{
			if (syncing || combo.DropDownStyle != ComboBoxStyle.DropDown || combo.SelectedIndex >= 0 || combo.Text == Text)
				return;
			value = combo.Text;
			OnTextChanged(EventArgs.Empty);
			OnEditValueChanged();
		}

		void Combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (syncing || combo.SelectedIndex < 0)
				return;
			SetValue(Properties.Items[combo.SelectedIndex], true);
		}

		protected virtual void OnSelectedIndexChanged()
		{
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			Properties.RaiseSelectedIndexChanged(this);
		}
	}

	// A check box; with CheckBoxStyle.Radio and a RadioGroupIndex it behaves as a radio button
	// among the CheckEdits of the same parent that share the index.
	public class CheckEdit : BaseEdit
	{
		readonly CheckBox box;

		public CheckEdit()
		{
			box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = false };
			box.Click += (s, e) => Toggle();
			box.CheckedChanged += (s, e) => OnCheckedChanged();
			Forward(box);
			Controls.Add(box);
			Properties = new RepositoryItemCheckEdit();
			Properties.Changed += (s, e) => box.Text = Properties.Caption;
			Size = new Size(100, 20);
		}

		public RepositoryItemCheckEdit Properties { get; private set; }

		public event EventHandler CheckedChanged;

		[Bindable(true)]
		public bool Checked
		{
			get { return box.Checked; }
			set { Ui.Run(this, () => box.Checked = value); }
		}

		public override object EditValue
		{
			// EditValue is always a bool here, and a value that is set counts as checked only when
			// it is true or its text is "True"; the DevExpress CheckEdit maps EditValue through
			// Properties.ValueChecked and ValueUnchecked.
			get { return box.Checked; }
			set { Checked = value is bool b ? b : value != null && value.ToString() == "True"; }
		}

		bool IsRadio
		{
			get { return Properties.CheckBoxOptions.Style == CheckBoxStyle.Radio || Properties.RadioGroupIndex >= 0; }
		}

		void Toggle()
		{
			if (!Enabled)
				return;
			if (IsRadio && box.Checked)
				return;
			box.Checked = !box.Checked;
		}

		protected virtual void OnCheckedChanged()
		{
			if (box.Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
			{
				foreach (Control sibling in Parent.Controls)
				{
					CheckEdit other = sibling as CheckEdit;
					if (other != null && other != this && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
						other.Checked = false;
				}
			}
			CheckedChanged?.Invoke(this, EventArgs.Empty);
			OnEditValueChanged();
		}
	}

	public class TimeEdit : BaseEdit
	{
		readonly DateTimePicker picker;

		public TimeEdit()
		{
			picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Time, ShowUpDown = true };
			picker.ValueChanged += (s, e) => OnEditValueChanged();
			Forward(picker);
			Controls.Add(picker);
			Properties = new RepositoryItemTimeEdit();
		}

		public RepositoryItemTimeEdit Properties { get; private set; }

		public DateTime Time
		{
			get { return picker.Value; }
			set { Ui.Run(this, () => picker.Value = value); }
		}

		public override object EditValue
		{
			get { return picker.Value; }
			set
			{
				// A null or unparsable value is ignored here, and the picker keeps its old time;
				// the DevExpress TimeEdit accepts null and shows an empty box.
				if (value is DateTime)
					Time = (DateTime)value;
				else if (value != null && DateTime.TryParse(value.ToString(), out DateTime t))
					Time = t;
			}
		}
	}

	// A modal message box built from a plain Form, so it is listed in Application.OpenForms.
	public static class XtraMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(null, text, caption, buttons, icon);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (MessageForm form = new MessageForm(text, caption, buttons, icon))
			{
				Form ownerForm = owner as Form;
				if (ownerForm == null && owner is Control)
					ownerForm = ((Control)owner).FindForm();
				if (ownerForm != null && ownerForm.InvokeRequired)
					return (DialogResult)ownerForm.Invoke(new Func<DialogResult>(() => form.ShowDialog(ownerForm)));
				return ownerForm != null && ownerForm.Visible ? form.ShowDialog(ownerForm) : form.ShowDialog();
			}
		}

		sealed class MessageForm : Form
		{
			public MessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
			{
				Text = caption ?? string.Empty;
				FormBorderStyle = FormBorderStyle.FixedDialog;
				MaximizeBox = false;
				MinimizeBox = false;
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.CenterParent;
				AutoScaleMode = AutoScaleMode.None;

				Label label = new Label
				{
					Text = text ?? string.Empty,
					AutoSize = true,
					MaximumSize = new Size(460, 0),
					Location = new Point(16, 16)
				};
				Controls.Add(label);
				Size textSize = label.GetPreferredSize(new Size(460, 0));

				List<Button> list = new List<Button>();
				foreach (DialogResult r in ResultsOf(buttons))
				{
					Button b = new Button
					{
						Text = NameOf(r),
						DialogResult = r,
						Name = "button" + r,
						Size = new Size(80, 26)
					};
					list.Add(b);
				}

				int buttonsWidth = list.Count * 88;
				int width = Math.Max(textSize.Width + 32, buttonsWidth + 24);
				width = Math.Max(width, 240);
				int top = 16 + textSize.Height + 16;
				int left = width - buttonsWidth - 4;
				foreach (Button b in list)
				{
					b.Location = new Point(left, top);
					left += 88;
					Controls.Add(b);
				}
				ClientSize = new Size(width, top + 26 + 12);

				if (list.Count > 0)
				{
					AcceptButton = list[0];
					CancelButton = list.Find(b => b.DialogResult == DialogResult.Cancel || b.DialogResult == DialogResult.No)
						?? (list.Count == 1 ? list[0] : null);
				}
			}

			static DialogResult[] ResultsOf(MessageBoxButtons buttons)
			{
				switch (buttons)
				{
					case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
					case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
					case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
					case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
					case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
					default: return new[] { DialogResult.OK };
				}
			}

			static string NameOf(DialogResult r)
			{
				// Button captions are fixed strings here, while the DevExpress message box takes
				// its button texts from its localizer.
				switch (r)
				{
					case DialogResult.OK: return "确定";
					case DialogResult.Cancel: return "取消";
					case DialogResult.Yes: return "是";
					case DialogResult.No: return "否";
					case DialogResult.Abort: return "中止";
					case DialogResult.Retry: return "重试";
					case DialogResult.Ignore: return "忽略";
					default: return r.ToString();
				}
			}
		}
	}
}
