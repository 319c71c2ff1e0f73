/*
 * Checks that looking up an id with no string table entry throws KeyNotFoundException whose
 * message contains that id.
 */
using System.Collections.Generic;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    public class StringTableTests
    {
        [Fact]
        public void AnIdWithNoEntryThrowsNamingTheId()
        {
            var error = Assert.Throws<KeyNotFoundException>(() => StringTable2.StringTable.Lookup2(-7));
            Assert.Contains("-7", error.Message);
        }
    }
}
