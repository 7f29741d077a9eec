using System;
using System.Management.Automation;
using System.Security.Permissions;
using System.CodeDom.Compiler;
using System.Linq;
using Obrotro.Broker.Admin.SDK.SupportClasses.IconProcessing;
using Obrotro.Fma.Sdk.Filtering;

namespace Obrotro.Broker.Admin.SDK
{
    /// <summary>
    /// <para type="synopsis">Get information about Icon objects in the Obrotro database.</para>
    /// <para type="description">This cmdlet searches the icons used by desktops and applications directly from plain ICO, EXE, DLL, OCX, CPL or IDX image files (xxx.ico, xxx.exe, xxx.dll, xxx.ocx, xxxx.cpl or xxx.idx).</para>
    /// <para type="description">This cmdlet returns the following properties:</para>
    /// <para type="description">Uid:           Icon UID</para>
    /// <para type="description">FileName:      Name of icon image file</para>
    /// <para type="description">Index:         Icon index (not used for Ico images)</para>
    /// <para type="description">Image:         The image of the icon in base64 encoded format</para>
    /// <para type="description">Metadata:      Metadata describing the icon</para>
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "BrokerIcon", DefaultParameterSetName = "Filter")]
    [OutputType(typeof(Icon))]
    public class GetBrokerIconCommand : AdvancedGetCmdletBase
    {

        /// <summary>
        /// Name of the remote operation used to read icons.
        /// </summary>
        protected override string RemoteOperationName
        {
            get
            {
                // The base Get cmdlet uses this operation name for the Uid and Filter sets; the
                // ByFileName set bypasses it.
                return "GetIcon";
            }
        }

        /// <summary>
        /// Icon UID, unique per Icon.
        /// </summary>
        [Parameter(Mandatory= true, ParameterSetName = "UniqueId")]
        [FilterParameter]
        public int Uid
        {
            get;
            set;
        }

        /// <summary>
        /// Metadata describing the icon.
        /// </summary>
        [Parameter(Mandatory= false, ParameterSetName = "Filter")]
        [FilterParameter]
        public string Metadata
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the icon file to read icon usage from.
        /// </summary>
        [Parameter(Mandatory= true, ParameterSetName = "ByFileName", ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// The server is handed to the icon model alongside the file name; null is allowed by
        /// leaving the parameter out.
        /// </summary>
        [Parameter(ParameterSetName = "ByFileName", ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string ServerName
        {
            get;
            set;
        }

        /// <summary>
        /// This is nullable so that leaving it out is distinct from index 0; values are limited to
        /// 0 through 9999.
        /// </summary>
        [Parameter(ParameterSetName = "ByFileName", ValueFromPipelineByPropertyName = true)]
        [ValidateRange(0, 9999)]
        public int? Index
        {
            get;
            set;
        }

        /// <summary>
        /// Expands the File Name parameter.  This will set the value to an absolute path from the current
        /// PowerShell working directory.
        /// </summary>
        private void ExpandFileName()
        {
            // FileName is rewritten in place, so later steps see the resolved path.
            Uri uri;

            // If filename is not qualified with a URI, we ignore it.  This is really unexpected but this is an old function.
            if (!Uri.TryCreate(FileName, UriKind.RelativeOrAbsolute, out uri))
            {
                return;
            }

            // Skip uris
            if (uri.IsAbsoluteUri)
            {
                // Absolute URIs, including rooted local paths, are left unchanged.
                return;
            }

            // If the path isn't fully qualified, attempt to resolve relative path using the current PowerShell directory
            if (System.IO.Path.GetFileName(FileName) != FileName)
            {
                // Only a name with a directory part gets resolved; a bare name such as "app.ico"
                // is left for the icon model.
                try
                {
                    ProviderInfo provider;
                    // Only the first resolved path is used when a wildcard matches several files.
                    FileName = GetResolvedProviderPathFromPSPath(FileName, out provider).First();
                }
                catch (ItemNotFoundException ex)
                {
                    // A missing path writes a non-terminating error and keeps the unresolved name,
                    // so icon reading is still attempted.
                    WriteError(new ErrorRecord(ex, ex.Message, ErrorCategory.InvalidData, FileName));
                    return;
                }
            }
        }

        /// <summary>
        /// This class is a cmdlet so it overrides the DoProcessRecord() method of its base class, WCFCmdlet, 
        /// instead of overriding the CallProxyLogic() method.
        /// </summary>
        protected override void DoProcessRecord()
        {
            // Only the ByFileName set reads image files locally; the Uid and Filter sets use the
            // base remote query.
            if(ParameterSetName == "ByFileName")
            {
                try
                {
                    ExpandFileName();

                    // A null Index is passed through to the model unchanged.
                    IconModel iconModel = new IconModel(Index);
                    iconModel.GetIconStreamsByFileName(FileName, ServerName);
                    // Per-icon errors are written individually and do not stop the icons that were
                    // read from being output.
                    if (iconModel.Errors != null && iconModel.Errors.Any())
                    {
                        foreach (ErrorRecord error in iconModel.Errors)
                        {
                            WriteError(error);
                        }
                    }

                    // With enumeration on, each icon is emitted separately rather than as one
                    // collection.
                    WriteObject(iconModel.Icons, true);
                }
                catch (PipelineStoppedException)
                {
                    throw;
                }
                catch (Exception ex)  // Catch remote exceptions and throw as appropriate terminating errors.
                {
                    PerformErrorAction(SdkErrorRecordForException(ex));
                }
            }
            else
            {
                // The base class runs the remote GetIcon operation with the filter parameters.
                base.DoProcessRecord();
            }
        }
    }
}
