namespace Obrotro.Fma.Sdk.ServiceCore.DesktopStudio
{
    /// <summary>
    /// Providers commands
    /// </summary>
    public enum ProviderCmdlet
    {
        /// <summary>
        /// No Cmdlet
        /// </summary>
        None = 0,

        /// <summary>
        /// ClearItem command
        /// </summary>
        ClearItem = 1,

        /// <summary>
        /// CopyItem command
        /// </summary>
        CopyItem = 2,

        /// <summary>
        /// GetChildItem command
        /// </summary>
        GetChildItem = 3,

        /// <summary>
        /// GetChildItemByName command
        /// </summary>
        GetChildItemByName = 4,

        /// <summary>
        /// GetItem command
        /// </summary>
        GetItem = 5,

        /// <summary>
        /// InvokeItem command
        /// </summary>
        InvokeItem = 6,

        /// <summary>
        /// TestPath command
        /// </summary>
        TestPath = 7,

        /// <summary>
        /// MoveItem command
        /// </summary>
        MoveItem = 8,

        /// <summary>
        /// NewDrive command
        /// </summary>
        NewDrive = 9,

        /// <summary>
        /// NewItem command
        /// </summary>
        NewItem = 10,

        /// <summary>
        /// RemoveItem command
        /// </summary>
        RemoveItem = 11,

        /// <summary>
        /// RenameItem command
        /// </summary>
        RenameItem = 12,

        /// <summary>
        /// SetItem command
        /// </summary>
        SetItem = 13,

        /// <summary>
        /// Start command
        /// </summary>
        Start = 14
    }
}
