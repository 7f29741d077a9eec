using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// Represents the types of Scopeable objects
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name = "ScopedObjectType", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	public enum ScopedObjectType
	{
		/// <summary>
		/// Desktop Group
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		DesktopGroup = 0,

		/// <summary>
		/// Machine catalog
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Catalog = 1,

		/// <summary>
		/// Application Group
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		ApplicationGroup = 2,

		/// <summary>
		/// Tag
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		Tag = 3,

		/// <summary>
		/// PolicySet
		/// </summary>
		[System.Runtime.Serialization.EnumMember]
		PolicySet = 4,
	}
}
