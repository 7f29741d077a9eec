/*
 * Attaches one prefix string to an enum, set only through the constructor and read through Prefix.
 */
using System;

namespace Obrotro.Fma.Sdk.Dal
{
	/// <summary>
	/// At most one per enum, since AllowMultiple is false.
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum, AllowMultiple = false)]
	public sealed class SqlDefineAttribute : Attribute
	{
		public SqlDefineAttribute(string prefix)
				: base()
		{
			Prefix = prefix;
		}


		public string Prefix { get; }
	}
}
