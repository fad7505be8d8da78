/*
 * Adjusts the SqlSugar mapping of one entity property for postal sending: the constructor pairs
 * the property with its column, and ApplyPostalSetting sets the ignore, identity and primary-key
 * flags according to the property's name.
 */
using System;
using System.Reflection;
using SqlSugar;

namespace GMTool.PublicClass
{
	internal class DnfTabsSetting
	{
		private EntityColumnInfo column;

		private PropertyInfo property;

		internal DnfTabsSetting(PropertyInfo property, EntityColumnInfo column)
		{
			this.column = column;
			this.property = property;
		}

		internal void ApplyPostalSetting(bool isSendPostal)
		{
			switch (property.Name)
			{
			case "Best":
				column.IsIgnore = isSendPostal;
				Console.WriteLine("best:" + column.IsIgnore);
				break;
			case "PostalType":
				column.IsIgnore = isSendPostal;
				break;
			// Pid and postal_id get opposite flags, so when sending, postal_id takes the identity
			// key role from Pid, and Pid takes it back otherwise.
			case "Pid":
				column.IsIgnore = isSendPostal;
				column.IsIdentity = !isSendPostal;
				column.IsPrimarykey = !isSendPostal;
				break;
			case "postal_id":
				column.IsIgnore = !isSendPostal;
				column.IsIdentity = isSendPostal;
				column.IsPrimarykey = isSendPostal;
				break;
			}
		}
	}
}
