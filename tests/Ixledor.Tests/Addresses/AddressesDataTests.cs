using System;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Xunit;

namespace Ixledor.Tests.Addresses
{
    [Collection("The program's static proxy and container")]
    public class AddressesDataTests
    {
        [Fact]
        public void EachRecordKeepsOneAddressAndPlacesRankByTheAddressTheyMatch()
        {
            using (var database = new LoggedOnDatabase())
            {
                var addresses = new AddressSuperManager(null, null);
                Assert.True(addresses.CommitAddress(DramevioTableId.Company, 1, AddressType.Business, "1 High St, Aberdeen", "AB1 2CD"));
                Assert.True(addresses.CommitAddress(DramevioTableId.Company, 2, AddressType.Business, "2 Low Rd, Leeds", "LS1 1AA"));
                // A second address for the first company replaces its text; a blank one removes the second's.
                Assert.True(addresses.CommitAddress(DramevioTableId.Company, 1, AddressType.Business, "9 Union St, Aberdeen", "AB1 9ZZ"));
                Assert.True(addresses.CommitAddress(DramevioTableId.Company, 2, AddressType.Business, " ", null));

                var links = new AddressSuperManager(null, null).AddressLinkManager;
                var link = links.Select(DramevioTableId.Company, 1).Single();
                var address = new AddressManager((IUserProxy)null, null).SelectFirst(link.AddressId);
                Assert.Equal(("9 Union St, Aberdeen", "AB1 9ZZ"), (address.PostalAddress, address.PostCode));
                Assert.Empty(links.Select(DramevioTableId.Company, 2));
                Assert.Single(database.Database.Tables.Tables["Address"].Rows.Cast<object>());

                var places = new GeoLocationManager((IUserProxy)null, null);
                foreach (var (place, country, permId) in new[] { ("Aberdeen", "Scotland", 11), ("Leeds", "England", 12), ("York", "England", 0) })
                {
                    var location = places.CreateWorkSpaceForInsert().Item;
                    (location.Postcode, location.PlaceName, location.CountryName, location.IsoAlpha2, location.PermId) = ("AB1", place, country, "GB", permId);
                    if (permId == 0)
                        Assert.ThrowsAny<Exception>(() => places.CommitAll());
                    else
                        Assert.True(places.CommitAll());
                }

                var found = new GeoLocationManager((IUserProxy)null, null);
                found.Select(null, null, "AB1", null);
                found.SortByBestMatching("2 Aberdeen Way, Leeds");
                Assert.Equal(new[] { ("Leeds", 2), ("Aberdeen", 0) }, found.Items.Select(p => (p.PlaceName, p.Rank)));
            }
        }
    }
}
