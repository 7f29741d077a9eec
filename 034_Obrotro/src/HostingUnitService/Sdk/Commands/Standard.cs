/*
 * Holds one string constant, visible only inside its own assembly.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
	internal static class Standard
	{
		public const string Prefix = "Hyp";
	}
}
