using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace GMTool.UI.Exui
{
	/// <summary>
	/// A text editor that accepts only a whole number (digits, with a leading minus sign).
	/// </summary>
	public class TextNumber : TextEdit
	{
		public TextNumber()
		{
		}

		public TextNumber(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
				return;
			if (e.KeyChar == '-' && Box.SelectionStart == 0 && !Box.Text.Contains("-"))
				return;
			e.Handled = true;
		}
	}
}
