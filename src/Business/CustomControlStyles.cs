using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace QuaraDor.Business
{
    /// <summary>
    /// Summary description for CustomControlStyles
    /// </summary>
    public sealed class CustomControlStyles
    {
        /// <summary>
        /// The private constructor prevents instances, since every member is static.
        /// </summary>
        private CustomControlStyles()
        {

        }
        #region " ******Miscellaneous Controls Section****** "

        # region " ******RadGrid Controls Section****** "

        /// <summary>
        /// Turns view state on for the grid and its master table, so bound data survives postbacks.
        /// A null grid is ignored.
        /// </summary>
        public static void SetupGridViewState(RadGrid gridInput)
        {
            if (gridInput == null)
            {
                return;
            }
            // Make sure View State is enabled
            gridInput.EnableViewState = true;
            // Make sure View State is enabled for the Master Table - where all of
            // the visible data is stored.
            gridInput.MasterTableView.EnableViewState = true;
            // Ensure View State Mode is set to Enabled otherwise the data will be
            // lost after a postback.
            gridInput.MasterTableView.ViewStateMode = ViewStateMode.Enabled;
            gridInput.ViewStateMode = ViewStateMode.Enabled;
            // Make sure column state and order is not maintained because we
            // want the grid to always show the columns as we programmatically
            // add them.
            gridInput.MasterTableView.EnableColumnsViewState = false;
        }

        /// <summary>
        /// Styles a grid for adding and editing with fixed columns, sorting, an always-visible
        /// pager and Excel, PDF and Word export. fileName becomes the export file name. A null grid
        /// is ignored.
        /// </summary>
        public static void ChangeAddEditGridStyle(RadGrid gridInput, string fileName)
        {
            if (gridInput == null)
            {
                return;
            }
            gridInput.AutoGenerateColumns = false;
            gridInput.AllowSorting = true;
            gridInput.GroupingEnabled = false;
            gridInput.AllowPaging = true;
            gridInput.ShowFooter = false;
            gridInput.PagerStyle.AlwaysVisible = true;
            gridInput.ClientSettings.AllowColumnsReorder = false;
            gridInput.ClientSettings.Resizing.ClipCellContentOnResize = true;
            gridInput.ClientSettings.Resizing.AllowColumnResize = true;
            gridInput.ClientSettings.Resizing.AllowRowResize = false;
            gridInput.ClientSettings.Resizing.EnableRealTimeResize = false;
            gridInput.ClientSettings.Selecting.CellSelectionMode = GridCellSelectionMode.None;
            // With row selection off, selection can only come from a client select column if one
            // is added.
            gridInput.ClientSettings.Selecting.UseClientSelectColumnOnly = true;
            gridInput.ClientSettings.Selecting.AllowRowSelect = false;
            gridInput.ClientSettings.Scrolling.AllowScroll = false;
            gridInput.ShowStatusBar = true;
            gridInput.AllowAutomaticDeletes = false;
            gridInput.AllowAutomaticInserts = false;
            gridInput.AllowAutomaticUpdates = false;
            gridInput.AllowMultiRowEdit = false;
            gridInput.ClientSettings.Scrolling.UseStaticHeaders = true;
            // ServerOnDemand loads child tables only when expanded. The report variant uses
            // ServerBind instead, so the two methods differ here as well as in the footer.
            gridInput.MasterTableView.HierarchyLoadMode = GridChildLoadMode.ServerOnDemand;
            gridInput.ClientSettings.EnableRowHoverStyle = false;
            gridInput.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.Top;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToCsvButton = false;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToExcelButton = true;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToPdfButton = true;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToWordButton = true;
            gridInput.MasterTableView.CommandItemSettings.ShowRefreshButton = false;
            gridInput.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            gridInput.ExportSettings.HideStructureColumns = true;
            // Only the data goes out, without the grid's buttons, pager or other chrome, and
            // structure columns are dropped by the line above.
            gridInput.ExportSettings.ExportOnlyData = true;
            // Exports include every row, not just the page on screen, so large result sets produce
            // large files.
            gridInput.ExportSettings.IgnorePaging = true;
            gridInput.ExportSettings.OpenInNewWindow = true;
            gridInput.ExportSettings.FileName = fileName;
            // 297mm by 210mm is A4 in landscape, giving wide grids more room across the page. Both
            // values must stay in a form Unit.Parse accepts.
            gridInput.ExportSettings.Pdf.PageWidth = Unit.Parse("297mm");
            gridInput.ExportSettings.Pdf.PageHeight = Unit.Parse("210mm");
        }

        public static void ChangeReportGridStyle(RadGrid gridInput, string fileName)
        {
            if (gridInput == null)
            {
                return;
            }
            gridInput.AutoGenerateColumns = false;
            gridInput.AllowSorting = true;
            gridInput.GroupingEnabled = false;
            gridInput.AllowPaging = true;
            // The report grid shows a footer, for example for totals, while the add/edit grid
            // hides it. Otherwise the settings match ChangeAddEditGridStyle line for line, so
            // change both together.
            gridInput.ShowFooter = true;
            gridInput.PagerStyle.AlwaysVisible = true;
            gridInput.ClientSettings.AllowColumnsReorder = false;
            gridInput.ClientSettings.Resizing.ClipCellContentOnResize = true;
            gridInput.ClientSettings.Resizing.AllowColumnResize = true;
            gridInput.ClientSettings.Resizing.AllowRowResize = false;
            gridInput.ClientSettings.Resizing.EnableRealTimeResize = false;
            gridInput.ClientSettings.Selecting.CellSelectionMode = GridCellSelectionMode.None;
            gridInput.ClientSettings.Selecting.UseClientSelectColumnOnly = true;
            gridInput.ClientSettings.Selecting.AllowRowSelect = false;
            gridInput.ClientSettings.Scrolling.AllowScroll = false;
            gridInput.ClientSettings.Scrolling.UseStaticHeaders = true;
            // ServerBind binds child tables on the server with the parent, unlike the on-demand
            // mode used for the add/edit grid.
            gridInput.MasterTableView.HierarchyLoadMode = GridChildLoadMode.ServerBind;
            gridInput.ClientSettings.EnableRowHoverStyle = false;
            gridInput.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.Top;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToCsvButton = false;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToExcelButton = true;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToPdfButton = true;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToWordButton = true;
            gridInput.MasterTableView.CommandItemSettings.ShowRefreshButton = false;
            gridInput.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            gridInput.ExportSettings.HideStructureColumns = true;
            gridInput.ExportSettings.ExportOnlyData = true;
            gridInput.ExportSettings.IgnorePaging = true;
            gridInput.ExportSettings.OpenInNewWindow = true;
            gridInput.ExportSettings.FileName = fileName;
            gridInput.ExportSettings.Pdf.PageWidth = Unit.Parse("297mm");
            gridInput.ExportSettings.Pdf.PageHeight = Unit.Parse("210mm");
        }

        # endregion " ******RadGrid Controls Section****** "

        # region " ******RadEditor Controls Section****** "

        /// <summary>
        /// Sets up a design-only editor in an iframe with three toolbar groups: formatting, spell
        /// check and clipboard, then lists and inserts. Links are not offered. A null editor is
        /// ignored.
        /// </summary>
        public static void ChangeEditorStyle(RadEditor editorInput, string editorToolTip)
        {
            if (editorInput == null)
            {
                return;
            }
            editorInput.ToolTip = editorToolTip;
            editorInput.EnableResize = false;
            editorInput.NewLineMode = EditorNewLineModes.P;
            editorInput.AutoResizeHeight = false;
            editorInput.ContentAreaMode = EditorContentAreaMode.Iframe;
            editorInput.EditModes = EditModes.Design;
            // This adds to the language list and does not replace it. Calling the method twice on
            // one editor adds the English entry twice.
            editorInput.Languages.Add(new SpellCheckerLanguage("en-US", "English"));
            // The page must define a client function with exactly this name, or selection changes
            // will raise a script error.
            editorInput.OnClientSelectionChange = "EditorOnClientSelectionChange";
            // Clearing removes the editor's default toolbar, so only the groups built below
            // appear, in the order they are added.
            editorInput.Tools.Clear();

            EditorToolGroup toolGroupEditor1 = new EditorToolGroup();
            editorInput.Tools.Add(toolGroupEditor1);
            EditorTool newTool2 = new EditorTool();
            newTool2.Name = "Bold";
            newTool2.ShortCut = "CTRL+B";
            toolGroupEditor1.Tools.Add(newTool2);
            EditorTool newTool4 = new EditorTool();
            newTool4.Name = "Italic";
            newTool4.ShortCut = "CTRL+I";
            toolGroupEditor1.Tools.Add(newTool4);
            EditorTool newTool6 = new EditorTool();
            newTool6.Name = "Underline";
            newTool6.ShortCut = "CTRL+U";
            toolGroupEditor1.Tools.Add(newTool6);
            EditorTool newTool8 = new EditorTool();
            newTool8.Name = "StrikeThrough";
            toolGroupEditor1.Tools.Add(newTool8);
            EditorTool newTool10 = new EditorTool();
            newTool10.Name = "ConvertToUpper";
            toolGroupEditor1.Tools.Add(newTool10);
            EditorTool newTool12 = new EditorTool();
            newTool12.Name = "ConvertToLower";
            toolGroupEditor1.Tools.Add(newTool12);
            toolGroupEditor1.Tools.Add(new EditorSeparator());
            EditorTool newTool13 = new EditorTool();
            newTool13.Name = "RealFontSize";
            toolGroupEditor1.Tools.Add(newTool13);
            EditorTool newTool14 = new EditorTool();
            newTool14.Name = "ForeColor";
            toolGroupEditor1.Tools.Add(newTool14);
            toolGroupEditor1.Tools.Add(new EditorSeparator());
            EditorTool newTool16 = new EditorTool();
            newTool16.Name = "StripAll";
            toolGroupEditor1.Tools.Add(newTool16);

            EditorToolGroup toolGroupEditor2 = new EditorToolGroup();
            editorInput.Tools.Add(toolGroupEditor2);
            EditorTool newTool19 = new EditorTool();
            // The spell-check tool relies on the en-US language added above.
            newTool19.Name = "AjaxSpellCheck";
            toolGroupEditor2.Tools.Add(newTool19);
            EditorTool newTool21 = new EditorTool();
            newTool21.Name = "FindAndReplace";
            newTool21.ShortCut = "CTRL+F";
            toolGroupEditor2.Tools.Add(newTool21);
            toolGroupEditor2.Tools.Add(new EditorSeparator());
            EditorTool newTool23 = new EditorTool();
            newTool23.Name = "Cut";
            newTool23.ShortCut = "CTRL+X";
            toolGroupEditor2.Tools.Add(newTool23);
            EditorTool newTool25 = new EditorTool();
            newTool25.Name = "Copy";
            newTool25.ShortCut = "CTRL+C";
            toolGroupEditor2.Tools.Add(newTool25);
            EditorTool newTool27 = new EditorTool();
            newTool27.Name = "Paste";
            newTool27.ShortCut = "CTRL+V";
            toolGroupEditor2.Tools.Add(newTool27);
            toolGroupEditor2.Tools.Add(new EditorSeparator());
            EditorTool newTool29 = new EditorTool();
            newTool29.Name = "Undo";
            newTool29.ShortCut = "CTRL+Z";
            toolGroupEditor2.Tools.Add(newTool29);
            EditorTool newTool31 = new EditorTool();
            newTool31.Name = "Redo";
            newTool31.ShortCut = "CTRL+Y";
            toolGroupEditor2.Tools.Add(newTool31);

            EditorToolGroup toolGroupEditor3 = new EditorToolGroup();
            editorInput.Tools.Add(toolGroupEditor3);
            EditorTool newTool35 = new EditorTool();
            newTool35.Name = "Indent";
            toolGroupEditor3.Tools.Add(newTool35);
            EditorTool newTool37 = new EditorTool();
            newTool37.Name = "Outdent";
            toolGroupEditor3.Tools.Add(newTool37);
            toolGroupEditor3.Tools.Add(new EditorSeparator());
            EditorTool newTool38 = new EditorTool();
            newTool38.Name = "InsertOrderedList";
            toolGroupEditor3.Tools.Add(newTool38);
            EditorTool newTool40 = new EditorTool();
            newTool40.Name = "InsertUnorderedList";
            toolGroupEditor3.Tools.Add(newTool40);
            EditorTool newTool42 = new EditorTool();
            newTool42.Name = "InsertDate";
            toolGroupEditor3.Tools.Add(newTool42);
            EditorTool newTool44 = new EditorTool();
            newTool44.Name = "InsertTime";
            toolGroupEditor3.Tools.Add(newTool44);
            EditorTool newTool46 = new EditorTool();
            newTool46.Name = "InsertSymbol";
            toolGroupEditor3.Tools.Add(newTool46);

            // Modules are cleared too, so the statistics module is the only one shown.
            editorInput.Modules.Clear();
            EditorModule newModule1 = new EditorModule();
            newModule1.Name = "RadEditorStatistics";
            editorInput.Modules.Add(newModule1);
        }

        /// <summary>
        /// Sets up an editor that shows content without letting it be edited. A null editor is
        /// ignored.
        /// </summary>
        public static void ChangeReadOnlyEditorStyle(RadEditor editorInput)
        {
            if (editorInput == null)
            {
                return;
            }
            editorInput.EnableResize = false;
            editorInput.NewLineMode = EditorNewLineModes.P;
            editorInput.AutoResizeHeight = false;
            editorInput.ContentAreaMode = EditorContentAreaMode.Iframe;
            editorInput.EditModes = EditModes.Design;
            editorInput.Languages.Add(new SpellCheckerLanguage("en-US", "English"));
            editorInput.OnClientSelectionChange = "EditorOnClientSelectionChange";
            editorInput.Tools.Clear();
            // Disabling the editor is what makes it read-only. The settings above keep its look
            // consistent with the editable form, and with the tools cleared no toolbar is shown.
            editorInput.Enabled = false;
        }

        /// <summary>
        /// Fills a pager combo with fixed sizes 10, 20, 50, 100, 250 and 500 and selects the grid's
        /// current size. A null combo is ignored.
        /// </summary>
        public static void ChangeGridPagerSize(RadComboBox pagerSize, string masterTableClientId,
            string currentPageSize)
        {
            if (pagerSize == null)
            {
                return;
            }
            // Clearing first keeps repeated calls, such as one per pager bind, from stacking
            // duplicate items. It also means each FindItemByText below hits the item just added.
            pagerSize.Items.Clear();
            pagerSize.Items.Add(new RadComboBoxItem("10"));
            // Every item gets the same ownerTableViewId attribute holding the master table's
            // client id, so the choice can be traced back to the grid it pages.
            pagerSize.FindItemByText("10").Attributes.Add("ownerTableViewId",
                                                              masterTableClientId);
            pagerSize.Items.Add(new RadComboBoxItem("20"));
            pagerSize.FindItemByText("20").Attributes.Add("ownerTableViewId",
                                                              masterTableClientId);
            pagerSize.Items.Add(new RadComboBoxItem("50"));
            pagerSize.FindItemByText("50").Attributes.Add("ownerTableViewId",
                                                              masterTableClientId);
            pagerSize.Items.Add(new RadComboBoxItem("100"));
            pagerSize.FindItemByText("100").Attributes.Add("ownerTableViewId",
                                                              masterTableClientId);
            pagerSize.Items.Add(new RadComboBoxItem("250"));
            pagerSize.FindItemByText("250").Attributes.Add("ownerTableViewId",
                                                              masterTableClientId);
            pagerSize.Items.Add(new RadComboBoxItem("500"));
            pagerSize.FindItemByText("500").Attributes.Add("ownerTableViewId",
                                                              masterTableClientId);
            // currentPageSize must match one of the six texts above exactly, such as "20" and not
            // "20 " or "25". Otherwise FindItemByText finds nothing and setting Selected fails.
            pagerSize.FindItemByText(currentPageSize).Selected = true;
        }

        /// <summary>
        /// Unlike the overload with a tooltip, this one allows Design, Preview and Html modes and
        /// adds link tools. It has no spell-check tool and leaves the content area mode unchanged.
        /// </summary>
        public static void ChangeEditorStyle(RadEditor editorInput)
        {
            if (editorInput == null)
            {
                return;
            }
            editorInput.EnableResize = false;
            editorInput.NewLineMode = EditorNewLineModes.P;
            editorInput.AutoResizeHeight = false;
            // The flags combine, so users can switch to raw HTML and edit markup directly.
            editorInput.EditModes = EditModes.Design | EditModes.Preview | EditModes.Html;
            editorInput.Languages.Add(new SpellCheckerLanguage("en-US", "English"));
            editorInput.OnClientSelectionChange = "EditorOnClientSelectionChange";
            editorInput.Tools.Clear();
            
            EditorToolGroup toolGroup1 = new EditorToolGroup();
            editorInput.Tools.Add(toolGroup1);
            EditorTool newTool2 = new EditorTool();
            newTool2.Name = "Bold";
            newTool2.ShortCut = "CTRL+B";
            toolGroup1.Tools.Add(newTool2);
            EditorTool newTool4 = new EditorTool();
            newTool4.Name = "Italic";
            newTool4.ShortCut = "CTRL+I";
            toolGroup1.Tools.Add(newTool4);
            EditorTool newTool6 = new EditorTool();
            newTool6.Name = "Underline";
            newTool6.ShortCut = "CTRL+U";
            toolGroup1.Tools.Add(newTool6);
            EditorTool newTool8 = new EditorTool();
            newTool8.Name = "StrikeThrough";
            toolGroup1.Tools.Add(newTool8);
            EditorTool newTool10 = new EditorTool();
            newTool10.Name = "ConvertToUpper";
            toolGroup1.Tools.Add(newTool10);
            EditorTool newTool12 = new EditorTool();
            newTool12.Name = "ConvertToLower";
            toolGroup1.Tools.Add(newTool12);
            toolGroup1.Tools.Add(new EditorSeparator());
            EditorTool newTool13 = new EditorTool();
            newTool13.Name = "RealFontSize";
            toolGroup1.Tools.Add(newTool13);
            EditorTool newTool14 = new EditorTool();
            newTool14.Name = "ForeColor";
            toolGroup1.Tools.Add(newTool14);
            toolGroup1.Tools.Add(new EditorSeparator());
            EditorTool newTool16 = new EditorTool();
            newTool16.Name = "StripAll";
            toolGroup1.Tools.Add(newTool16);

            EditorToolGroup toolGroup3 = new EditorToolGroup();
            editorInput.Tools.Add(toolGroup3);
            EditorTool newTool21 = new EditorTool();
            newTool21.Name = "FindAndReplace";
            newTool21.ShortCut = "CTRL+F";
            toolGroup3.Tools.Add(newTool21);
            toolGroup3.Tools.Add(new EditorSeparator());
            EditorTool newTool23 = new EditorTool();
            newTool23.Name = "Cut";
            newTool23.ShortCut = "CTRL+X";
            toolGroup3.Tools.Add(newTool23);
            EditorTool newTool25 = new EditorTool();
            newTool25.Name = "Copy";
            newTool25.ShortCut = "CTRL+C";
            toolGroup3.Tools.Add(newTool25);
            EditorTool newTool27 = new EditorTool();
            newTool27.Name = "Paste";
            newTool27.ShortCut = "CTRL+V";
            toolGroup3.Tools.Add(newTool27);
            toolGroup3.Tools.Add(new EditorSeparator());
            EditorTool newTool29 = new EditorTool();
            newTool29.Name = "Undo";
            newTool29.ShortCut = "CTRL+Z";
            toolGroup3.Tools.Add(newTool29);
            EditorTool newTool31 = new EditorTool();
            newTool31.Name = "Redo";
            newTool31.ShortCut = "CTRL+Y";
            toolGroup3.Tools.Add(newTool31);

            EditorToolGroup toolGroup5 = new EditorToolGroup();
            editorInput.Tools.Add(toolGroup5);
            EditorTool newTool35 = new EditorTool();
            newTool35.Name = "Indent";
            toolGroup5.Tools.Add(newTool35);
            EditorTool newTool37 = new EditorTool();
            newTool37.Name = "Outdent";
            toolGroup5.Tools.Add(newTool37);
            toolGroup5.Tools.Add(new EditorSeparator());
            EditorTool newTool38 = new EditorTool();
            newTool38.Name = "InsertOrderedList";
            toolGroup5.Tools.Add(newTool38);
            EditorTool newTool40 = new EditorTool();
            newTool40.Name = "InsertUnorderedList";
            toolGroup5.Tools.Add(newTool40);
            EditorTool newTool42 = new EditorTool();
            newTool42.Name = "InsertDate";
            toolGroup5.Tools.Add(newTool42);
            EditorTool newTool44 = new EditorTool();
            newTool44.Name = "InsertTime";
            toolGroup5.Tools.Add(newTool44);
            EditorTool newTool46 = new EditorTool();
            newTool46.Name = "InsertSymbol";
            toolGroup5.Tools.Add(newTool46);
            // LinkManager, InsertLink and Unlink appear only in this overload.
            EditorTool newTool49 = new EditorTool();
            newTool49.Name = "LinkManager";
            toolGroup5.Tools.Add(newTool49);
            EditorTool newTool51 = new EditorTool();
            newTool51.Name = "InsertLink";
            toolGroup5.Tools.Add(newTool51);
            EditorTool newTool53 = new EditorTool();
            newTool53.Name = "Unlink";
            toolGroup5.Tools.Add(newTool53);

            editorInput.Modules.Clear();
            EditorModule newModule1 = new EditorModule();
            newModule1.Name = "RadEditorStatistics";
            editorInput.Modules.Add(newModule1);
        }

        # endregion " ******RadEditor Controls Section****** "

        # endregion " ******Miscellaneous Controls Section****** "
    }
}
