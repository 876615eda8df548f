using Xunit;

namespace DataManagement.Tests
{
    public class JobTests
    {
        [Fact]
        public void TableListShowsTheDatabasesTables() => Ui.Run(async () =>
        {
            var front = await Ui.Front();
            var list = Ui.Get<CheckedListBox>(Ui.Get<Control>(Ui.Get<Control>(front, "ucTableList1"), "ucCheckList1"), "list");
            var names = list.Items.Cast<object>().Select(list.GetItemText).ToList();
            Assert.Contains("customers", names);
            Assert.Contains("measures", names);
        });
    }
}
