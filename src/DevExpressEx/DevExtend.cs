using System;
using DevExpress.XtraEditors;

namespace DevExpressEx
{
	/// <summary>
	/// Helpers for combo boxes that list the names of an enum.
	/// </summary>
	public static class DevExtend
	{
		/// <summary>Fills the combo with the enum's names and selects the first if nothing valid is selected.</summary>
		public static void EnumDataSour<TEnum>(ComboBoxEdit combo) where TEnum : struct
		{
			combo.Properties.Items.Clear();
			combo.Properties.Items.AddRange(Enum.GetNames(typeof(TEnum)));
			if (combo.SelectedIndex < 0 && combo.Properties.Items.Count > 0)
				combo.SelectedIndex = 0;
		}

		/// <summary>The enum value named by the combo's text, or the default value.</summary>
		public static TEnum ToEnum<TEnum>(ComboBoxEdit combo) where TEnum : struct
		{
			TEnum value;
			return Enum.TryParse(combo.Text, out value) ? value : default(TEnum);
		}
	}
}
