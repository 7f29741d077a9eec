using System.Linq;
using Xunit;

namespace Obrotro.Broker.Admin.SDK.Tests
{
    /// <summary>
    /// The query rules the Get cmdlets rest on: -Filter expressions and the variables they name, sorting,
    /// paging with counts, and property lists.
    /// </summary>
    [Collection("Service")]
    public class QueryTests
    {
        private readonly Service service;

        public QueryTests(Service service)
        {
            this.service = service;
            service.Run("if (-not (Get-BrokerTag -Name q-*)) { 'q-a','q-b','q-c' | % { New-BrokerTag -Name $_ -Description ('d-' + $_) | Out-Null } }");
        }

        [Fact]
        public void FilterExpressionsCombineComparisonsAndUseTheCallersVariables()
        {
            // $n is set in the caller's script and read inside the filter. q-c's description is
            // "d-q-c", so the -not clause is true for it and q-c matches.
            Assert.Equal(new[] { "q-a", "q-c" }, this.service.Strings("$n = 'q-c'; (Get-BrokerTag -Filter { Name -eq 'q-a' -or (Name -eq $n -and -not (Description -like 'x*')) } -SortBy Name).Name"));
        }

        [Fact]
        public void ListOperatorsAndCasePrefixes()
        {
            Assert.Equal(new[] { "q-a" }, this.service.Strings("(Get-BrokerTag -Filter { Name -in 'q-a','q-b' -and Name -notin 'q-b','x' }).Name"));
            // -contains ignores case, so 'Q-C' finds q-c. -clike is case-sensitive, so 'Q-*'
            // matches no lowercase name.
            Assert.Equal(new[] { "q-c" }, this.service.Strings("(Get-BrokerTag -Filter { Name -contains 'Q-C' -and -not (Name -clike 'Q-*') }).Name"));
        }

        [Fact]
        public void SortingAndPagingReportTheTotal()
        {
            // Sorted descending the names are q-c, q-b, q-a; skipping 1 and taking 1 leaves q-b.
            // The total count arrives as a non-terminating error collected in $e.
            var result = this.service.Run("Get-BrokerTag -Name q-* -SortBy '-Name' -Skip 1 -MaxRecordCount 1 -ReturnTotalRecordCount -ErrorVariable e -ErrorAction SilentlyContinue; $e");

            Assert.Equal("q-b", result[0].Properties["Name"].Value);
            Assert.Equal("Returned 1 of 3 records.", result[1].ToString());

            // Over 1000 records are fetched in chunks; the total is still that of the whole query.
            Assert.Equal("Returned 1000 of 1000 records.", this.service.Strings("1..1000 | % { New-BrokerMachine -CatalogUid 1 -MachineName \"DOM\\q-m$_\" | Out-Null }; " +
                "Get-BrokerMachine -MachineName 'DOM\\q-m*' -MaxRecordCount 1001 -ReturnTotalRecordCount -ErrorVariable e -ErrorAction SilentlyContinue | Out-Null; $e").Single());
        }

        [Fact]
        public void APropertyListReturnsOnlyThoseProperties()
        {
            var tag = this.service.Run("Get-BrokerTag -Name q-a -Property Name,Uid").Single();

            // Only the requested properties come back, in the order they were asked for.
            Assert.Equal(new[] { "Name", "Uid" }, tag.Properties.Select(p => p.Name));
        }
    }
}
