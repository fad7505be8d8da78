/*
 * Turns an enum type into a list of EnumberEntity rows, one per value returned by Enum.GetValues,
 * each carrying the member's name, its integer value and its DescriptionAttribute text if it has
 * one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace GMTool.PublicClass
{
	internal class EnumberHelper
	{
		/// <summary>
		/// T must be an enum type, or Enum.GetValues throws ArgumentException.
		/// </summary>
		public static List<EnumberEntity> EnumToList<T>()
		{
			List<EnumberEntity> list = new List<EnumberEntity>();
			foreach (object value in Enum.GetValues(typeof(T)))
			{
				EnumberEntity enumberEntity = new EnumberEntity();
				// Looks up the field named after the member; a member without a Description leaves
				// Desction null.
				object[] customAttributes = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), inherit: true);
				if (customAttributes != null && customAttributes.Length != 0)
				{
					DescriptionAttribute descriptionAttribute = customAttributes[0] as DescriptionAttribute;
					enumberEntity.Desction = descriptionAttribute.Description;
				}
				// Throws OverflowException when the enum's underlying type holds a value beyond
				// Int32, e.g. a uint member of 4000000000.
				enumberEntity.EnumValue = Convert.ToInt32(value);
				enumberEntity.EnumName = value.ToString();
				list.Add(enumberEntity);
			}
			return list;
		}
	}
	/// <summary>
	/// Data holder for one enum member as filled in by EnumToList.
	/// </summary>
	public class EnumberEntity
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string desction;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string enumName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int enumValue;

		public string Desction
		{
			get
			{
				return desction;
			}
			set
			{
				desction = value;
			}
		}

		public string EnumName
		{
			get
			{
				return enumName;
			}
			set
			{
				enumName = value;
			}
		}

		public int EnumValue
		{
			get
			{
				return enumValue;
			}
			set
			{
				enumValue = value;
			}
		}
	}
}
