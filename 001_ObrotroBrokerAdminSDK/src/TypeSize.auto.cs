using Obrotro.Fma.Sdk.Dal;
using Obrotro.Fma.Sdk.SDKTools.Sdk.AutoGeneration;

namespace Obrotro.Broker.Admin.SDK
{
    /// TypeSizes for Sdk Types

    [SqlDefine("TSZ")]
    [SdkPreserveValues]
    public enum SdkTypeSize
    {
        DisplayName                          = 64,    // Maximum length of object name
        Description                          = 512,   // Maximum length of description
        FolderName                           = 260,   // Maximum length of folder name
        StartMenuFolder                      = 255,   // Maximum length of start menu folder string
        FileName                             = 255,   // Maximum filename length on NTFS
        MachineName                          = 255,   // Maximum length of a machine name (user + "@" + machine + "@" + domain)
        CommandLineArguments                 = 255,   // Maximum command line length on NT4 and later
        TagName                              = 255,   // Maximum length of an application group name
        RuleName                             = 255,   // Maximum length of a policy rule name
        PublishedName                        = 255,   // Maximum length of the published (application) name in the ICA client start menu

        /// <summary>
        /// 38 characters covers a 36-character guid written without braces plus a suffix digit of 0
        /// or 1, with one character of slack.
        /// </summary>
        BrowserName                          = 38,    // Length of a browser name (generated with a guid without curly brackets, we append 0 or 1)
        /// <summary>
        /// Kept at 19 for older ICA clients; raising it would produce names those clients cannot
        /// accept.
        /// </summary>
        AppBrowserName                       = 19,    // Length of an App browser name. Restricted to 19 to maintain backwards compatibility with existing ICA clients

        /// <summary>
        /// Folder depth and the full-name lengths below are tied together; changing the depth
        /// without recomputing those lengths lets nested names outgrow their limits.
        /// </summary>
        AdminFolderMaxDepth                  = 5,     // Maximum depth of nesting allowed for admin folders

        AdminFolderNameMaxLength             = 325,   // Maximum length of a full admin folder name
        /// <summary>
        /// Derived from the folder display-name size plus one delimiter for each allowed nesting
        /// level; the display name gets more room than the 325 allowed for the plain full name.
        /// </summary>
        AdminFolderDisplayNameMaxLength      = 389,   // Maximum length of a full admin folder display name - FolderDisplayName_TypeSize + KMaxAdminFolderDepthPlusDelimiter* KDelimiter "\";

        FtaExtensionName                     = 16,    // Length of a File Type Association extension name(i.e txt, doc, gif etc)
        FtaExtensionDescription              = 256,   // Length of a File Type Association extension description
        FtaHandlerName                       = 64,    // Length of a File Type Association handler name (i.e. Word.document.8)
        MimeContentType                      = 255,   // Length of a (up to) 256-character file URL type
        FtaPerceivedType                     = 64,    // Length of a File Type Association perceived type
        /// <summary>
        /// Deliberately wider than the other string limits, so URL values should not be validated
        /// against a 255-character size.
        /// </summary>
        Url = 2000,                                   // URLs can be different from the Xda VarLen Url using SqlDefine("VARCHAR") in Url_TypeDef
        /// <summary>
        /// Fixed at 8 characters, so product codes must fit within this length to be logged.
        /// </summary>
        ProductCode                          = 8,     // Product code for each product, added to logging metrics
    }
}
