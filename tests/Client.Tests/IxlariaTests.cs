/*
 * Checks two IXLARIA helpers. The ListView comparer compares the first column ignoring case and
 * breaks ties with the second column only when one is given. The deserialization binder resolves a
 * type name whatever assembly name is passed, and returns null for an unknown type.
 */
using System.Windows.Forms;
using IXLARIA;
using Xunit;

namespace Client.Tests
{
    public class IxlariaTests
    {
        [Fact]
        public void ListViewCompareOrdersByFirstColumnIgnoringCaseThenBySecond()
        {
            ListViewItem bx = new ListViewItem(new[] { "b", "x" });
            ListViewItem ba = new ListViewItem(new[] { "B", "a" });
            ListViewItem az = new ListViewItem(new[] { "a", "z" });

            Assert.True(new TGListViewCompare(0, 1).Compare(az, bx) < 0);
            Assert.True(new TGListViewCompare(0, 1).Compare(bx, ba) > 0);
            Assert.Equal(0, new TGListViewCompare(0).Compare(bx, ba));
        }

        [Fact]
        public void DeserializationBinderResolvesAgainstThisAssembly()
        {
            TGDeserializationBinder binder = new TGDeserializationBinder();

            Assert.Equal(typeof(CmdLogin), binder.BindToType("SomethingElse", "IXLARIA.CmdLogin"));
            Assert.Null(binder.BindToType("Client", "IXLARIA.NoSuchType"));
        }
    }
}
