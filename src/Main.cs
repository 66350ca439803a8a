using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;

namespace TikoluETT
{
    public partial class Main : Form
    {
        ListBox pageList;
        MainMenu mainMenu1;
        MenuItem documentMenuItem;
        private TextBox contentBox;
        private MenuItem appendTestMenuItem;
        private MenuItem saveMenuItem;
        private MenuItem antiOwoMenuItem;
        private MenuItem backupMenuItem;

        public Main()
        {
            InitializeComponent();
            
            // Clears the placeholder item the designer adds, so the list holds only the page names
            // below.
            pageList.Items.Clear();
            pageList.Items.Add("player-one");
            pageList.Items.Add("member5678");
            pageList.Items.Add("itc");
            pageList.Items.Add("home");
            pageList.Items.Add("dict");
            pageList.Items.Add("chatroom");
            pageList.Items.Add("hello");
            pageList.Items.Add("");
            pageList.Items.Add("virus");
            pageList.Items.Add("backup");
            pageList.Items.Add("tikolu");
            pageList.Items.Add("pagefan");
        }

        /// <summary>
        /// One client is shared by all requests rather than created per call.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The page server's address, read once from the TIKOLU_SERVER environment variable.
        /// </summary>
        private static readonly string server = Environment.GetEnvironmentVariable("TIKOLU_SERVER") ?? "https://tikolu.net";

        /// <summary>
        /// Sends the text as a JSON body with content and ignoreconflict fields. As async void it
        /// returns to the caller before the request finishes, and the response is not read.
        /// </summary>
        async void post(string page, string text)
        {
            var values = new System.Collections.Generic.Dictionary<string, object>
            {
                { "content", text },
                { "ignoreconflict", true }
            };

            var content = new StringContent(JsonConvert.SerializeObject(values), Encoding.UTF8, "application/json");

            await client.PostAsync(server + "/edit/" + page, content);
        }

        async Task<string> get(string page)
        {
            // The .text path returns the page body as plain text.
            var response = await client.GetAsync(server + "/edit/.text/" + page);

            // An error status throws, so its body is never taken for the page's text.
            response.EnsureSuccessStatusCode();

            return await response.Content.ReadAsStringAsync();
        }

        private async void appendTestMenuItem_Click(object sender, EventArgs e)
        {
            string name = (string)pageList.SelectedItem;

            if (name == null) return;

            // Reads the current text first so the appended line goes after it.
            string text = await get(name);

            text += "\n\nTest";

            post(name, text);
        }

        private async void antiOwoMenuItem_Click(object sender, EventArgs e)
        {
            string name = (string)pageList.SelectedItem;

            if (name == null) return;

            string text = await get(name);

            // The message must match exactly, including its \n line breaks. If it is not found,
            // the text is posted back unchanged.
            text = text.Replace("GRIEFED OWO :)\n#GriefItAll\nif your pages are linked in one of the pages i grief, it's getting griefed too.\nwanna see how many pages i can grief\nHIDE YOUR PAGES, HIDE YOUR KIDS", "Griefed page. Please fix it.");

            post(name, text);
        }

        private async void pageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            string name = (string)pageList.SelectedItem;

            string text = await get(name);

            // Drops the answer if another page was selected while it loaded.
            if ((string)pageList.SelectedItem != name) return;

            // Page text uses \n line breaks, but the multiline TextBox only breaks lines on \r\n.
            contentBox.Text = text.Replace("\n", "\r\n");
        }

        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            string name = (string)pageList.SelectedItem;

            if (name == null) return;

            this.post(name, contentBox.Text.Replace("\r\n", "\n"));
        }

        private async void backupMenuItem_Click(object sender, EventArgs e)
        {
            string name = (string)pageList.SelectedItem;

            if (name == null) return;

            string text = await get(name);

            // Copies the page under a backup/ prefix with the same name, replacing whatever that
            // page held.
            post("backup/" + name, text);
        }
    }
}
