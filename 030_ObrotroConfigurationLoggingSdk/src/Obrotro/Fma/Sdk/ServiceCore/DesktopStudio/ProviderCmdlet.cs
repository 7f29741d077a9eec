/*
 * Enumerates provider cmdlet operations with explicit integer values; None (0) is what an unset
 * field holds.
 */
namespace Obrotro.Fma.Sdk.ServiceCore.DesktopStudio {
    public enum ProviderCmdlet {
        None = 0,
        /// <summary>
        /// Declared second but valued 9, so numeric order differs from declaration order.
        /// </summary>
        NewDrive = 9,
        ClearItem = 1,
        CopyItem = 2,
        GetChildItem = 3,
        GetChildItemByName = 4,
        GetItem = 5,
        InvokeItem = 6,
        TestPath = 7,
        MoveItem = 8,
        NewItem = 10,
        RemoveItem = 11,
        RenameItem = 12,
        SetItem = 13,
        Start = 14,
    }
}
