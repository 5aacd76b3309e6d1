using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Collections.Generic;
using QuaraDor.Business;
using System.IO;
using System.Net;
using Telerik.Web.UI.GridExcelBuilder;
using System.Threading;
using System.Web.Caching;

namespace QuaraDor.Admin
{
    public partial class LinkVerifierReport : WebpageBase
    {


        #region Private Methods
        private void SetupPageControls()
        {
            //do any control styling
            CustomControlStyles.ChangeReportGridStyle(DetailsGrid, "LinkVerifierReport_Details");

            //turn off the default export buttons in the toolbar (since they are added in the custom toolbar below)
            DetailsGrid.MasterTableView.CommandItemSettings.ShowExportToPdfButton = false;

            //set the grid caption
            DetailsGrid.MasterTableView.Caption = @"<span style=""font-weight:bold;font-size:16px;color:Maroon;"">Link Verifier Report</span>";

            //set the default No Records text
            DetailsGrid.MasterTableView.NoMasterRecordsText = string.Empty;
           
            //restore the last state of the list if the user hit the Edit button and then came back
            CustomControlStyles.SetupGridViewState(DetailsGrid);
        }

        private void SetupGridColumns()
        {
            //remove all grid columns to start from a clean slate
            DetailsGrid.Columns.Clear();
            DetailsGrid.MasterTableView.Columns.Clear();

            //create the columns for the grid
            GridBoundColumn column;

            column = new GridBoundColumn();
            DetailsGrid.MasterTableView.Columns.Add(column);
            column.DataField = "CourseId";
            column.HeaderText = "Course ID";
            column.SortExpression = "CourseId";
            column.Resizable = false;
            column.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
            column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            column.HeaderStyle.Width = Unit.Percentage(10);
            column.ItemStyle.Width = Unit.Percentage(10);

            column = new GridBoundColumn();
            DetailsGrid.MasterTableView.Columns.Add(column);
            column.DataField = "CourseName";
            column.HeaderText = "Course";
            column.SortExpression = "CourseName";
            column.Resizable = true;
            column.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            column.HeaderStyle.Width = Unit.Percentage(30);
            column.ItemStyle.Width = Unit.Percentage(30);
            column.ItemStyle.HorizontalAlign = HorizontalAlign.Left;

            column = new GridBoundColumn();
            DetailsGrid.MasterTableView.Columns.Add(column);
            column.DataField = "CourseLink";
            column.HeaderText = "Course Website URL";
            column.Resizable = true;
            column.Visible = true;
            column.HeaderStyle.Width = Unit.Percentage(50);
            column.ItemStyle.Width = Unit.Percentage(50);
            column.HeaderStyle.HorizontalAlign = HorizontalAlign.Left;
            
            column = new GridBoundColumn();
            DetailsGrid.MasterTableView.Columns.Add(column);
            column.DataField = "WebpageData";
            column.HeaderText = "Webpage Data";
            column.Visible = false;

            column = new GridBoundColumn();
            DetailsGrid.MasterTableView.Columns.Add(column);
            column.DataField = "Status";
            column.HeaderText = "Status";
            column.Resizable = false;
            column.Visible = true;
            column.HeaderStyle.HorizontalAlign = HorizontalAlign.Center;
            column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            column.HeaderStyle.Width = Unit.Percentage(10);
            column.ItemStyle.Width = Unit.Percentage(10);
        }

        private void ShowReportTimeEstimate()
        {
            BusinessLayer oBusiness = new BusinessLayer();

            //get all links in all courses to show user how long the report will take
            List<CourseItem> oCourses = oBusiness.GetAllCourses()
                                                     .Where(x => x.Description.Contains("href"))
                                                     .Distinct()
                                                     .OrderBy(y => y.CourseId)
                                                     .ToList();
            
            ReportSelectionText.Text = string.Empty;

            //find approximately how long it will take to load
            //this is just telling user approximate time it will take, not exact
            if (oCourses.Count > 0)
            {
                // Allows about one second per course with a link: 150 courses gives 150 / 60 =
                // 2.5, shown with N0 as 2 or 3 minutes.
                ReportSelectionText.Text = "Based on websites located in all courses, the approximate time to run the report may be " + Convert.ToDecimal(oCourses.Count / 60d).ToString("N0") +" minutes.<br /><br />";
            }
        }

        private List<CourseLinkItem> GetFilteredCourseList()
        {
            BusinessLayer oBusiness = new BusinessLayer();
            List<CourseItem> oCourses = oBusiness.GetAllCourses()
                                                     .Where(x => x.Description.Contains("href"))
                                                     .Distinct()
                                                     .OrderBy(y => y.CourseId)
                                                     .ToList();

            //populate a new class with the link and the string locations
            List<CourseLinkItem> oFilteredCourses = new List<CourseLinkItem>();

            CheckBox oCheckExternal = (CheckBox)rpbFilter.Items[0].Items[0].FindControl("CheckExternal");
            CheckBox oCheckInternal = (CheckBox)rpbFilter.Items[0].Items[0].FindControl("CheckInternal");

            CourseLinkItem oLink;
            int startpoint;
            int endpoint;
            foreach (CourseItem oCourse in oCourses)
            {
                oLink = new CourseLinkItem();
                // Only the first href in each description is taken: the text between the next two
                // double quotes after it. If no pair of quotes follows, the link is left empty, and
                // the request for it fails as an invalid link.
                startpoint = oCourse.Description.IndexOf(@"href");
                startpoint = oCourse.Description.IndexOf(@"""", startpoint) + 1;
                endpoint = startpoint > 0 ? oCourse.Description.IndexOf(@"""", startpoint) : -1;

                oLink.CourseId = oCourse.CourseId;
                // CourseName takes the whole description, link markup included.
                oLink.CourseName = oCourse.Description;
                oLink.CourseLink = endpoint < 0 ? string.Empty : oCourse.Description.Substring(startpoint, endpoint - startpoint);
                
                //check for internal links
                if (oLink.CourseLink.Contains("extranet.renmevik.com") || oLink.CourseLink.Contains("performancemanager8.successfactors.com") || oLink.CourseLink.Contains("renmevik.plateau.com"))
                {
                    oLink.IsInternalLink = true;
                }
                
                //external and internal checkboxes can be selected individually or together
                //this section determines which courses will end up being in the filtered list
                if (!(oCheckExternal.Checked && !oCheckInternal.Checked && oLink.IsInternalLink) && !(!oCheckExternal.Checked && oCheckInternal.Checked && !oLink.IsInternalLink))
                {
                    oFilteredCourses.Add(oLink);
                }
            }

            return oFilteredCourses;
        }

        private void BuildDetailsGrid()
        {
            // Seeding an empty list means NeedDataSource finds GridData before the worker has
            // added any row.
            SaveCache("GridData", new List<CourseLinkItem>());

            DetailsGrid.Visible = true;
            DetailsGrid.Rebind();

        }
        
        private void LoadDetailsGrid()
        {
            CheckBox oCheckInternal = (CheckBox)rpbFilter.Items[0].Items[0].FindControl("CheckInternal");
            CheckBox oCheckInvalidOnly = (CheckBox)rpbFilter.Items[0].Items[0].FindControl("CheckInvalidOnly");
            CheckBox oCheckLimitResults = (CheckBox)rpbFilter.Items[0].Items[0].FindControl("CheckLimitResults");

            //populate the grid with existing courses and links
            List<CourseLinkItem> oFilteredCourses = GetFilteredCourseList();

            List<CourseLinkItem> lstResult = new List<CourseLinkItem>();

            //make sure there is something to display
            //show labels and grids depending on the data
            if (oFilteredCourses.Count > 0)
            {
                DetailsGrid.Visible = true;
                ValidationMessage.Visible = false;
            }
            else
            {
                DetailsGrid.Visible = false;
                ValidationMessage.Visible = true;
                ValidationText.Text = "No courses were found for the selected criteria.";
                // The controls above are not sent back from this thread; the next timer tick ends
                // the report through the cache.
                SaveCache("InvalidLinksFound", false);
                SaveCache("ReportComplete", true);
                return;
            }
            int iCount = 0;
            // Set before the first request so the first timer tick's rebind keeps Timer1 enabled.
            // GetCache returns null after the 30-minute expiry, which the rebind reads as not
            // loading and not complete.
            SaveCache("GridLoading", true);
            SaveCache("InvalidLinksFound", false);
            foreach (CourseLinkItem oLink in oFilteredCourses)
            {
                try
                {
                    iCount++;
                    if (oCheckLimitResults.Checked)
                    {
                        // The check runs before the request, so iCount reaches 21 on the 21st
                        // course and stops it: at most 20 links are requested, and lstResult can
                        // never pass 20.
                        if (iCount > 20 || lstResult.Count > 20)
                        {
                            break;
                        }
                    }

                    //user cancel load, exit the for loop
                    if (!((bool)GetCache("GridLoading")))
                    {
                        break;
                    }

                    HttpWebRequest oRequest = (HttpWebRequest)WebRequest.Create(oLink.CourseLink);
                    oRequest.AllowAutoRedirect = true;

                    // if internal link, get whole webpage to look for 'item is not in your learning plan' message
                    //this message denotes that the course is no longer reachable
                    HttpWebResponse oResponse = (HttpWebResponse)oRequest.GetResponse();
                    oLink.Status = oResponse.StatusCode.ToString();
                    // Only internal links are read in full; an OK response can still be a page
                    // saying the item is not in the learning plan, which marks the course
                    // inactive.
                    if (oResponse.StatusCode == HttpStatusCode.OK && oLink.IsInternalLink)
                    {
                        Stream receiveStream = oResponse.GetResponseStream();
                        using (receiveStream)
                        {
                            StreamReader readStream = new StreamReader(receiveStream);
                            string sWebpageData = readStream.ReadToEnd();
                            readStream.Close();
                            if (sWebpageData.ToLower().Contains("item is not in your learning plan"))
                            {
                                oLink.Status = "Course inactive or not in catalog";
                                SaveCache("InvalidLinksFound", true);
                            }
                        }
                    }
                    oResponse.Close();
                }
                catch (Exception err)
                {
                    // Non-success HTTP codes arrive here as WebException, so the exception message
                    // becomes the status and counts as invalid.
                    oLink.Status = err.Message;
                    SaveCache("InvalidLinksFound", true);
                }

                //if user selected to show Invalid links only, filter them out here
                if (!oCheckInvalidOnly.Checked || oLink.Status != "OK")
                {
                    lstResult.Add(oLink);
                    // A copy is stored after each add, so each rebind sees the rows found so far
                    // and never reads a list the worker is still adding to.
                    SaveCache("GridData", new List<CourseLinkItem>(lstResult));
                }
            }

            SaveCache("GridLoading", false);
            SaveCache("ReportComplete", true);
        }
        
        private void SaveCache(string key, object value)
        {
            //make key unique to the user's session and the variable name
            key = Session.SessionID + "[SessionKey]" + key;

            if (System.Web.HttpRuntime.Cache.Get(key) != null)
            {
                //Key exists so update data, keeping an expiry
                System.Web.HttpRuntime.Cache.Insert(key, value, null, System.DateTime.UtcNow.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            else
            {
                //Key doesn't exist so add key data
                System.Web.HttpRuntime.Cache.Insert(key, value, null, System.DateTime.UtcNow.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration);
            }
        }
        private object GetCache(string key)
        {
            //make key unique to the user's session and the variable name
            key = Session.SessionID + "[SessionKey]" + key;
            if (System.Web.HttpRuntime.Cache.Get(key) == null)
            {
                return null;
            }
            else
            {
                return System.Web.HttpRuntime.Cache[key];
            }
        }
        #endregion

        #region Page Events
        protected void Page_Init(object sender, EventArgs e)
        {
            // Columns are built in Page_Init on every request so they exist before ViewState and
            // grid events are handled.
            SetupGridColumns();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            //check for session time out
            if (CheckForSessionTimeout(true))
            {
                // Response.Redirect ends the response here, so the rest of the page does not run
                // after a timeout.
                Response.Redirect("Default.aspx?refAction=Timeout");
            }

            //setup the page the user sees immediately, should only execute on initial page load
            SetupPageControls();
            if (!Page.IsPostBack)
            {
                rpbFilter.Items[0].Expanded = true;
                DetailsGrid.Visible = false;
                ShowReportTimeEstimate();
            }
        }
        #endregion

        #region Admin Control Events
        protected void btnGenerate_Click(object sender, EventArgs e)
        {
            CheckBox oCheckExternal = (CheckBox)rpbFilter.Items[0].Items[0].FindControl("CheckExternal");
            CheckBox oCheckInternal = (CheckBox)rpbFilter.Items[0].Items[0].FindControl("CheckInternal");

            if (!oCheckExternal.Checked && !oCheckInternal.Checked)
            {
                ValidationMessage.Visible = true;
                ValidationText.Text = "Please select an option to verify external and/or internal websites.";
                return;
            }

            // Reset before the worker starts so a tick cannot read a finished or cancelled state
            // left from an earlier run.
            SaveCache("GridLoading", false);
            SaveCache("ReportComplete", false);

            ValidationMessage.Visible = false;
            BuildDetailsGrid();

            ReportSelectionText.Text = "Verifying Links...";
            LoadingDiv.Visible = true;
            CancelButton.Visible = true;
            rpbFilter.Items[0].Expanded = false;

            //build the details grid in a separate thread
            Timer1.Enabled = true;
            // This thread runs after the request that started it has ended, so it talks to later
            // requests only through the HttpRuntime cache keyed by session ID, never through
            // controls or ViewState.
            Thread loadGridThread = new Thread(LoadDetailsGrid);
            loadGridThread.Start();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            ReportSelectionText.Text = "Cancelling...";

            CancelButton.Visible = false;

            SaveCache("GridLoading", false);
            // Marks the report complete at once so the next rebind shows the partial rows as
            // final.
            SaveCache("ReportComplete", true);
        }

        public void Timer1_Tick(object sender, EventArgs e)
        {
            //force rebinding of the list so it shows work in progress
            try
            {
                DetailsGrid.Rebind();
            }
            catch (Exception err)
            {
                // A rebind that fails, e.g. once the cache entries have expired, stops the polling.
                Timer1.Enabled = false;
                ValidationMessage.Visible = true;
                ValidationText.Text = err.Message;
            }

        }

        #endregion

        #region DetailsGrid Events
        protected void DetailsGrid_PageSizeChanged(object sender, GridPageSizeChangedEventArgs e)
        {
            //reset to the first page
            DetailsGrid.CurrentPageIndex = 0;
        }

        protected void DetailsGrid_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            if (GetCache("GridData") != null)
            {
                //prevent buggy timing issues that cause rebind to call more than once per timer, this really helps display grid properly
                System.Threading.Thread.Sleep(1000);
                // Read after the wait, so rows the worker added while it lasted are shown with the
                // completion it may have reached meanwhile.
                DetailsGrid.DataSource = (List<CourseLinkItem>)GetCache("GridData");
            }
            // The timer keeps polling only while the worker reports loading; cancel or completion
            // stops it on the next rebind.
            Timer1.Enabled = (bool)(GetCache("GridLoading") ?? false);

            if ((bool)(GetCache("ReportComplete") ?? false) == true)
            {
                ReportSelectionText.Text = "Report Complete";
                LoadingDiv.Visible = false;
                if ((bool)(GetCache("InvalidLinksFound") ?? true) == false)
                {
                    ValidationMessage.Visible = true;
                    ValidationText.Text = "No invalid links were found for the selected criteria";
                }
            }
        
        }
        
        protected void DetailsGrid_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e == null) { return; }

            if (e.Item is GridDataItem)
            {
                GridDataItem item = (GridDataItem)e.Item;

                if (item["Status"].Text != "OK")
                {
                    item["Status"].ForeColor = System.Drawing.Color.DarkRed;
                }
            }

            if (e.Item is GridPagerItem)
            {
                RadComboBox comboBoxPageSize = (RadComboBox)e.Item.FindControl("PageSizeComboBox");
                CustomControlStyles.ChangeGridPagerSize(comboBoxPageSize, DetailsGrid.MasterTableView.ClientID, e.Item.OwnerTableView.PageSize.ToString());
            }

        }

        protected void DetailsGrid_ItemCommand(object source, GridCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case RadGrid.ExportToExcelCommandName:
                case RadGrid.ExportToWordCommandName:
                    break;
                case RadGrid.ExportToPdfCommandName:
                    DetailsGrid.ExportSettings.Pdf.PageTitle = "Link Verifier Report";
                    GridColumn column;
                    // Column lookup uses unique names; these widths apply only to the PDF export.
                    column = DetailsGrid.MasterTableView.GetColumn("CourseId");
                    column.HeaderStyle.Width = Unit.Pixel(80);
                    column = DetailsGrid.MasterTableView.GetColumn("CourseName");
                    column.HeaderStyle.Width = Unit.Pixel(150);
                    column = DetailsGrid.MasterTableView.GetColumn("CourseLink");
                    column.HeaderStyle.Width = Unit.Pixel(400);
                    column = DetailsGrid.MasterTableView.GetColumn("Status");
                    column.HeaderStyle.Width = Unit.Pixel(80);
                    break;
            }
        }
        protected void DetailsGrid_HTMLExporting(object sender, GridHTMLExportingEventArgs e)
        {
            if (Response.ContentType.Contains("excel"))
            {
                e.Styles.Append(@"<!--table @page { mso-page-orientation:landscape;} -->");
                e.XmlOptions = @"<xml><x:ExcelWorkbook><x:ExcelWorksheets><x:ExcelWorksheet><x:WorksheetOptions><x:Print><x:ValidPrinterInfo/></x:Print></x:WorksheetOptions></x:ExcelWorksheet></x:ExcelWorksheets></x:ExcelWorkbook></xml>";
            }
            else if (Response.ContentType.Contains("word"))
            {
                e.Styles.Append(@"<!-- @page WordSection1 { size: 297mm 210mm; }div.WordSection1 {page:WordSection1;} -->");
            }
        }

        protected void DetailsGrid_GridExporting(object sender, GridExportingArgs e)
        {
            if (e.ExportType == ExportType.Word)
            {
                // Wraps the body in the WordSection1 div so the landscape page size added in
                // DetailsGrid_HTMLExporting applies.
                e.ExportOutput = e.ExportOutput.Replace("<body>", "<body><div class=WordSection1>");
                e.ExportOutput = e.ExportOutput.Replace("</body>", "</div></body>");
            }
        }

        #endregion




    }
}
