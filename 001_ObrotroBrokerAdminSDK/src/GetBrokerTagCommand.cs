using System;
using System.Management.Automation;

namespace Obrotro.Broker.Admin.SDK
{
	/// <summary>
	/// <para type="synopsis">
	/// Returns a list of tags from the remote broker.
	/// </para>
	/// <para type="description">
	/// The Get-BrokerTag command may be used to return the set of tags currently known to the remote broker. 
	/// 
	/// When used without any switches this command returns all tags. The list 
	/// may be filtered to return only specific tags.
	/// </para>
	/// </summary>
	[Cmdlet(VerbsCommon.Get, "BrokerTag", DefaultParameterSetName="Filter")]
	[OutputType(typeof(Tag))]
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"C:\tc\work\630a105b56634a2c\buck-out\gen\Brokering\Broker\Components\Broker\SDK\BrokerSnapin\snapin-gen__srcs\SdkGenerator.dll", "7.42.0.0")]
	public class GetBrokerTagCommand : AdvancedGetCmdletBase
	{
		/// <summary>
		/// <para type="description">
		/// Gets only the tag with the specified unique identifier.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = true, ParameterSetName = "UniqueId", Position = 1)]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public int Uid
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by name. Only tags matching the specified name will be returned. 
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter", Position = 1)]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public string Name
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by description. Only tags matching the specified description will be returned.
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public string Description
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by whether they are used in any GPO setting or profile assignment. 
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public bool? IsUsedByGpo
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by Metadata. Only tags matching the specified metadata will be returned. 
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public string Metadata
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by the id of the containing scope. Only tags with the given scope id will be returned.
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public System.Guid ScopeId
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by the name of the containing scope. Only tags with the given scope name will be returned. 
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public string ScopeName
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by the ID of the object. Only tags with the given ID will be returned.
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public System.Guid UUID
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by the Id of an associated application. Only tags with the given application Id will be returned.
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public int ApplicationUid
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by the Id of an associated application group. Only tags with the given application group Id will be returned.
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public int ApplicationGroupUid
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by the Id of an associated catalog. Only tags with the given catalog Id will be returned.
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public int CatalogUid
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by the Id of an associated desktop. Only tags with the given desktop Id will be returned.
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public int DesktopUid
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by the Id of an associated desktop group. Only tags with the given desktop group Id will be returned.
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public int DesktopGroupUid
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// Filters tags by the Id of an associated machine. Only tags with the given machine Id will be returned.
		/// </para>
		/// <para type="description">
		/// Note: If the -Filter parameter is specified this parameter will be ignored.
		/// </para>
		/// </summary>
		[Parameter(Mandatory = false, ParameterSetName = "Filter")]
		[Obrotro.Fma.Sdk.Filtering.FilterParameter]
		public int MachineUid
		{
			get; set;
		}
		
		/// <summary>
		/// <para type="description">
		/// The name of the remote operation.
		/// </para>
		/// </summary>
		protected override string RemoteOperationName
		{
			get
			{
				return @"GetTag";
			}
		}
	}
}
