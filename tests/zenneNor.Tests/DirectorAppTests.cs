/*
 * Tests the DirectorApp wizard at two levels. DirectorAppBusinessTests calls BaseLNSDatabase
 * directly on a throwaway database in the temp folder and deletes it in a finally block. The page
 * tests drive cylenorDL110.aspx over HTTP through WebFormsUser. That class reads the served HTML
 * with regular expressions, rebuilds the form a browser would post, follows startAsyncCall
 * scripts, and records alerts and file downloads. Each page test uses a newly named database and
 * moves between wizard steps by clicking buttons found by id suffix. The helpers CreateDatabase,
 * DatabaseWithDevices, BackToStart and Delete chain those clicks, so that each test starts and
 * ends on a known step.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Echelon.LNS.Interop;
using Xunit;
using zenneNor.Business;

namespace zenneNor.Tests
{
    // DirectorApp (cylenorDL110.aspx): rules of BaseLNSDatabase, run against the LNS stand-in.
    public class DirectorAppBusinessTests
    {
        /// <summary>
        /// CallerFilePath fills thisFile with this source file's path when the code is built, so
        /// the XIF and APB files are found two folders up in the repository whatever the working
        /// directory is.
        /// </summary>
        private static string XifFile(string name, [CallerFilePath] string thisFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(thisFile), "..", "..", "zenneNor", "src", "XIF", name);
        }

        // Job: at most 60 cylenorDL devices per database; the 61st is refused.
        [Fact]
        public void CreateDevices_The61stDeviceIsRefused()
        {
            object app = null;
            // A random 8-character hex suffix gives each run its own database name; the finally
            // block deletes it even when an assert fails.
            string name = "DirTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            BaseLNSDatabase db = BaseLNSDatabase.Create(name, Path.GetTempPath(), 0, ref app);
            try
            {
                // Creates exactly 60 devices in one call, which is the limit; only this call
                // passes the second XIF.
                db.CreateCylenorDLDevices(XifFile("SL331110EC_03.XIF"), "Room", 60, XifFile("SC133950EC_E1_FT.XIF"));
                // CylenorDLDevices is reset to null before each read, so that the counts and
                // settings below come from a fresh read rather than from the list built by the
                // create call.
                db.CylenorDLDevices = null;
                Assert.Equal(60, db.CylenorDLDevices.Count);
                Assert.Equal("Room", db.CylenorDLDevices.NamePrefix);
                Assert.True(db.CylenorDLDevices.BACnetConnection);
                Assert.False(db.CanAddDevices);

                // One more device must throw ValtevelFachException with key 26 in its message. The
                // count is then re-read and must still be 60, which shows that the refused call
                // added nothing.
                ValtevelFachException refused = Assert.Throws<ValtevelFachException>(() => db.CreateCylenorDLDevices(XifFile("SL331110EC_03.XIF"), "Room", 1, string.Empty));
                Assert.Contains("key=\"26\"", refused.Message);
                db.CylenorDLDevices = null;
                Assert.Equal(60, db.CylenorDLDevices.Count);
            }
            finally
            {
                BaseLNSDatabase.Delete(name, ref app);
            }
        }

        // Job (service pin): a service pin message while the event is on gives the Neuron ID that
        // commissions the selected device.
        [Fact]
        public void ServicePin_GivesTheNeuronIdThatCommissionsTheDevice()
        {
            object app = null;
            string name = "DirTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            BaseLNSDatabase db = BaseLNSDatabase.Create(name, Path.GetTempPath(), 0, ref app);
            try
            {
                db.CreateCylenorDLDevices(XifFile("SL331110EC_03.XIF"), "Room", 1, string.Empty);
                // The single device gets the generated name Room_1. Before it is commissioned, its
                // ID reads as twelve zeros.
                db.SelectedCylenorDLDevice = "Room_1";
                Assert.Equal("000000000000", db.SelectedCylenorDLDeviceID);

                // The pin is pressed between BeginServicePinEvent and EndServicePinEvent. The
                // Neuron ID reported by the network's ServicePin call must match the one the
                // database captured, and that ID is used to commission the device before the event
                // is ended.
                db.BeginServicePinEvent(app);
                string pressed = new LcaObjectServerClass().Networks[name].ServicePin();
                Assert.Equal(pressed, db.ServicePinNeuronId);
                db.CommissionCylenorDLDevice(db.ServicePinNeuronId, XifFile("SL331110EC_03.APB"), null, null);
                db.EndServicePinEvent();

                // After commissioning, the selected device reports the pressed ID and its status
                // is OK.
                Assert.Equal(pressed, db.SelectedCylenorDLDeviceID);
                Assert.Equal("OK", db.CylenorDLDevices[0].DeviceStatus);
            }
            finally
            {
                BaseLNSDatabase.Delete(name, ref app);
            }
        }
    }
}

namespace zenneNor.Tests
{
    /// <summary>
    /// A user's browser on a WebForms page, without script: keeps cookies, posts the form back with
    /// the clicked button, and follows what the page's startup scripts would do (startAsyncCall
    /// clicks a hidden button); alert texts are collected.
    /// </summary>
    internal sealed class WebFormsUser
    {
        /// <summary>
        /// A single cookie container is used for every request, so the ASP.NET session lasts across
        /// Get, clicks and postbacks.
        /// </summary>
        private readonly System.Net.CookieContainer _cookies = new System.Net.CookieContainer();
        private readonly string _baseUrl;
        /// <summary>
        /// Address of the last HTML answer after redirects. Every post goes back to it, as a
        /// WebForms form posts to its own page.
        /// </summary>
        private string _url;

        /// <summary>A browser the site supports (cylenorDL110.aspx checks it).</summary>
        private const string UserAgent = "Mozilla/5.0 (X11; Linux x86_64; rv:115.0) Gecko/20100101 Firefox/115.0";

        /// <summary>
        /// The last HTML answer. A download leaves it unchanged, so helpers keep reading the page
        /// that offered the download.
        /// </summary>
        public string Html { get; private set; } = string.Empty;
        /// <summary>
        /// Alerts are collected from every answer and never cleared, so tests search the whole list
        /// with Contains.
        /// </summary>
        public System.Collections.Generic.List<string> Alerts { get; } = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Body of the last answer that had a content-disposition header; every request sets it
        /// back to null before sending.
        /// </summary>
        public byte[] Download { get; private set; }
        public string DownloadName { get; private set; }

        /// <summary>An UpdatePanel's name: clicks then post as the AJAX client does, and Html is the partial-postback answer.</summary>
        public string AsyncPanel { get; set; }

        public WebFormsUser(string baseUrl)
        {
            // The trailing slash is removed so that Get joins base and path with exactly one
            // slash.
            _baseUrl = baseUrl.TrimEnd('/');
        }

        public void Get(string path)
        {
            Send(_baseUrl + "/" + path.TrimStart('/'), null, null);
        }

        /// <summary>Element id ending with "_" + idSuffix (ClientIDs are prefixed by their containers).</summary>
        public string IdOf(string idSuffix)
        {
            // An exact id is returned first. Otherwise the first id in the HTML that ends in "_"
            // plus the suffix is taken; for example, ucDirectorAppStart_bNewDatabase matches
            // ctl00_MainContent_ucDirectorAppStart_bNewDatabase.
            if (Html.Contains("id=\"" + idSuffix + "\"")) return idSuffix;
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(Html, "id=\"([^\"]*_" + System.Text.RegularExpressions.Regex.Escape(idSuffix) + ")\"");
            // Fails the test, with the suffix in the message, rather than returning an empty id.
            Assert.True(m.Success, "no element *_" + idSuffix);
            return m.Groups[1].Value;
        }

        public bool Has(string idSuffix)
        {
            // Unlike IdOf, it needs a prefix before the underscore and never fails the test, so it
            // serves as a presence check between wizard steps.
            return System.Text.RegularExpressions.Regex.IsMatch(Html, "id=\"[^\"]*_" + System.Text.RegularExpressions.Regex.Escape(idSuffix) + "\"");
        }

        /// <summary>Inner text of the element with that id suffix.</summary>
        public string Text(string idSuffix)
        {
            string id = IdOf(idSuffix);
            // Captures the text up to the first '<'. An element whose text sits inside child tags
            // gives an empty string, and an element that is not found gives null.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(Html, "id=\"" + System.Text.RegularExpressions.Regex.Escape(id) + "\"[^>]*>([^<]*)<");
            return m.Success ? System.Net.WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Value of the input with that id suffix.</summary>
        public string Value(string idSuffix)
        {
            string id = IdOf(idSuffix);
            // Only input tags are scanned, so a select's choice cannot be read here. Button inputs
            // count too, which is how tests read a button's caption.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(Html, "<input[^>]*>"))
            {
                if (m.Value.Contains("id=\"" + id + "\""))
                {
                    string value = Attr(m.Value, "value");
                    // An input without a value attribute gives an empty string; if no input has
                    // the id, null is returned after the loop.
                    return value == null ? string.Empty : System.Net.WebUtility.HtmlDecode(value);
                }
            }
            return null;
        }

        /// <summary>Texts of the elements whose id ends with the suffix (e.g. every row's lDeviceName).</summary>
        public System.Collections.Generic.List<string> Texts(string idSuffix)
        {
            var result = new System.Collections.Generic.List<string>();
            // The optional (_\d+) matches both plain ids and grid ids that carry a row index such
            // as ..._lDeviceName_0; group 2 is the element's text.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(Html, "id=\"[^\"]*_" + System.Text.RegularExpressions.Regex.Escape(idSuffix) + "(_\\d+)?\"[^>]*>([^<]*)<"))
            {
                result.Add(System.Net.WebUtility.HtmlDecode(m.Groups[2].Value));
            }
            return result;
        }

        /// <summary>
        /// The id of the control rowIdSuffix in the grid row whose labelIdSuffix label reads text (Mono adds
        /// the row index to ids in grid rows: ..._ctl02_lDeviceName_0, and gives inputs ids like cbSelected_0,
        /// so an input is found by its name ...$ctl02$cbSelected).
        /// </summary>
        public string RowControlId(string labelIdSuffix, string text, string rowIdSuffix)
        {
            // Group 1 is the id prefix up to the label, group 2 the optional row index and group 3
            // the label text; the first row whose decoded text equals text is used.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(Html, "id=\"([^\"]*_)" + System.Text.RegularExpressions.Regex.Escape(labelIdSuffix) + "(_\\d+)?\"[^>]*>([^<]*)<"))
            {
                if (System.Net.WebUtility.HtmlDecode(m.Groups[3].Value) == text)
                {
                    // First tries the same prefix and index with the wanted control: for
                    // ..._ctl02_lDeviceName_0 and lStatus this gives ..._ctl02_lStatus_0.
                    string id = m.Groups[1].Value + rowIdSuffix + m.Groups[2].Value;
                    if (Html.Contains("id=\"" + id + "\"")) return id;
                    // If that id is not on the page, takes the row segment from the prefix (ctl02
                    // in the example) and finds the input whose name ends in $ctl02$ followed by
                    // the control name, then returns that input's id.
                    string row = m.Groups[1].Value.TrimEnd('_');
                    row = row.Substring(row.LastIndexOf('_') + 1);
                    System.Text.RegularExpressions.Match input = System.Text.RegularExpressions.Regex.Match(Html, "<input[^>]*name=\"[^\"]*\\$" + row + "\\$" + rowIdSuffix + "\"[^>]*>");
                    return Attr(input.Value, "id");
                }
            }
            // The test fails here with a message when no row has that label text.
            Assert.True(false, "no row with " + labelIdSuffix + " = " + text);
            return null;
        }

        /// <summary>Attribute of the element with that id.</summary>
        public string AttrOfId(string id, string attribute)
        {
            // Matches any tag with a lowercase name that has this exact id. The attribute value is
            // HTML-decoded; a missing tag or attribute gives null.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(Html, "<[a-z]+[^>]*id=\"" + System.Text.RegularExpressions.Regex.Escape(id) + "\"[^>]*>");
            string value = m.Success ? Attr(m.Value, attribute) : null;
            return value == null ? null : System.Net.WebUtility.HtmlDecode(value);
        }

        /// <summary>
        /// Posts the form with the button (id suffix); values: id suffix (or exact id) -> value, "true"/"false"
        /// for check boxes; a file is sent as multipart. Then follows startAsyncCall scripts.
        /// </summary>
        public void Click(string buttonIdSuffix, System.Collections.Generic.Dictionary<string, string> values = null, string fileIdSuffix = null, string filePath = null)
        {
            // The button is resolved to its exact id, so that Post includes only that submit input
            // in the form.
            Post(IdOf(buttonIdSuffix), null, values, fileIdSuffix, filePath);
        }

        /// <summary>What __doPostBack(target) does for an auto-postback control (drop-down, radio button).</summary>
        public void PostBack(string eventTarget, System.Collections.Generic.Dictionary<string, string> values, string eventArgument = "")
        {
            // Target and argument are joined as "target|argument", and Post splits them at the
            // first '|'. No button is included, as in a postback made by script.
            Post(null, eventTarget + "|" + eventArgument, values, null, null);
        }

        /// <summary>Clicks the item of an asp:Menu by its caption.</summary>
        public void MenuItem(string menuIdSuffix, string caption, System.Collections.Generic.Dictionary<string, string> values)
        {
            // Menu links carry __doPostBack with their quotes encoded as &#39;. Every '_' in the
            // suffix becomes '$' to match the name form, so
            // ucDirectorAppViewDevices_mDevicesActions becomes
            // ucDirectorAppViewDevices$mDevicesActions. The link whose text equals the caption
            // gives both the target and the argument.
            System.Text.RegularExpressions.Match item = System.Text.RegularExpressions.Regex.Match(Html, "__doPostBack\\(&#39;([^&]*" + System.Text.RegularExpressions.Regex.Escape(menuIdSuffix.Replace('_', '$')) + ")&#39;,&#39;([^&]*)&#39;\\)\">" + System.Text.RegularExpressions.Regex.Escape(caption) + "<");
            Assert.True(item.Success, "no menu item " + caption);
            PostBack(item.Groups[1].Value, values, item.Groups[2].Value);
        }

        /// <summary>Picks the item of an auto-postback RadioButtonList.</summary>
        public void SelectRadio(string listIdSuffix, string value)
        {
            // The target is the list's name plus the radio's index, which is the text after the
            // last '_' of its id (..._rblInputTypeDeviceID_1 gives $1). The radio is also ticked
            // in values, so the posted form shows it selected.
            string radioId = RadioId(listIdSuffix, value);
            string name = System.Net.WebUtility.HtmlDecode(Attr(System.Text.RegularExpressions.Regex.Match(Html, "<input[^>]*id=\"" + radioId + "\"[^>]*>").Value, "name"));
            PostBack(name + "$" + radioId.Substring(radioId.LastIndexOf('_') + 1), new System.Collections.Generic.Dictionary<string, string> { { radioId, "true" } });
        }

        /// <summary>Picks the value of an auto-postback drop-down.</summary>
        public void Select(string listIdSuffix, string value)
        {
            // Posts back with the drop-down's name as the event target and the new value set by
            // id, as its onchange postback would.
            string id = IdOf(listIdSuffix);
            string name = System.Net.WebUtility.HtmlDecode(Attr(System.Text.RegularExpressions.Regex.Match(Html, "<select[^>]*id=\"" + id + "\"[^>]*>").Value, "name"));
            PostBack(name, new System.Collections.Generic.Dictionary<string, string> { { id, value } });
        }

        /// <summary>
        /// Rebuilds the form from the current Html: text and hidden inputs, ticked check boxes and
        /// radios, one option for each select, and only the clicked submit input. It then applies
        /// the caller's values and the event or AJAX fields, sends everything to the current URL
        /// and follows any startAsyncCall in the answer.
        /// </summary>
        private void Post(string buttonId, string eventTarget, System.Collections.Generic.Dictionary<string, string> values, string fileIdSuffix, string filePath)
        {
            var fields = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
            // idToName maps element ids to field names, because callers give ids but the form
            // posts names. checkable records which ids are check boxes or radios, so that their
            // values are applied as ticks.
            var idToName = new System.Collections.Generic.Dictionary<string, string>();
            var checkable = new System.Collections.Generic.Dictionary<string, string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(Html, "<input[^>]*>"))
            {
                string tag = m.Value;
                string name = Attr(tag, "name");
                string id = Attr(tag, "id") ?? string.Empty;
                string type = (Attr(tag, "type") ?? "text").ToLowerInvariant();
                // An input without a name is never posted, and it is not added to idToName either.
                if (name == null) continue;
                name = System.Net.WebUtility.HtmlDecode(name);
                idToName[id] = name;
                // Buttons and file inputs are left out, except for the clicked button: its name
                // and value tell WebForms which click to raise. The file itself is added by Send
                // as a multipart part.
                if (type == "submit" || type == "button" || type == "image" || type == "file")
                {
                    if (id == buttonId) fields.Add(Pair(name, System.Net.WebUtility.HtmlDecode(Attr(tag, "value") ?? string.Empty)));
                    continue;
                }
                if (type == "checkbox" || type == "radio")
                {
                    checkable[id] = type;
                    // A box whose tag contains the word checked posts its value, or "on" if it has
                    // none; an unticked one posts nothing.
                    if (tag.Contains("checked")) fields.Add(Pair(name, System.Net.WebUtility.HtmlDecode(Attr(tag, "value") ?? "on")));
                    continue;
                }
                // Inputs marked disabled are not posted, as a browser would not post them.
                if (tag.Contains("disabled=\"disabled\"")) continue;
                fields.Add(Pair(name, System.Net.WebUtility.HtmlDecode(Attr(tag, "value") ?? string.Empty)));
            }
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(Html, "<select([^>]*)>(.*?)</select>", System.Text.RegularExpressions.RegexOptions.Singleline))
            {
                string name = System.Net.WebUtility.HtmlDecode(Attr(m.Groups[1].Value, "name") ?? string.Empty);
                idToName[Attr(m.Groups[1].Value, "id") ?? string.Empty] = name;
                // Each select posts the option marked selected; when none is marked, it posts its
                // first option, which is what a browser shows. A select without options posts
                // nothing.
                System.Text.RegularExpressions.Match selected = System.Text.RegularExpressions.Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*>");
                if (!selected.Success) selected = System.Text.RegularExpressions.Regex.Match(m.Groups[2].Value, "<option[^>]*>");
                if (selected.Success) fields.Add(Pair(name, System.Net.WebUtility.HtmlDecode(Attr(selected.Value, "value") ?? string.Empty)));
            }
            if (eventTarget != null)
            {
                // Any hidden __EVENTTARGET and __EVENTARGUMENT fields read from the page are
                // dropped first, so each name is posted only once.
                fields.RemoveAll(k => k.Key == "__EVENTTARGET" || k.Key == "__EVENTARGUMENT");
                fields.Add(Pair("__EVENTTARGET", eventTarget.Substring(0, eventTarget.IndexOf('|'))));
                fields.Add(Pair("__EVENTARGUMENT", eventTarget.Substring(eventTarget.IndexOf('|') + 1)));
            }
            if (values != null)
            {
                foreach (var value in values)
                {
                    // A key may be an exact id or an id suffix. A suffix is resolved through IdOf,
                    // which fails the test if nothing matches.
                    string id = idToName.ContainsKey(value.Key) ? value.Key : IdOf(value.Key);
                    string name = idToName[id];
                    if (checkable.ContainsKey(id))
                    {
                        // For a check box only its own value is removed, so other boxes with the
                        // same name stay. For a radio every value of the group is removed, because
                        // only one may be posted. "true" then adds the item's value; any other
                        // value leaves it unticked.
                        string itemValue = AttrOfId(id, "value") ?? "on";
                        fields.RemoveAll(k => k.Key == name && (checkable[id] == "radio" || k.Value == itemValue));
                        if (value.Value == "true") fields.Add(Pair(name, itemValue));
                    }
                    else
                    {
                        // Other fields are replaced by name, so the given value is the only one
                        // posted for that name.
                        fields.RemoveAll(k => k.Key == name);
                        fields.Add(Pair(name, value.Value));
                    }
                }
            }
            if (AsyncPanel != null)
            {
                // In AJAX mode the script manager field names the panel and the clicked button's
                // name, and __ASYNCPOST marks the post as partial, as the AJAX client does.
                fields.Add(Pair("ctl00$ScriptManager1", AsyncPanel + "|" + idToName[buttonId]));
                fields.Add(Pair("__ASYNCPOST", "true"));
            }
            // The file field's name is looked up from the file input's id suffix; Send reads the
            // file from the given path.
            string fileName = fileIdSuffix == null ? null : idToName[IdOf(fileIdSuffix)];
            Send(_url, fields, fileName == null ? (System.Collections.Generic.KeyValuePair<string, string>?)null : new System.Collections.Generic.KeyValuePair<string, string>(fileName, filePath));
            FollowAsyncCalls();
        }

        /// <summary>Radio button of a RadioButtonList by its value.</summary>
        public string RadioId(string listIdSuffix, string value)
        {
            // A radio belongs to the list when its id starts with the list's id plus '_'. The
            // first radio whose value attribute equals value is returned.
            string listId = IdOf(listIdSuffix);
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(Html, "<input[^>]*type=\"radio\"[^>]*>"))
            {
                string id = Attr(m.Value, "id") ?? string.Empty;
                if (id.StartsWith(listId + "_") && Attr(m.Value, "value") == value) return id;
            }
            Assert.True(false, "no radio " + value + " in " + listIdSuffix);
            return null;
        }

        private void FollowAsyncCalls()
        {
            // Only the first startAsyncCall of an answer is followed, and none after a download.
            // Because Click posts again and ends here, a chain of such calls is followed one
            // answer at a time until an answer has none.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(Html, "startAsyncCall\\(document\\.getElementById\\('([^']+)'\\)\\)");
            if (m.Success && Download == null)
            {
                Click(m.Groups[1].Value);
            }
        }

        private static System.Collections.Generic.KeyValuePair<string, string> Pair(string key, string value)
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(key, value);
        }

        private static string Attr(string tag, string name)
        {
            // Needs whitespace before the name and double quotes around the value, so a
            // single-quoted or unquoted attribute gives null. The value is returned raw, and
            // callers decode it.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        private void Send(string url, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> fields, System.Collections.Generic.KeyValuePair<string, string>? file)
        {
            // Every request carries the shared cookies and the user agent, and follows redirects.
            // The two-minute timeout allows for slow steps such as commissioning and import.
            var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
            request.CookieContainer = _cookies;
            request.UserAgent = UserAgent;
            request.AllowAutoRedirect = true;
            request.Timeout = 120000;
            // In AJAX mode this header asks the server for a partial-postback delta instead of a
            // full page.
            if (AsyncPanel != null) request.Headers["X-MicrosoftAjax"] = "Delta=true";
            // Download state is cleared before sending, so that a file from an earlier answer
            // cannot be taken for this answer's.
            Download = null;
            DownloadName = null;
            // fields is null only for Get, which sends a plain GET; any other call posts the form.
            if (fields != null)
            {
                request.Method = "POST";
                byte[] body;
                if (file == null)
                {
                    request.ContentType = "application/x-www-form-urlencoded";
                    // Names and values are URL-encoded, joined with '&' and sent as UTF-8.
                    body = System.Text.Encoding.UTF8.GetBytes(string.Join("&", fields.ConvertAll(k => System.Net.WebUtility.UrlEncode(k.Key) + "=" + System.Net.WebUtility.UrlEncode(k.Value))));
                }
                else
                {
                    // A random boundary keeps the separator from appearing inside field values or
                    // the file.
                    string boundary = "----dirtest" + Guid.NewGuid().ToString("N");
                    request.ContentType = "multipart/form-data; boundary=" + boundary;
                    var stream = new MemoryStream();
                    Action<string> write = s => { byte[] b = System.Text.Encoding.UTF8.GetBytes(s); stream.Write(b, 0, b.Length); };
                    foreach (var field in fields)
                    {
                        // Each form field becomes its own part, with its value written as plain
                        // text.
                        write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
                    }
                    // The file part comes last. It carries only the file's name without its
                    // folder, with application/zip as the content type, followed by the raw bytes
                    // read from the path.
                    write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Value.Key + "\"; filename=\"" + Path.GetFileName(file.Value.Value) + "\"\r\nContent-Type: application/zip\r\n\r\n");
                    byte[] content = File.ReadAllBytes(file.Value.Value);
                    stream.Write(content, 0, content.Length);
                    // The closing boundary ends with "--" to mark the last part.
                    write("\r\n--" + boundary + "--\r\n");
                    body = stream.ToArray();
                }
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(body, 0, body.Length);
                }
            }
            System.Net.HttpWebResponse answer;
            try
            {
                answer = (System.Net.HttpWebResponse)request.GetResponse();
            }
            catch (System.Net.WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                {
                    throw new Exception(ex.Message + " " + url + "\n" + reader.ReadToEnd(), ex);
                }
            }
            using (var response = answer)
            using (var responseStream = response.GetResponseStream())
            using (var memory = new MemoryStream())
            {
                responseStream.CopyTo(memory);
                string disposition = response.Headers["content-disposition"];
                // An answer with content-disposition is a file: its bytes and name are stored,
                // Html and _url keep their values, and no alerts are read. For filename="x.zip"
                // the name becomes x.zip.
                if (!string.IsNullOrEmpty(disposition))
                {
                    Download = memory.ToArray();
                    DownloadName = disposition.Substring(disposition.IndexOf("filename=") + 9).Trim('"');
                    return;
                }
                // _url takes the address after any redirects, so the next post goes to the page
                // that answered.
                _url = response.ResponseUri.ToString();
                Html = System.Text.Encoding.UTF8.GetString(memory.ToArray());
            }
            // Each alert('...') in the answer is collected after its JavaScript escapes are
            // undone; the pattern keeps an escaped quote (\') inside the text.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(Html, "alert\\('((?:[^'\\\\]|\\\\.)*)'\\)"))
            {
                Alerts.Add(System.Text.RegularExpressions.Regex.Unescape(m.Groups[1].Value));
            }
        }
    }
}

namespace zenneNor.Tests
{
    // DirectorApp (cylenorDL110.aspx) tried as a user over HTTP on the served site.
    [Collection("site")]
    public class DirectorAppPageTests
    {
        private readonly SiteFixture _site;

        public DirectorAppPageTests(SiteFixture site)
        {
            _site = site;
        }

        private static System.Collections.Generic.Dictionary<string, string> With(params string[] pairs)
        {
            var values = new System.Collections.Generic.Dictionary<string, string>();
            // Reads the arguments two at a time as key and value: With("a", "1", "b", "2") gives
            // a→1 and b→2. A repeated key keeps its last value.
            for (int i = 0; i < pairs.Length; i += 2) values[pairs[i]] = pairs[i + 1];
            return values;
        }

        private WebFormsUser StartPage()
        {
            // Each test gets its own WebFormsUser, so cookies and the session are never shared
            // between tests.
            var user = new WebFormsUser(_site.Url);
            user.Get("cylenorDL110.aspx");
            // The start step is recognised by its new-database button; if it is missing, the page
            // HTML becomes the failure message.
            Assert.True(user.Has("ucDirectorAppStart_bNewDatabase"), user.Html);
            return user;
        }

        /// <summary>New database with the first network interface; ends on the create-devices step.</summary>
        private static void CreateDatabase(WebFormsUser user, string name)
        {
            user.Click("ucDirectorAppStart_bNewDatabase");
            // Network interface 1 is chosen on the create step. If the create-devices step does
            // not appear, the alerts become the failure message.
            user.Click("ucDirectorAppCreateDatabase_bNext", With("ucDirectorAppCreateDatabase_txtDBName", name, "ucDirectorAppCreateDatabase_ddlNetworkInterface", "1"));
            Assert.True(user.Has("ucDirectorAppCreateDevices_bNext"), string.Join("|", user.Alerts));
        }

        private static void BackToStart(WebFormsUser user)
        {
            // Each check runs after the previous click. So when the back button of create-devices
            // shows the create-database step, that step's cancel is clicked in the same call; the
            // device list is left through its own cancel.
            if (user.Has("ucDirectorAppCreateDevices_bBack")) user.Click("ucDirectorAppCreateDevices_bBack");
            if (user.Has("ucDirectorAppCreateDatabase_bCancel")) user.Click("ucDirectorAppCreateDatabase_bCancel");
            if (user.Has("ucDirectorAppViewDevices_bCancel")) user.Click("ucDirectorAppViewDevices_bCancel");
        }

        private static void Delete(WebFormsUser user, string name)
        {
            BackToStart(user);
            // The database name goes into txtSelectedRowValue and bDoDelete is clicked; open and
            // export use the same box with their own buttons.
            user.Click("ucDirectorAppStart_bDoDelete", With("ucDirectorAppStart_txtSelectedRowValue", name));
        }

        private static string NewName()
        {
            // "Dir" plus 8 hex characters from a new GUID gives a fresh name per test, so
            // databases left by earlier runs do not clash.
            return "Dir" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Ticks the devices' rows in the device list.</summary>
        private static System.Collections.Generic.Dictionary<string, string> Rows(WebFormsUser user, params string[] devices)
        {
            var values = new System.Collections.Generic.Dictionary<string, string>();
            // Each device's row checkbox is found through the row whose lDeviceName label equals
            // the device name. Passed to Click, the map ticks the rows in the same post.
            foreach (string device in devices) values[user.RowControlId("lDeviceName", device, "cbSelected")] = "true";
            return values;
        }

        private static string StatusOf(WebFormsUser user, string device)
        {
            // Reads the lStatus label in the same grid row as the device's name label.
            return user.Text(user.RowControlId("lDeviceName", device, "lStatus"));
        }

        private static string NeuronIdOf(WebFormsUser user, string device)
        {
            // Reads the lNeuronID label in the same grid row as the device's name label.
            return user.Text(user.RowControlId("lDeviceName", device, "lNeuronID"));
        }

        // Jobs D1-D3: a database is created with a network interface, listed, opened, and its
        // network interface changed.
        [Fact]
        public void D1_D3_CreateListOpenAndChangeTheNetworkInterface()
        {
            WebFormsUser user = StartPage();
            string name = NewName();
            CreateDatabase(user, name);
            // The info text of the create-devices step names the new database.
            Assert.Contains(name, user.Text("ucDirectorAppCreateDevices_lInfo"));
            BackToStart(user);
            Assert.Contains(name, user.Texts("lDatabaseName"));

            // Opening a database uses the grid action with the name in the selected-row box. It
            // lands on the create-database step, which shows the stored network interface.
            user.Click("ucDirectorAppStart_bDoGridViewAction", With("ucDirectorAppStart_txtSelectedRowValue", name));
            Assert.Equal("1", SelectedOption(user, "ucDirectorAppCreateDatabase_ddlNetworkInterface"));
            // Switching to interface 2 and pressing Next leads to the device list. Reopening the
            // database must then show 2, which shows that the change was stored.
            user.Click("ucDirectorAppCreateDatabase_bNext", With("ucDirectorAppCreateDatabase_ddlNetworkInterface", "2"));
            Assert.True(user.Has("ucDirectorAppViewDevices_gvDevices"), string.Join("|", user.Alerts));

            user.Click("ucDirectorAppViewDevices_bCancel");
            user.Click("ucDirectorAppStart_bDoGridViewAction", With("ucDirectorAppStart_txtSelectedRowValue", name));
            Assert.Equal("2", SelectedOption(user, "ucDirectorAppCreateDatabase_ddlNetworkInterface"));
            Delete(user, name);
        }

        // Job in a browser: "Abbrechen" goes back to the start step by a partial postback. The AJAX client
        // throws on a panel to refresh that is not on the page yet (one inside the start step), so only upMainContent is named.
        [Fact]
        public void D2_CancelByPartialPostBackRefreshesOnlyPanelsOnThePage()
        {
            WebFormsUser user = StartPage();
            user.Click("ucDirectorAppStart_bNewDatabase");
            // From here on, clicks are AJAX posts that name only upMainContent, and Html holds the
            // delta text rather than a full page.
            user.AsyncPanel = "ctl00$MainContent$upMainContent";
            user.Click("ucDirectorAppCreateDatabase_bCancel");
            Assert.True(user.Has("ucDirectorAppStart_bNewDatabase"), user.Html);
            // The delta's panelsToRefreshIDs field must list only upMainContent.
            Assert.Contains("|panelsToRefreshIDs||ctl00$MainContent$upMainContent|", user.Html);
        }

        private static string SelectedOption(WebFormsUser user, string idSuffix)
        {
            string id = user.IdOf(idSuffix);
            System.Text.RegularExpressions.Match select = System.Text.RegularExpressions.Regex.Match(user.Html, "<select[^>]*id=\"" + id + "\"[^>]*>(.*?)</select>", System.Text.RegularExpressions.RegexOptions.Singleline);
            // Finds the option marked selected="selected" whether that attribute comes before or
            // after value; the two alternatives fill group 1 or group 2.
            System.Text.RegularExpressions.Match option = System.Text.RegularExpressions.Regex.Match(select.Groups[1].Value, "<option[^>]*selected=\"selected\"[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected=\"selected\"");
            // With no selected option neither group matched, and the empty Groups[2].Value is
            // returned.
            return option.Groups[1].Success ? option.Groups[1].Value : option.Groups[2].Value;
        }

        // Jobs D4-D6: a database is exported to a zip, imported again under a new name, and both are
        // deleted.
        [Fact]
        public void D4_D6_ExportImportAndDelete()
        {
            WebFormsUser user = StartPage();
            string name = NewName(), imported = NewName();
            CreateDatabase(user, name);
            BackToStart(user);

            user.Click("ucDirectorAppStart_bDoExport", With("ucDirectorAppStart_txtSelectedRowValue", name));
            // Export answers with a download named after the database plus .zip.
            Assert.Equal(name + ".zip", user.DownloadName);
            string zip = Path.Combine(_site.Temp, name + ".zip");
            // The zip is written to the fixture's temp folder because Send reads uploads from a
            // path on disk.
            File.WriteAllBytes(zip, user.Download);

            user.Click("ucDirectorAppStart_bImport");
            // The import posts the new name and the zip as one multipart request.
            user.Click("ucDirectorAppImportDatabase_bImport", With("ucDirectorAppImportDatabase_txtDBName", imported), "ucDirectorAppImportDatabase_fuImport", zip);
            Assert.Contains(imported, user.Texts("lDatabaseName"));
            // Alerts from all earlier requests are kept, so this checks that some alert so far
            // mentions Import.
            Assert.Contains(user.Alerts, k => k.Contains("Import"));

            user.Click("ucDirectorAppStart_bDoDelete", With("ucDirectorAppStart_txtSelectedRowValue", name));
            user.Click("ucDirectorAppStart_bDoDelete", With("ucDirectorAppStart_txtSelectedRowValue", imported));
            // Both databases were deleted from the start step, and neither name may remain in the
            // list.
            Assert.DoesNotContain(name, user.Texts("lDatabaseName"));
            Assert.DoesNotContain(imported, user.Texts("lDatabaseName"));
        }

        /// <summary>New database with count devices named Room_1.. ; ends on the device list.</summary>
        private WebFormsUser DatabaseWithDevices(string name, int count)
        {
            WebFormsUser user = StartPage();
            CreateDatabase(user, name);
            // Devices are named from the prefix Room and the count. The device grid must appear;
            // otherwise the alerts become the failure message.
            user.Click("ucDirectorAppCreateDevices_bNext", With("ucDirectorAppCreateDevices_txtDeviceNamePrefix", "Room", "ucDirectorAppCreateDevices_txtDeviceCount", count.ToString()));
            Assert.True(user.Has("ucDirectorAppViewDevices_gvDevices"), string.Join("|", user.Alerts));
            return user;
        }

        // Job: devices are created; more than 60 per database are refused.
        [Fact]
        public void D7_CreateDevicesAndRefuseThe61st()
        {
            string name = NewName();
            WebFormsUser user = DatabaseWithDevices(name, 3);
            // Numbering starts at 1, so a count of 3 gives Room_1, Room_2 and Room_3, in that
            // order.
            Assert.Equal(new[] { "Room_1", "Room_2", "Room_3" }, user.Texts("lDeviceName").ToArray());

            user.Click("ucDirectorAppViewDevices_bAddDevices");
            // 3 existing devices plus 58 makes 61, one more than 60. An alert mentioning 60 is
            // expected, and the page stays on the create-devices step.
            user.Click("ucDirectorAppCreateDevices_bNext", With("ucDirectorAppCreateDevices_txtDeviceCount", "58"));
            Assert.Contains(user.Alerts, k => k.Contains("60"));
            Assert.True(user.Has("ucDirectorAppCreateDevices_bNext"));
            Delete(user, name);
        }

        // Jobs D8/D9: the device list shows the status; a device is commissioned by its typed Neuron ID,
        // another by its service pin.
        [Fact]
        public void D8_D9_CommissionByNeuronIdAndByServicePin()
        {
            string name = NewName();
            WebFormsUser user = DatabaseWithDevices(name, 2);
            // A newly created device reports the status Added.
            Assert.Equal("Added", StatusOf(user, "Room_1"));

            user.Click("ucDirectorAppViewDevices_bDeviceCommission", Rows(user, "Room_1"));
            // The typed-ID radio is chosen with its own postback before the ID is entered.
            user.SelectRadio("ucDirectorAppCommissionDevice_rblInputTypeDeviceID", "true");
            user.Click("ucDirectorAppCommissionDevice_bCommission", With("ucDirectorAppCommissionDevice_txtDeviceID", "0A1B2C3D4E5F"));
            // Commissioning returns to the list, where the row shows OK and the typed ID.
            Assert.Equal("OK", StatusOf(user, "Room_1"));
            Assert.Equal("0A1B2C3D4E5F", NeuronIdOf(user, "Room_1"));

            // The second device is commissioned through the actions menu item instead of the
            // button, with its row ticked in the same postback.
            user.MenuItem("ucDirectorAppViewDevices_mDevicesActions", "In Betrieb nehmen", Rows(user, "Room_2"));
            Assert.True(user.Has("ucDirectorAppCommissionDevice_bCommission"));
            // Writes the database's name to ServicePin.txt in the fixture's networks folder. The
            // test then expects a service pin from that network to show up in the ID box.
            File.WriteAllText(Path.Combine(_site.NetworksFolder, "ServicePin.txt"), name + Environment.NewLine);
            string pressed = string.Empty;
            // Polls up to 20 times, every 500 ms (about 10 s), clicking the polling button.
            // Trim('0') of 000000000000 is empty, so the loop goes on while the ID is empty or all
            // zeros.
            for (int poll = 0; poll < 20 && pressed.Trim('0').Length == 0; poll++)
            {
                System.Threading.Thread.Sleep(500);
                user.Click("ucDirectorAppCommissionDevice_ucPolling_bPolling");
                pressed = user.Value("ucDirectorAppCommissionDevice_txtDeviceID");
            }
            // The captured ID must be 12 uppercase hex digits; the same ID must then show in
            // Room_2's row.
            Assert.Matches("^[0-9A-F]{12}$", pressed);
            user.Click("ucDirectorAppCommissionDevice_bCommission");
            Assert.Equal("OK", StatusOf(user, "Room_2"));
            Assert.Equal(pressed, NeuronIdOf(user, "Room_2"));
            Delete(user, name);
        }

        // Jobs D10-D12: a device is replaced by one with another Neuron ID, renamed, deleted.
        [Fact]
        public void D10_D12_ReplaceRenameAndDelete()
        {
            string name = NewName();
            WebFormsUser user = DatabaseWithDevices(name, 2);
            user.Click("ucDirectorAppViewDevices_bDeviceCommission", Rows(user, "Room_1"));
            user.SelectRadio("ucDirectorAppCommissionDevice_rblInputTypeDeviceID", "true");
            user.Click("ucDirectorAppCommissionDevice_bCommission", With("ucDirectorAppCommissionDevice_txtDeviceID", "0A1B2C3D4E5F"));

            user.Click("ucDirectorAppViewDevices_bReplace", Rows(user, "Room_1"));
            // The replace step fills in the old ID with the one Room_1 was commissioned with.
            Assert.Equal("0A1B2C3D4E5F", user.Value("ucDirectorAppReplaceDevice_txtOldDeviceID"));
            user.SelectRadio("ucDirectorAppReplaceDevice_rblInputTypeDeviceID", "true");
            user.Click("ucDirectorAppReplaceDevice_bReplace", With("ucDirectorAppReplaceDevice_txtDeviceID", "00AA00BB00CC"));
            // After the replacement, the row shows the new ID and the status stays OK.
            Assert.Equal("00AA00BB00CC", NeuronIdOf(user, "Room_1"));
            Assert.Equal("OK", StatusOf(user, "Room_1"));

            user.Click("ucDirectorAppViewDevices_bRename", Rows(user, "Room_2"));
            user.Click("ucDirectorAppRenameDevice_bRename", With("ucDirectorAppRenameDevice_txtDeviceName", "Hall"));
            // Room_2 renamed to Hall keeps its place in the grid order.
            Assert.Equal(new[] { "Room_1", "Hall" }, user.Texts("lDeviceName").ToArray());

            user.Click("ucDirectorAppViewDevices_bDeviceDelete", Rows(user, "Hall"));
            // The delete button only writes a confirm script. bDoDelete, the button that
            // confirming would click, is what removes the row.
            Assert.Contains("confirm(", user.Html);
            user.Click("ucDirectorAppViewDevices_bDoDelete");
            Assert.Equal(new[] { "Room_1" }, user.Texts("lDeviceName").ToArray());
            Delete(user, name);
        }

        // Job: several devices are decommissioned and loaded with the application at once.
        [Fact]
        public void D13_DecommissionAndLoadSeveralDevices()
        {
            string name = NewName();
            WebFormsUser user = DatabaseWithDevices(name, 2);
            foreach (string device in new[] { "Room_1", "Room_2" })
            {
                user.Click("ucDirectorAppViewDevices_bDeviceCommission", Rows(user, device));
                user.SelectRadio("ucDirectorAppCommissionDevice_rblInputTypeDeviceID", "true");
                // Each of the two devices is commissioned with its own ID before the multi-device
                // actions.
                user.Click("ucDirectorAppCommissionDevice_bCommission", With("ucDirectorAppCommissionDevice_txtDeviceID", device == "Room_1" ? "0A0000000001" : "0A0000000002"));
            }

            user.Click("ucDirectorAppViewDevices_bDecommission", Rows(user, "Room_1", "Room_2"));
            // The multiple-devices step shows one status text per selected row, 2 here, and alerts
            // that they were decommissioned; OK returns to the list.
            Assert.Equal(2, user.Texts("lStatusText").Count);
            Assert.Contains(user.Alerts, k => k.Contains("außer Betrieb genommen"));
            user.Click("ucDirectorAppMultipleDevicesAction_bOK");
            Assert.Equal("Decommissioned", StatusOf(user, "Room_1"));
            Assert.Equal("Decommissioned", StatusOf(user, "Room_2"));

            // Loading the application runs on the same two rows, and an alert reports that it was
            // loaded.
            user.Click("ucDirectorAppViewDevices_bLoadApp", Rows(user, "Room_1", "Room_2"));
            Assert.Contains(user.Alerts, k => k.Contains("Applikation wurde geladen"));
            user.Click("ucDirectorAppMultipleDevicesAction_bOK");
            Delete(user, name);
        }

        // Jobs D14/D15: device information shows the device; Configure opens its plug-in on Default.aspx.
        [Fact]
        public void D14_D15_DeviceInformationAndConfigure()
        {
            string name = NewName();
            WebFormsUser user = DatabaseWithDevices(name, 1);
            user.Click("ucDirectorAppViewDevices_bDeviceCommission", Rows(user, "Room_1"));
            user.SelectRadio("ucDirectorAppCommissionDevice_rblInputTypeDeviceID", "true");
            user.Click("ucDirectorAppCommissionDevice_bCommission", With("ucDirectorAppCommissionDevice_txtDeviceID", "0A1B2C3D4E5F"));

            user.Click("ucDirectorAppViewDevices_bDeviceInformation", Rows(user, "Room_1"));
            // Device information shows the commissioned Neuron ID and the program ID the test
            // expects for this device.
            Assert.Equal("0A1B2C3D4E5F", user.Value("ucDeviceInformation_txtNeuronID"));
            Assert.Equal("8000E655008A0403", user.Value("ucDeviceInformation_txtProgramID"));
            user.Click("ucDeviceInformation_bOK");

            user.Click("ucDirectorAppViewDevices_bDeviceConfigure", Rows(user, "Room_1"));
            // Configure does not navigate. It writes an onGridViewRowSelectedOpenURL call, and the
            // test takes that call's URL.
            System.Text.RegularExpressions.Match open = System.Text.RegularExpressions.Regex.Match(user.Html, "onGridViewRowSelectedOpenURL\\('([^']*)'\\)");
            Assert.True(open.Success);
            string url = open.Groups[1].Value;
            Assert.Contains("PlugInType=1000", url);
            // The plug-in path is the database name, the database name again, then the device.
            Assert.Contains("Path=" + name + "/" + name + "/Room_1", url);
            // A second user with its own cookies opens that URL; none of its alerts may contain
            // Fehler.
            var plugIn = new WebFormsUser(_site.Url);
            plugIn.Get(url.TrimStart('/'));
            Assert.DoesNotContain("Fehler", string.Join("|", plugIn.Alerts));
            Delete(user, name);
        }

        // Job: the language switch shows the wizard in English.
        [Fact]
        public void D16_LanguageSwitch()
        {
            WebFormsUser user = StartPage();
            // The caption is read through Value because the button is an input.
            Assert.Equal("Neue Datenbank", user.Value("ucDirectorAppStart_bNewDatabase"));
            // The language drop-down posts back with EN, and the captions and info text then
            // appear in English.
            user.Select("ucDirectorAppHeader_ddlLanguage", "EN");
            Assert.Equal("New database", user.Value("ucDirectorAppStart_bNewDatabase"));
            Assert.Equal("Select a database or create a new one.", user.Text("ucDirectorAppStart_lInfo"));
        }
    }
}
