/*
 * Drives the user side of the site: signing on with a session token, choosing position type and
 * the other lists on Home, saving a guide to results and its PDF, logging off, session expiry and
 * the web service. Most facts start from Browser.SignedOn or Browser.Guide. They compare the page
 * with rows read from the Db, often counting a table before and after an action so earlier runs do
 * not matter.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

namespace QuaraDor.Tests
{
    /// <summary>The user side: sign on, build the guide, results, PDF, log off, the web service.</summary>
    public class UserTests
    {
        [Fact]
        public void SignOnRecordsTheLogOnShowsTheDisclaimerAndContinuesToHome()
        {
            // Counted before the visit, so the check below is by difference.
            long before = Db.Count("SELECT COUNT(*) FROM UserLogOns WHERE UserId = 'E1002'");
            Browser browser = new Browser();
            browser.Get("Default.aspx?sessionToken=token-bob");

            // The first page must show the text of Instructions row 2.
            Assert.Contains((string)Db.Scalar("SELECT InstructionText FROM Instructions WHERE InstructionId = 2"), browser.Html);
            Assert.Equal(before + 1, Db.Count("SELECT COUNT(*) FROM UserLogOns WHERE UserId = 'E1002'"));
            // Continue must lead to Home, where the position type list waits.
            browser.PostBack("ContinueButton");
            Assert.EndsWith("/Home.aspx", browser.Url.AbsolutePath);
            Assert.Contains("Select Position Type", browser.Html);
        }

        [Fact]
        public void NoTokenOrAnUnknownOneIsSentToTheExtranetSignOn()
        {
            foreach (string query in new[] { "", "?sessionToken=not-a-token" })
            {
                // This Browser gives back the 302 itself, so its status and Location host can be
                // read.
                Browser browser = new Browser(false);
                browser.Get("Default.aspx" + query);
                Assert.Equal(HttpStatusCode.Found, browser.Response.StatusCode);
                Assert.Equal("extranet-host.example", browser.Response.Headers.Location.Host);
            }
        }

        [Fact]
        public void TheGuideListsTheMatchingCoursesAndSaveRecordsItAndShowsTheResults()
        {
            // The guide shows the matching course with both of its bullets, and Coaching for
            // Results is not among the matches.
            Browser browser = Browser.Guide("1");
            Assert.Contains("Leading High-Performance Teams", browser.Html);
            Assert.Contains("Present a topic at your next team meeting", browser.Html);
            Assert.Contains("Ask two colleagues for feedback afterwards", browser.Html);
            Assert.DoesNotContain("Coaching for Results", browser.Html);

            // Both tables are counted before the save, so each must grow by exactly one.
            long guides = Db.Count("SELECT COUNT(*) FROM UserGuides"), counts = Db.Count("SELECT COUNT(*) FROM UserGuideCounts");
            // Ticks the single box named checkbox-1|1].
            browser.PostBack("aSave", "checkbox-1|1]", "on");
            // The path is lower-cased before the compare.
            Assert.EndsWith("/results.aspx", browser.Url.AbsolutePath.ToLowerInvariant());
            Assert.Equal(guides + 1, Db.Count("SELECT COUNT(*) FROM UserGuides"));
            Assert.Equal(counts + 1, Db.Count("SELECT COUNT(*) FROM UserGuideCounts"));
            Assert.Contains("Leading High-Performance Teams", browser.Html);
            Assert.Contains("Property", browser.Html);
            Assert.Contains("LeadershipLearningGuide.aspx", browser.Html);

            browser.Get("LeadershipLearningGuide.aspx");
            // ISO-8859-1 maps each byte to one char, so the PDF's bytes decode without loss and
            // its text operators can be searched.
            string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(browser.Body);
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("(Leading High-Performance Teams) Tj", pdf);
            Assert.Contains("Manager", pdf);
            Assert.Contains("unlicensed", pdf);

            // After ReturnLink goes to Home, Results no longer offers the PDF link.
            browser.Get("Results.aspx");
            browser.PostBack("ReturnLink");
            Assert.EndsWith("/Home.aspx", browser.Url.AbsolutePath);
            browser.Get("Results.aspx");
            Assert.DoesNotContain("LeadershipLearningGuide.aspx", browser.Html);
        }

        [Fact]
        public void SaveWithNothingTickedAsksForACourse()
        {
            Browser browser = Browser.Guide("1");
            long guides = Db.Count("SELECT COUNT(*) FROM UserGuides");
            // Saving with nothing ticked returns to Home with the message, and a guide row is
            // still added.
            browser.PostBack("aSave");
            Assert.EndsWith("/Home.aspx", browser.Url.AbsolutePath);
            Assert.Contains("Please select at least one course", browser.Html);
            Assert.Equal(guides + 1, Db.Count("SELECT COUNT(*) FROM UserGuides"));
        }

        [Fact]
        public void PositionTypeThreeSkipsLevelBrandAndContinent()
        {
            Browser browser = Browser.SignedOn();
            browser.Get("Home.aspx");
            // Type 3 leaves out the leadership level list and offers Continue at once. The next
            // page also has no level in its summary.
            browser.Choose("ddlCompetencyType", "3");
            Assert.DoesNotContain("Select Leadership Level", browser.Html);
            Assert.Contains("ContinueLink", browser.Html);
            browser.PostBack("ContinueLink");
            Assert.DoesNotContain("Leadership Level : ", browser.Html);
            browser.Choose("ddlCompetency", browser.Option("ddlCompetency", "Planning and Organizing"));
            Assert.Contains("Managing Priorities and Time", browser.Html);
        }

        [Fact]
        public void PositionTypeTwoOffersTheContributionsOfItsFixedBrandAndContinent()
        {
            // LAST_INSERT_ID gives the new course's id, which the formal link for type 2 then
            // uses.
            object course = Db.Scalar("INSERT INTO Courses (Description) VALUES ('Corporate planning'); SELECT LAST_INSERT_ID()");
            Db.Scalar("INSERT INTO FormalCourses (CourseId, CompetencyTypeId, CompetencyLevelId, CompetencyCategoryId, ContinentId, PerformanceContributionId, CompetencyId)" +
                " VALUES (@p0, 2, 2, 5, 6, 2, 1)", course);
            try
            {
                Browser browser = Browser.SignedOn();
                browser.Get("Home.aspx");
                // A brand category and continent chosen under another type first are not its filter.
                foreach (string[] step in new[] { new[] { "ddlCompetencyType", "Property" }, new[] { "ddlCompetencyLevel", "Manager" },
                    new[] { "ddlCompetencyCategory", "Luxury" }, new[] { "ddlContinent", "North America" },
                    new[] { "ddlCompetencyType", "Corporate" }, new[] { "ddlCompetencyLevel", "Senior Leader" } })
                {
                    // Each step finds the value by its label on the current page and posts the
                    // choice.
                    browser.Choose(step[0], browser.Option(step[0], step[1]));
                }
                browser.PostBack("ContinueLink");
                browser.Choose("ddlPerformanceContribution", browser.Option("ddlPerformanceContribution", "Develops People"));
                // Communication shows only if the filter used the brand and continent of the
                // inserted row, not the ones chosen under Property.
                Assert.Contains("Communication", browser.Html);
            }
            finally
            {
                // Runs even if an assertion fails.
                Db.Scalar("DELETE FROM Courses WHERE CourseId = @p0", course);
            }
        }

        [Fact]
        public void ACourseTickedUnderOnePairIsNotShownTickedUnderAnother()
        {
            Browser browser = Browser.Guide("1");
            // One postback both changes the contribution to 2 and ticks checkbox-1|1], so the tick
            // is sent with the pair shown before the change.
            browser.PostBack(browser.Field("ddlPerformanceContribution"), browser.Field("ddlPerformanceContribution"), "2", "checkbox-1|1]", "on");
            browser.Choose("ddlCompetency", "3");
            // No contribution lists the courses of every contribution, now under Develops People and Communication.
            browser.Choose("ddlPerformanceContribution", "");
            browser.Choose("ddlCompetency", "1");
            // The box is listed again under competency 1 but must not come back ticked.
            Assert.Contains("name=\"checkbox-1|1]\"", browser.Html);
            Assert.DoesNotContain("name=\"checkbox-1|1]\" value=\"on\" checked", browser.Html);
        }

        [Fact]
        public void ChoosingTheFirstEntryOfAListAgainKeepsThePageWorking()
        {
            Browser browser = Browser.SignedOn();
            browser.Get("Home.aspx");
            // Each list, then the step after it.
            foreach (string[] step in new[] { new[] { "ddlCompetencyType", "Property", "ddlCompetencyLevel" }, new[] { "ddlCompetencyLevel", "Manager", "ddlCompetencyCategory" },
                new[] { "ddlCompetencyCategory", "Luxury", "ddlContinent" }, new[] { "ddlContinent", "North America", "ContinueLink" } })
            {
                // Chooses the entry, clears the list to its empty entry, expects an OK page
                // without the next step, and chooses the entry again so the loop can go on to the
                // next list.
                string value = browser.Option(step[0], step[1]);
                browser.Choose(step[0], value);
                browser.Choose(step[0], "");
                Assert.Equal(HttpStatusCode.OK, browser.Response.StatusCode);
                Assert.DoesNotContain(step[2], browser.Html);
                browser.Choose(step[0], value);
            }
            // With all four lists chosen, Continue leads to the performance contribution step.
            browser.PostBack("ContinueLink");
            Assert.Contains("Select a Performance Contribution", browser.Html);
        }

        [Fact]
        public void LogOffEndsTheVisitAndAnExpiredSessionLandsOnSessionTimeout()
        {
            Browser browser = Browser.SignedOn();
            // The A2 postback ends on LogOff.aspx. Home then goes to SessionTimeout.
            browser.PostBack("A2");
            Assert.EndsWith("/LogOff.aspx", browser.Url.AbsolutePath);
            browser.Get("Home.aspx");
            Assert.EndsWith("/SessionTimeout.aspx", browser.Url.AbsolutePath);

            Browser expired = new Browser();
            // A session cookie the server never issued must also land on SessionTimeout.
            expired.Cookies.Add(new Uri(Browser.Site), new Cookie("ASP.NET_SessionId", "abcdefghijklmnopqrstuvwx"));
            expired.Get("Home.aspx");
            Assert.EndsWith("/SessionTimeout.aspx", expired.Url.AbsolutePath);
            Browser fresh = new Browser(false);
            // A new sign-on still answers 200 directly afterwards.
            fresh.Get("Default.aspx?sessionToken=token-carol");
            Assert.Equal(HttpStatusCode.OK, fresh.Response.StatusCode);
        }

        [Fact]
        public void TheWebServiceAnswersHelloWorldOverSoapAndHttpPost()
        {
            // A plain HttpClient with the site's base address and no Browser session.
            using (HttpClient client = new HttpClient { BaseAddress = new Uri(Browser.Site) })
            {
                // The HTTP POST form takes an empty form body and answers with an XML string
                // element.
                string post = client.PostAsync("WebServices/RenmevikWebService.asmx/HelloWorld", new StringContent("", Encoding.UTF8, "application/x-www-form-urlencoded")).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains(">Hello World</string>", post);

                // A SOAP 1.1 envelope in the service's default namespace. The quoted SOAPAction
                // header names the operation.
                StringContent envelope = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><HelloWorld xmlns=\"http://tempuri.org/\" /></soap:Body></soap:Envelope>", Encoding.UTF8, "text/xml");
                envelope.Headers.Add("SOAPAction", "\"http://tempuri.org/HelloWorld\"");
                string soap = client.PostAsync("WebServices/RenmevikWebService.asmx", envelope).Result.Content.ReadAsStringAsync().Result;
                Assert.Contains("<HelloWorldResult>Hello World</HelloWorldResult>", soap);
            }
        }
    }
}
