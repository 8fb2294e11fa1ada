using System.Collections.Generic;
using Ixledor.Common.Lib.Extensions;
using Xunit;

namespace Ixledor.Tests.Lib
{
    public class LibTests
    {
        public class Person
        {
            public string FirstName { get; set; }

            public string LastName { get; set; }
        }

        [Fact]
        public void StringListKeepsARowForEveryItemAlsoWithANullValue()
        {
            var people = new List<Person> { new Person { FirstName = "Ann", LastName = "Lee" }, new Person { FirstName = "Bob" }, new Person { FirstName = "Cy", LastName = "Ng" } };

            Assert.Equal(new[] { "Ann Lee", "Bob ", "Cy Ng" }, people.GetStringList(new[] { "FirstName", "LastName" }));
        }
    }
}
