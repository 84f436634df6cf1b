using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace zenneNor.Tests
{
    // Shared by the page tests: serves the site (zenneNor/src) with the IIS Express stand-in on a free
    // loopback port, the LNS stand-in on a fresh copy of its sample networks, the event log in a temp folder.
    public class SiteFixture : IDisposable
    {
        public static readonly string RepoRoot = FindRepoRoot();
        public readonly string Url, Temp, NetworksFolder, EventLogFolder;
        readonly Process server;

        public SiteFixture() : this(Path.Combine(RepoRoot, "zenneNor", "src")) { }

        internal SiteFixture(string webRoot)
        {
            Temp = Path.Combine(Path.GetTempPath(), "zenneNor-site-" + Path.GetRandomFileName());
            NetworksFolder = Path.Combine(Temp, "Networks");
            EventLogFolder = Path.Combine(Temp, "eventlog");
            Directory.CreateDirectory(Temp);
            int port = FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            string config = Path.Combine(Temp, "applicationhost.config");
            File.WriteAllText(config, "<configuration><system.applicationHost><sites><site name=\"zenneNor\" id=\"1\">" +
                "<application path=\"/\"><virtualDirectory path=\"/\" physicalPath=\"" + webRoot + "\" /></application>" +
                "<bindings><binding protocol=\"http\" bindingInformation=\"*:" + port + ":localhost\" /></bindings>" +
                "</site></sites></system.applicationHost></configuration>");
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "iisexpress.exe") + "\" /config:" + config)
            {
                UseShellExecute = false,
                WorkingDirectory = Temp
            };
            Prepare(start, Temp);
            server = Process.Start(start);
            WaitUntilAnswering(Url, 180);
            // Default.aspx compiles all plug-in controls on its first request (can take longer than nginx waits: 504).
            WaitUntilAnswering(Url + "Default.aspx", 300);
        }

        // A site run in folder temp: the LNS stand-in on a fresh copy of its sample networks (temp/Networks), the
        // event log in temp/eventlog, temp files in temp.
        public static void Prepare(ProcessStartInfo start, string temp)
        {
            Directory.CreateDirectory(Path.Combine(temp, "Networks"));
            foreach (var file in Directory.GetFiles(Path.Combine(RepoRoot, "stubs", "Echelon.LNS.Interop", "Networks")))
                File.Copy(file, Path.Combine(temp, "Networks", Path.GetFileName(file)));
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(temp, "eventlog");
            start.EnvironmentVariables["LNS_NETWORKS_FOLDER"] = Path.Combine(temp, "Networks");
            start.EnvironmentVariables["TMPDIR"] = temp;
        }

        public static void WaitUntilAnswering(string url, int seconds)
        {
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(seconds) })
                for (var end = DateTime.Now.AddSeconds(seconds); ; Thread.Sleep(500))
                    try
                    {
                        int status = (int)client.GetAsync(url).Result.StatusCode;
                        if (status < 502 || status > 504)
                            return;
                    }
                    catch (AggregateException) when (DateTime.Now < end) { }
        }

        public WebPage Open(string path)
        {
            var page = new WebPage(Url);
            page.Get(path);
            return page;
        }

        public void Dispose()
        {
            // The stand-in's servers stop with it.
            if (!server.HasExited)
                server.Kill();
            server.WaitForExit(10000);
            try { Directory.Delete(Temp, true); } catch (IOException) { }
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static string FindRepoRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "zenneNor.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }

    // A browser window on the site (its session in the address): GET a page, then post it back as WebForms does, with the
    // form's fields (__VIEWSTATE, __EVENTVALIDATION, inputs, selects) and the ones a test sets.
    public class WebPage
    {
        public const string UserAgent = "Mozilla/5.0 (X11; Linux x86_64; rv:115.0) Gecko/20100101 Firefox/115.0";
        readonly HttpClient client;
        public Uri Address;
        public string Html;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();

        public WebPage(string baseUrl)
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
            {
                BaseAddress = new Uri(baseUrl),
                Timeout = TimeSpan.FromSeconds(180)
            };
            // The site serves only browsers it supports (WebUtilities.CheckBrowserCapabilities).
            client.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", UserAgent);
        }

        public string Get(string path)
        {
            return Read(client.GetAsync(path).Result);
        }

        // The name of the control whose ID (last part of its name) is id, e.g. "bSave" -> "ctl00$Main$bSave".
        public string NameOf(string id)
        {
            var match = Regex.Match(Html, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(id) + ")\"");
            return match.Success ? match.Groups[1].Value : id;
        }

        // The form value of the control whose ID is id; null when the page has no such field.
        public string Value(string id) { string v; return Fields.TryGetValue(NameOf(id), out v) ? v : null; }

        // The text of the page's first alert('...').
        public string Alert() { return Regex.Match(Html, @"alert\('(.*?)'\);").Groups[1].Value; }

        public WebPage Set(string id, string value)
        {
            Fields[NameOf(id)] = value;
            return this;
        }

        // Clicks a submit button (posts its name and value).
        public string Click(string id)
        {
            string name = NameOf(id);
            var button = Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>");
            return Post(new Dictionary<string, string> { { name, Attribute(button.Value, "value") ?? "" } });
        }

        // __doPostBack(target, argument): link buttons, auto-postback controls, tab headers.
        public string PostBack(string id, string argument = "")
        {
            return Post(new Dictionary<string, string> { { "__EVENTTARGET", NameOf(id) }, { "__EVENTARGUMENT", argument } });
        }

        // Clicks a submit button of a form with a file field (multipart, as a browser posts an upload).
        public string Upload(string buttonId, string fileId, string fileName, string fileContent)
        {
            string name = NameOf(buttonId);
            var content = new MultipartFormDataContent();
            foreach (var f in Fields.Where(f => f.Key != name))
                content.Add(new StringContent(f.Value), f.Key);
            content.Add(new StringContent(Attribute(Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>").Value, "value") ?? ""), name);
            content.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(fileContent)), NameOf(fileId), fileName);
            return Read(client.PostAsync(Action(), content).Result);
        }

        string Post(Dictionary<string, string> extra)
        {
            var fields = Fields.Where(f => !extra.ContainsKey(f.Key)).Concat(extra);
            string body = string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
            var content = new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded");
            return Read(client.PostAsync(Action(), content).Result);
        }

        // The form's action as the page's script posts it (zenneNor.js zn_keepSession): in the session that the
        // page's address carries (/(<session>)/Default.aspx), which Mono's action (../Default.aspx?..) leaves.
        Uri Action()
        {
            var action = new Uri(Address, WebUtility.HtmlDecode(Attribute(Regex.Match(Html, "<form[^>]*>").Value, "action") ?? ""));
            string session = Regex.Match(Address.AbsolutePath, @"^/\([^/]+\)/").Value;
            return session.Length == 0 || action.AbsolutePath.StartsWith(session) ? action : new Uri(Address, session + action.PathAndQuery.Substring(1));
        }

        string Read(HttpResponseMessage response)
        {
            Address = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, (int)response.StatusCode + " " + Address + "\n" + Html);
            Fields.Clear();
            foreach (Match input in Regex.Matches(Html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string type = (Attribute(input.Value, "type") ?? "text").ToLowerInvariant(), name = Attribute(input.Value, "name");
                if (name == null || input.Value.Contains("disabled=") || type == "submit" || type == "button" || type == "image" || type == "reset" ||
                    ((type == "checkbox" || type == "radio") && !input.Value.Contains("checked")))
                    continue;
                Fields[name] = Attribute(input.Value, "value") ?? (type == "checkbox" || type == "radio" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(Html, "<select[^>]*>(.*?)</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                var options = Regex.Matches(select.Groups[1].Value, "<option[^>]*>").Cast<Match>().Select(o => o.Value).ToList();
                string chosen = options.FirstOrDefault(o => o.Contains("selected")) ?? options.FirstOrDefault();
                string name = Attribute(select.Value.Substring(0, select.Value.IndexOf('>') + 1), "name");
                if (name != null && chosen != null)
                    Fields[name] = Attribute(chosen, "value") ?? "";
            }
            foreach (Match area in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                Fields[WebUtility.HtmlDecode(area.Groups[1].Value)] = WebUtility.HtmlDecode(area.Groups[2].Value);
            return Html;
        }

        static string Attribute(string tag, string name)
        {
            var match = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
        }
    }
}
