using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using TikoluETT.Stubs;
using Xunit;

namespace TikoluETT.Tests
{
    public class MainTests
    {
        const string Grief = "GRIEFED OWO :)\n#GriefItAll\nif your pages are linked in one of the pages i grief, it's getting griefed too.\nwanna see how many pages i can grief\nHIDE YOUR PAGES, HIDE YOUR KIDS";

        static MainTests()
        {
            // The static constructor runs once per test run, so the stub listens on one port. The
            // address must name the same port, 5187, that Start is given.
            Environment.SetEnvironmentVariable("TIKOLU_SERVER", "http://127.0.0.1:5187");
            PageServer.Start(5187);
        }

        /// <summary>
        /// Stores the text on the page, then shows the window as the program does and selects the page.
        /// </summary>
        static Main Open(string page, string text)
        {
            PageServer.Pages[page] = text;
            // Installed before the window exists, so that work the window posts back to this
            // thread runs inside Pump's DoEvents calls.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var form = new Main();
            form.Show();
            form.Controls.OfType<ListBox>().Single().SelectedItem = page;
            return form;
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds, for ten seconds at most.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Fails the test after ten seconds instead of letting a condition that never held pass
            // silently.
            Assert.True(done());
        }

        /// <summary>
        /// Clicks the item and answers what the stand-in holds for the page once a post has replaced it.
        /// </summary>
        static string Click(MenuItem item, string page)
        {
            PageServer.Pages.TryGetValue(page, out string before);
            item.PerformClick();
            // Comparing references notices a new post even when its text equals the old one, as
            // when Save posts unchanged text. If the page is missing, the wait continues until
            // something is stored.
            Pump(() => PageServer.Pages.TryGetValue(page, out string now) && !ReferenceEquals(now, before));
            return PageServer.Pages[page];
        }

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

        [Fact]
        public void SelectingAPageShowsItsLines()
        {
            using (var form = Open("home", "one\ntwo"))
            {
                // The box shows the page's "\n" breaks as "\r\n", so "one\ntwo" appears as
                // "one\r\ntwo".
                Pump(() => form.Controls.OfType<TextBox>().Single().Text == "one\r\ntwo");
            }
        }

        [Fact]
        public void SaveStoresTheTextBox()
        {
            PageServer.Pages[""] = "root";
            using (var form = new Main())
            {
                form.Menu.MenuItems[2].MenuItems[0].PerformClick();
            }
            using (var form = Open("itc", "old\nlines\nhere"))
            {
                var contentBox = form.Controls.OfType<TextBox>().Single();
                Pump(() => contentBox.Text == "old\r\nlines\r\nhere");
                var save = form.Menu.MenuItems[2].MenuItems[0];
                // The box's "\r\n" breaks go back to the server as "\n".
                Assert.Equal("old\nlines\nhere", Click(save, "itc"));
                contentBox.Text = "new line";
                Assert.Equal("new line", Click(save, "itc"));
            }
            Assert.Equal("root", PageServer.Pages[""]);
        }

        [Fact]
        public void BackupReplacesTheBackupPage()
        {
            PageServer.Pages["backup/dict"] = "older";
            using (var form = Open("dict", "page\ntext"))
            {
                Assert.Equal("page\ntext", Click(form.Menu.MenuItems[2].MenuItems[1], "backup/dict"));
            }
        }

        [Fact]
        public void AppendTestAddsTestAtTheEnd()
        {
            using (var form = Open("hello", "hi"))
            {
                // "hi" becomes "hi\n\nTest", with a blank line before Test.
                Assert.Equal("hi\n\nTest", Click(form.Menu.MenuItems[0], "hello"));
            }
        }

        [Fact]
        public void AntiOwoReplacesTheGriefMessageOnly()
        {
            using (var form = Open("virus", "before\n" + Grief + "\nafter"))
            {
                Assert.Equal("before\nGriefed page. Please fix it.\nafter", Click(form.Menu.MenuItems[1], "virus"));
            }
            using (var form = Open("tikolu", "clean\ntext"))
            {
                // A page without the message is posted back unchanged. Only the reference check in
                // Click detects that post.
                Assert.Equal("clean\ntext", Click(form.Menu.MenuItems[1], "tikolu"));
            }
        }
    }
}
