using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Obrotro.LSPostConfigTool")]
[assembly: ComVisible(false)]

// The GUID names the single-instance mutex (LSPostConfigToolMain.CheckGUID).
[assembly: Guid("df7d1bdb-6d1e-49ba-866a-09205ccf85e3")]
