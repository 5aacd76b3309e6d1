using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySqlConnector;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace QuaraDor.Tests
{
    /// <summary>
    /// Drives the started site the way a browser does: keeps the session cookie, fills a form from
    /// the page it got (hidden fields, inputs, selected options, ticked boxes) and posts it back.
    /// </summary>
    public class Browser
    {
        public static readonly string Site = Environment.GetEnvironmentVariable("QUARADOR_URL") ?? "http://127.0.0.1:8080/";

        private readonly HttpClient client;

        public Browser(bool followRedirects = true)
        {
            Cookies = new CookieContainer();
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = followRedirects }) { BaseAddress = new Uri(Site) };
        }

        public CookieContainer Cookies { get; private set; }

        public string Html { get; private set; }
        public Uri Url { get; private set; }
        public HttpResponseMessage Response { get; private set; }
        public byte[] Body { get; private set; }

        public string Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, new Uri(Url ?? new Uri(Site), path)));
        }

        /// <summary>Posts the current page's form back, as a click on eventTarget (a __doPostBack target,
        /// or "" for a submit button named among the fields); fields are name, value pairs.</summary>
        public string PostBack(string eventTarget, params string[] fields)
        {
            Dictionary<string, string> form = FormValues();
            form["__EVENTTARGET"] = eventTarget;
            form["__EVENTARGUMENT"] = "";
            for (int i = 0; i < fields.Length; i += 2)
            {
                if (fields[i + 1] == null) form.Remove(fields[i]);
                else form[fields[i]] = fields[i + 1];
            }
            Match action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            Uri target = new Uri(Url, action.Success ? WebUtility.HtmlDecode(action.Groups[1].Value) : Url.PathAndQuery);
            return Send(new HttpRequestMessage(HttpMethod.Post, target) { Content = new FormUrlEncodedContent(form) });
        }

        /// <summary>The name of the first form field whose name ends with the given control id.</summary>
        public string Field(string id)
        {
            Match m = Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(id) + ")\"");
            Assert(m.Success, "no field " + id);
            return m.Groups[1].Value;
        }

        /// <summary>The value of the option with that text in the select whose name ends with the id.</summary>
        public string Option(string id, string text)
        {
            Match select = Regex.Match(Html, "<select[^>]*name=\"[^\"]*" + Regex.Escape(id) + "\".*?</select>", RegexOptions.Singleline);
            Match option = Regex.Match(select.Value, "<option[^>]*value=\"([^\"]*)\"[^>]*>" + Regex.Escape(text) + "</option>");
            Assert(option.Success, "no option " + text + " in " + id + " at " + Url);
            return option.Groups[1].Value;
        }

        public Dictionary<string, string> FormValues()
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(Html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attribute(input.Value, "name"), type = (Attribute(input.Value, "type") ?? "text").ToLowerInvariant();
                if (name == null || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(input.Value, "\\schecked", RegexOptions.IgnoreCase)) continue;
                form[name] = Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(Html, "<select[^>]*>.*?</select>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string name = Attribute(select.Value, "name");
                MatchCollection options = Regex.Matches(select.Value, "<option[^>]*>", RegexOptions.IgnoreCase);
                Match chosen = options.Cast<Match>().FirstOrDefault(o => o.Value.Contains("selected")) ?? options.Cast<Match>().FirstOrDefault();
                if (name != null && chosen != null) form[name] = Attribute(chosen.Value, "value") ?? "";
            }
            foreach (Match area in Regex.Matches(Html, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string name = Attribute(area.Groups[1].Value, "name");
                if (name != null) form[name] = WebUtility.HtmlDecode(area.Groups[2].Value);
            }
            return form;
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        private string Send(HttpRequestMessage request)
        {
            Response = client.SendAsync(request).Result;
            Url = Response.RequestMessage.RequestUri;
            Body = Response.Content.ReadAsByteArrayAsync().Result;
            Html = System.Text.Encoding.UTF8.GetString(Body);
            return Html;
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition) throw new InvalidOperationException(message);
        }

        /// <summary>Signs on through the sign-on stand-in with a token from its file.</summary>
        public static Browser SignedOn(string token = "token-alice")
        {
            Browser browser = new Browser();
            browser.Get("Default.aspx?sessionToken=" + token);
            browser.PostBack("ContinueButton");
            return browser;
        }

        /// <summary>Chooses an option of an auto-postback list, as a browser's change does.</summary>
        public string Choose(string id, string value)
        {
            return PostBack(Field(id), Field(id), value);
        }

        /// <summary>Signs on and builds the guide for Property / Manager / Luxury / North America /
        /// Delivers Results and the competency with that id: the seed links courses to that choice.</summary>
        public static Browser Guide(string competencyId)
        {
            Browser browser = SignedOn();
            browser.Get("Home.aspx");
            foreach (string[] step in new[] { new[] { "ddlCompetencyType", "Property" }, new[] { "ddlCompetencyLevel", "Manager" },
                new[] { "ddlCompetencyCategory", "Luxury" }, new[] { "ddlContinent", "North America" } })
            {
                browser.Choose(step[0], browser.Option(step[0], step[1]));
            }
            browser.PostBack("ContinueLink");
            browser.Choose("ddlPerformanceContribution", browser.Option("ddlPerformanceContribution", "Delivers Results"));
            browser.Choose("ddlCompetency", competencyId);
            return browser;
        }

        /// <summary>Logs on to the admin area with the log-on of a fresh install.</summary>
        public static Browser Admin()
        {
            Browser browser = new Browser();
            browser.Get("Admin/Default.aspx");
            browser.PostBack("", browser.Field("UserName"), "administrator", browser.Field("Password"), "Admin123", browser.Field("btnLogOn"), "Log On");
            return browser;
        }
    }

    /// <summary>Reads and writes the rows of the MariaDB database the site uses.</summary>
    public static class Db
    {
        public static object Scalar(string sql, params object[] values)
        {
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["QuaraDor"].ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        public static long Count(string sql, params object[] values)
        {
            return Convert.ToInt64(Scalar(sql, values));
        }
    }
}
