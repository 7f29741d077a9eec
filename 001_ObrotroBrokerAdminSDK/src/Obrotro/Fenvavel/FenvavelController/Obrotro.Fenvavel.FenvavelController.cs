/*
 * Names the kinds of database script as an enum.
 */
namespace Obrotro.Fenvavel.FenvavelController {
    
    public enum DatabaseScriptType {
        
        /// <summary>
        /// FullDatabase is 0, so an unset value defaults to it.
        /// </summary>
        FullDatabase,
        
        Instance,
        
        Evict,
        
        Login,
        
        Database,
    }
}
