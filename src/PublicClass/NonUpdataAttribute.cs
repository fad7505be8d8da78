using System;

namespace GMTool
{
	/// <summary>
	/// Marks a property that the grid shows but never writes back.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal class NonUpdataAttribute : Attribute
	{
	}
}
