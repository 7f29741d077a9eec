/*
 * One search hit, exposing the properties that the searcher loaded for it.
 */
namespace Obrotro.Fma.Sdk.DirectoryServices
{
    public interface ISearchResult
    {
        IResultPropertyCollection Properties { get; }
    }
}
