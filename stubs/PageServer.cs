// Stands in for the page server, which can't be reached from here. Listens on 127.0.0.1 at the
// port it is given and keeps the pages in memory: POST /edit/<page> stores the JSON body's content
// as the page's text, GET /edit/.text/<page> answers that text (empty for a page never written).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

using Newtonsoft.Json.Linq;

namespace TikoluETT.Stubs
{
    public static class PageServer
    {
        public static readonly ConcurrentDictionary<string, string> Pages = new ConcurrentDictionary<string, string>();

        static void Main(string[] args)
        {
            Start(int.Parse(args[0]));
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => { while (true) Serve(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        static void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string text = "";

            if (context.Request.HttpMethod == "POST")
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Pages[path.Substring("/edit/".Length)] = (string)JObject.Parse(body)["content"];
            }
            else if (!Pages.TryGetValue(path.Substring("/edit/.text/".Length), out text))
            {
                text = "";
            }

            byte[] answer = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }
    }
}
