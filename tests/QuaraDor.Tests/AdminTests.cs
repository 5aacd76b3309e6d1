/*
 * Drives the admin area of the running site through Browser, which keeps the session cookie,
 * follows redirects and posts back each page's form, so a redirect shows up as Url changing to the
 * page it landed on. The tests check the HTML, the final URL and, for saved data, the database
 * rows read through Db. Tests log on with the fresh-install credentials, either through
 * Browser.Admin or the local LogOn helper, which both fill the same log-on form. Tests that change
 * the password or the instructions put the old values back in a finally block, so later tests
 * still log on and read the fresh-install state.
 */
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace QuaraDor.Tests
{
    /// <summary>Issue 7: admin log on and out, admin home, change log-on, instructions, AddEditCourse.</summary>
    public class AdminTests
    {
        /// <summary>
        /// The place a request lands when there is no admin session; it is compared with EndsWith,
        /// so the site's base path does not matter.
        /// </summary>
        private const string Timeout = "Admin/Default.aspx?refAction=Timeout";

        private static string Unique()
        {
            // Eight hex characters of a new GUID ("N" has no dashes), so test values differ from
            // run to run.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>The __doPostBack target of a link button (it has no form field of its own).</summary>
        private static string Link(Browser b, string id)
        {
            // The quote before the target may be raw or encoded as &#39;. The captured name runs
            // up to the next quote or ampersand and must end with the id.
            Match m = Regex.Match(b.Html, "__doPostBack\\((?:'|&#39;)([^'&]*" + id + ")");
            Assert.True(m.Success, "no link " + id);
            return m.Groups[1].Value;
        }

        private static Browser LogOn(string logOnId, string password)
        {
            Browser b = new Browser();
            b.Get("Admin/Default.aspx");
            // An empty event target makes the click come from the submit button given among the
            // fields, with its caption as value.
            b.PostBack("", b.Field("UserName"), logOnId, b.Field("Password"), password, b.Field("btnLogOn"), "Log On");
            return b;
        }

        private static void ChangeLogOn(Browser b, string logOnId, string password, string password2)
        {
            b.Get("ChangeLogOnIdOrPassword.aspx");
            b.PostBack("", b.Field("LogOnId"), logOnId, b.Field("Password"), password, b.Field("Password2"), password2, b.Field("btnUpdate"), "Update");
        }

        [Fact]
        public void AdminLogsOnSeesHomeAndLogsOut()
        {
            Browser b = Browser.Admin();
            Assert.EndsWith("Admin/Home.aspx", b.Url.AbsolutePath);
            Assert.Matches("<a href=\"ManagePositionTypes.aspx\"><img [^>]*imgManagePositionTypes", b.Html);
            Assert.Matches("<a href=\"ManageCourses.aspx\"><img [^>]*Image15", b.Html);
            Assert.Contains("Log Out", b.Html);
            Assert.Contains("LinkVerifierReport.aspx", b.Html);

            // An image button posts its click point as name.x and name.y; any coordinates count as
            // a click.
            b.PostBack("", b.Field("ibUsageReport") + ".x", "1", b.Field("ibUsageReport") + ".y", "1");
            Assert.EndsWith("Admin/UsageReport.aspx", b.Url.AbsolutePath);

            b.Get("Home.aspx");
            // Log Out is a link button, so it posts back with its name as the event target instead
            // of as a form field.
            b.PostBack(Link(b, "lbLogOut"));
            Assert.EndsWith("Admin/Default.aspx?refAction=LogOut", b.Url.PathAndQuery);
            Assert.Contains("You have successfully been logged out", b.Html);
            Assert.DoesNotContain("Log Out", b.Html);

            b.Get("Home.aspx");
            Assert.EndsWith(Timeout, b.Url.PathAndQuery);
            Assert.Contains("Your session has timed out", b.Html);
        }

        [Fact]
        public void LogOnRejectsEmptyAndWrongCredentials()
        {
            Browser b = LogOn("administrator", "");
            Assert.EndsWith("Admin/Default.aspx", b.Url.AbsolutePath);
            Assert.Contains("Log On Id & Password required", b.Html);

            b = LogOn("administrator", "Wrong" + Unique());
            Assert.EndsWith("Admin/Default.aspx", b.Url.AbsolutePath);
            Assert.Contains("Invalid log on credentials", b.Html);

            // Takes the page background's URL from its inline style and fetches it to check that
            // it is served as a JPEG.
            b.Get(Regex.Match(b.Html, "background-image:url\\((?:'|&#39;)([^'&]*)").Groups[1].Value);
            Assert.Equal("image/jpeg", b.Response.Content.Headers.ContentType.MediaType);
        }

        [Fact]
        public void AdminPageAfterSessionEndedGoesToTimeout()
        {
            // A browser still sending the cookie of a session the server no longer has.
            using (HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false }) { BaseAddress = new Uri(Browser.Site) })
            {
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, "Admin/EditInstructions.aspx");
                // Two ids of eight characters plus four more make a 20-character id.
                request.Headers.Add("Cookie", "ASP.NET_SessionId=" + Unique() + Unique() + "abcd");
                HttpResponseMessage response = client.SendAsync(request).Result;
                // Redirects are followed, so RequestUri is the URL of the last page reached.
                Assert.EndsWith(Timeout, response.RequestMessage.RequestUri.PathAndQuery);
            }
        }

        [Fact]
        public void ChangeOnlyThePassword()
        {
            string password = "Pw" + Unique();
            Browser b = Browser.Admin();
            b.Get("ChangeLogOnIdOrPassword.aspx");
            Assert.Contains("value=\"administrator\"", b.Html);
            try
            {
                // LogOnId is not posted with a new value, so it keeps the value read from the
                // page; only the password changes.
                b.PostBack("", b.Field("Password"), password, b.Field("Password2"), password, b.Field("btnUpdate"), "Update");
                Assert.Contains("Data updated successfully", b.Html);
                // After the change, the old password must fail and the new one must reach the home
                // page.
                Assert.Contains("Invalid log on credentials", LogOn("administrator", "Admin123").Html);
                Assert.EndsWith("Admin/Home.aspx", LogOn("administrator", password).Url.AbsolutePath);
            }
            finally
            {
                ChangeLogOn(b, "administrator", "Admin123", "Admin123");
            }
            Assert.EndsWith("Admin/Home.aspx", Browser.Admin().Url.AbsolutePath);
        }

        [Fact]
        public void ChangeLogOnChecksSaveNothing()
        {
            Browser b = Browser.Admin();
            // Each case holds a log-on id, password, confirmation and the expected message.
            // "admin" has 5 characters and "Pw1" has 3, both under the minimum of 6.
            string[][] cases =
            {
                new[] { "", "", "", "Log On Id required" },
                new[] { "admin", "", "", "Log On Id must be between 6 and 15 characters" },
                new[] { "admin" + Unique(), "Secret1", "", "Both password fields required are required" },
                new[] { "admin" + Unique(), "Secret1", "Secret2", "Passwords do not match" },
                new[] { "admin" + Unique(), "Pw1", "Pw1", "Password must be between 6 and 15 characters" },
            };
            foreach (string[] c in cases)
            {
                ChangeLogOn(b, c[0], c[1], c[2]);
                Assert.Contains(c[3], b.Html);
            }
            // None of the rejected posts may have changed the log-on id of the first user.
            Assert.Equal("administrator", Convert.ToString(Db.Scalar("SELECT LogOnId FROM Users ORDER BY UserId LIMIT 1")));
        }

        [Fact]
        public void EditInstructionsAndDisclaimer()
        {
            const string Text = "SELECT InstructionText FROM Instructions WHERE InstructionId = @p0";
            string newInstructions = "<p>Instructions " + Unique() + "</p>", newDisclaimer = "<p>Disclaimer " + Unique() + " &amp; more</p>";
            Browser b = Browser.Admin();
            b.Get("EditInstructions.aspx");
            // The editor fields hold URL-escaped text, so values are unescaped before they are
            // compared and escaped before they are posted.
            string instructions = b.FormValues()[b.Field("raInstructions")], disclaimer = b.FormValues()[b.Field("raDisclaimer")];
            Assert.Equal(Db.Scalar(Text, 1), Uri.UnescapeDataString(instructions));
            Assert.Equal(Db.Scalar(Text, 2), Uri.UnescapeDataString(disclaimer));
            try
            {
                // Only a space as instructions must fail as required and leave the stored text as
                // it was.
                b.PostBack("", b.Field("raInstructions"), Uri.EscapeDataString(" "), b.Field("btnSave"), "Save");
                Assert.Contains("Instructions & Disclaimer required", b.Html);
                Assert.Equal(Uri.UnescapeDataString(instructions), Db.Scalar(Text, 1));

                b.PostBack("", b.Field("raInstructions"), Uri.EscapeDataString(newInstructions),
                    b.Field("raDisclaimer"), Uri.EscapeDataString(newDisclaimer), b.Field("btnSave"), "Save");
                Assert.Contains("Instructions & Disclaimer updated successfully", b.Html);
                Assert.Equal(newInstructions, Db.Scalar(Text, 1));
                Assert.Equal(newDisclaimer, Db.Scalar(Text, 2));
                // A signed-on user's start page must show the disclaimer exactly as stored, with
                // the &amp; entity intact.
                Assert.Contains(newDisclaimer, new Browser().Get("Default.aspx?sessionToken=token-alice"));
            }
            finally
            {
                b.Get("EditInstructions.aspx");
                // Posts the escaped values read at the start, as they were, so the rows go back to
                // their earlier text.
                b.PostBack("", b.Field("raInstructions"), instructions, b.Field("raDisclaimer"), disclaimer, b.Field("btnSave"), "Save");
            }
        }

        [Fact]
        public void AddEditCourseOpensOnlyForAdmin()
        {
            Browser b = Browser.Admin();
            // The admin home has no link to AddEditCourse, yet the page opens by its URL for a
            // logged-on admin.
            Assert.DoesNotContain("AddEditCourse.aspx", b.Html);
            b.Get("AddEditCourse.aspx");
            Assert.EndsWith("Admin/AddEditCourse.aspx", b.Url.AbsolutePath);

            b = new Browser();
            // A new Browser has no session, so the same page sends it to the timeout page.
            b.Get("Admin/AddEditCourse.aspx");
            Assert.EndsWith(Timeout, b.Url.PathAndQuery);
        }
    }
}
