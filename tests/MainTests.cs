using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace TikoluETT.Tests
{
    public class MainTests
    {
        [Fact]
        public void WindowListsThePagesUnderTheMenu()
        {
            using (var form = new Main())
            {
                var pageList = form.Controls.OfType<ListBox>().Single();
                Assert.Equal(new[] { "player-one", "member5678", "itc", "home", "dict", "chatroom", "hello", "", "virus", "backup", "tikolu", "pagefan" },
                    pageList.Items.Cast<string>());

                var menu = form.Menu.MenuItems;
                Assert.Equal(new[] { "AppendTest", "AntiOWO", "Document" }, menu.Cast<MenuItem>().Select(item => item.Text));
                Assert.Equal(new[] { "Save", "Backup" }, menu[2].MenuItems.Cast<MenuItem>().Select(item => item.Text));
            }
        }
    }
}
