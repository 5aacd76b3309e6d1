/*
 * Static helpers that apply fixed settings to Telerik controls the caller already owns: RadGrid
 * view state, two RadGrid layouts (add/edit and report), three RadEditor setups and a RadComboBox
 * of page sizes. Each method takes the control, returns at once if it is null, and otherwise
 * overwrites properties on it in place, returning nothing. No state is kept in the class or passed
 * between methods, so they can be called in any order and each call stands alone. Settings done
 * here can still be overridden by the caller afterwards, since later assignments simply win.
 */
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
        /// The private constructor together with the sealed modifier keeps the class from being
        /// instantiated or derived from; every member is static and is reached through the class
        /// name.
        /// </summary>
        private CustomControlStyles()
        {

        }
        #region " ******Miscellaneous Controls Section****** "

        # region " ******RadGrid Controls Section****** "

        /// <summary>
        /// Makes the grid and its MasterTableView keep their data in view state across postbacks,
        /// but not their column definitions. A caller using this must therefore add the grid's
        /// columns again on every request, because none come back from view state; a null grid is
        /// ignored without error.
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
        /// Sets up a grid for add/edit pages. Sorting and paging are on, grouping, row selection,
        /// hover styling and all automatic insert, update and delete are off, and a top command bar
        /// offers Excel, PDF and Word export only. It differs from ChangeReportGridStyle in three
        /// settings: the footer is hidden, the status bar is shown, and child tables load
        /// ServerOnDemand instead of ServerBind.
        /// </summary>
        public static void ChangeAddEditGridStyle(RadGrid gridInput, string fileName)
        {
            if (gridInput == null)
            {
                return;
            }
            // Columns are not generated from the data source, so the caller has to define every
            // column itself or the grid shows none.
            gridInput.AutoGenerateColumns = false;
            gridInput.AllowSorting = true;
            gridInput.GroupingEnabled = false;
            gridInput.AllowPaging = true;
            gridInput.ShowFooter = false;
            // The pager is shown even when all rows fit on one page, which keeps the page-size
            // selector in place for small result sets.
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
            gridInput.ShowStatusBar = true;
            // With automatic inserts, updates and deletes all off, the grid does not write edits
            // to its data source itself; any saving has to be done by the caller's own event
            // handling.
            gridInput.AllowAutomaticDeletes = false;
            gridInput.AllowAutomaticInserts = false;
            gridInput.AllowAutomaticUpdates = false;
            gridInput.AllowMultiRowEdit = false;
            gridInput.ClientSettings.Scrolling.UseStaticHeaders = true;
            // ServerOnDemand fetches a detail table from the server only when its parent row is
            // expanded, instead of binding all levels at once.
            gridInput.MasterTableView.HierarchyLoadMode = GridChildLoadMode.ServerOnDemand;
            gridInput.ClientSettings.EnableRowHoverStyle = false;
            // Command bar at the top with the CSV, refresh and add-new buttons hidden, so the
            // three export buttons are all it offers.
            gridInput.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.Top;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToCsvButton = false;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToExcelButton = true;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToPdfButton = true;
            gridInput.MasterTableView.CommandItemSettings.ShowExportToWordButton = true;
            gridInput.MasterTableView.CommandItemSettings.ShowRefreshButton = false;
            gridInput.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            // Export writes only the data: structure columns are left out, and with IgnorePaging
            // all rows go out, not just the current page.
            gridInput.ExportSettings.HideStructureColumns = true;
            gridInput.ExportSettings.ExportOnlyData = true;
            gridInput.ExportSettings.IgnorePaging = true;
            gridInput.ExportSettings.OpenInNewWindow = true;
            // The file name is passed through unchanged; a null or empty value is not checked
            // here.
            gridInput.ExportSettings.FileName = fileName;
            // 297mm by 210mm is A4 turned to landscape, width greater than height; Unit.Parse
            // reads the mm suffix into a millimetre unit.
            gridInput.ExportSettings.Pdf.PageWidth = Unit.Parse("297mm");
            gridInput.ExportSettings.Pdf.PageHeight = Unit.Parse("210mm");
        }

        /// <summary>
        /// Sets up a grid for report pages with the same options as ChangeAddEditGridStyle except
        /// three: the footer is shown (for example for totals), no status bar is set here, and
        /// child tables load with ServerBind. Changes meant for both grid types have to be made in
        /// both methods.
        /// </summary>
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
            // Footer enabled here only; the add/edit layout hides it.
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
            // ServerBind binds every hierarchy level on the server when the grid binds, rather
            // than one detail table at a time on expand.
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
        /// Gives an editor a Design-only, iframe-based setup with three toolbar groups (formatting,
        /// editing with AJAX spell check, insert/lists) and only the statistics module. Unlike the
        /// single-argument overload it sets the tooltip and content area mode, keeps users out of
        /// HTML and Preview modes, and adds spell check but no link tools.
        /// </summary>
        public static void ChangeEditorStyle(RadEditor editorInput, string editorToolTip)
        {
            if (editorInput == null)
            {
                return;
            }
            // The tooltip is copied as given; null or empty is not checked.
            editorInput.ToolTip = editorToolTip;
            editorInput.EnableResize = false;
            editorInput.NewLineMode = EditorNewLineModes.P;
            editorInput.AutoResizeHeight = false;
            // Iframe mode renders the content area inside its own frame, so page styles do not
            // apply inside it.
            editorInput.ContentAreaMode = EditorContentAreaMode.Iframe;
            editorInput.EditModes = EditModes.Design;
            editorInput.Languages.Add(new SpellCheckerLanguage("en-US", "English"));
            // The value is the name of a client-side function to run when the selection changes;
            // the hosting page must define a function with exactly this name.
            editorInput.OnClientSelectionChange = "EditorOnClientSelectionChange";
            // Clearing first drops the default toolbar, so only the groups added below appear and
            // a second call does not double them.
            editorInput.Tools.Clear();

            // Groups and tools show in the order they are added; each Name string picks a built-in
            // editor command and must keep its exact spelling, and ShortCut binds the key
            // combination to that tool.
            EditorToolGroup formattingGroup = new EditorToolGroup();
            editorInput.Tools.Add(formattingGroup);
            EditorTool boldTool = new EditorTool();
            boldTool.Name = "Bold";
            boldTool.ShortCut = "CTRL+B";
            formattingGroup.Tools.Add(boldTool);
            EditorTool italicTool = new EditorTool();
            italicTool.Name = "Italic";
            italicTool.ShortCut = "CTRL+I";
            formattingGroup.Tools.Add(italicTool);
            EditorTool underlineTool = new EditorTool();
            underlineTool.Name = "Underline";
            underlineTool.ShortCut = "CTRL+U";
            formattingGroup.Tools.Add(underlineTool);
            EditorTool strikeThroughTool = new EditorTool();
            strikeThroughTool.Name = "StrikeThrough";
            formattingGroup.Tools.Add(strikeThroughTool);
            EditorTool convertToUpperTool = new EditorTool();
            convertToUpperTool.Name = "ConvertToUpper";
            formattingGroup.Tools.Add(convertToUpperTool);
            EditorTool convertToLowerTool = new EditorTool();
            convertToLowerTool.Name = "ConvertToLower";
            formattingGroup.Tools.Add(convertToLowerTool);
            // Separators only split the group visually; moving one changes where the break
            // appears, not what the tools do.
            formattingGroup.Tools.Add(new EditorSeparator());
            EditorTool realFontSizeTool = new EditorTool();
            realFontSizeTool.Name = "RealFontSize";
            formattingGroup.Tools.Add(realFontSizeTool);
            EditorTool foreColorTool = new EditorTool();
            foreColorTool.Name = "ForeColor";
            formattingGroup.Tools.Add(foreColorTool);
            formattingGroup.Tools.Add(new EditorSeparator());
            EditorTool stripAllTool = new EditorTool();
            stripAllTool.Name = "StripAll";
            formattingGroup.Tools.Add(stripAllTool);

            EditorToolGroup editingGroup = new EditorToolGroup();
            editorInput.Tools.Add(editingGroup);
            // AJAX spell check is in this overload's editing group only; it uses the en-US
            // language registered above.
            EditorTool ajaxSpellCheckTool = new EditorTool();
            ajaxSpellCheckTool.Name = "AjaxSpellCheck";
            editingGroup.Tools.Add(ajaxSpellCheckTool);
            EditorTool findAndReplaceTool = new EditorTool();
            findAndReplaceTool.Name = "FindAndReplace";
            findAndReplaceTool.ShortCut = "CTRL+F";
            editingGroup.Tools.Add(findAndReplaceTool);
            editingGroup.Tools.Add(new EditorSeparator());
            EditorTool cutTool = new EditorTool();
            cutTool.Name = "Cut";
            cutTool.ShortCut = "CTRL+X";
            editingGroup.Tools.Add(cutTool);
            EditorTool copyTool = new EditorTool();
            copyTool.Name = "Copy";
            copyTool.ShortCut = "CTRL+C";
            editingGroup.Tools.Add(copyTool);
            EditorTool pasteTool = new EditorTool();
            pasteTool.Name = "Paste";
            pasteTool.ShortCut = "CTRL+V";
            editingGroup.Tools.Add(pasteTool);
            editingGroup.Tools.Add(new EditorSeparator());
            EditorTool undoTool = new EditorTool();
            undoTool.Name = "Undo";
            undoTool.ShortCut = "CTRL+Z";
            editingGroup.Tools.Add(undoTool);
            EditorTool redoTool = new EditorTool();
            redoTool.Name = "Redo";
            redoTool.ShortCut = "CTRL+Y";
            editingGroup.Tools.Add(redoTool);

            // The group for indenting, lists and inserting date, time and symbols; this overload
            // adds no link tools.
            EditorToolGroup insertGroup = new EditorToolGroup();
            editorInput.Tools.Add(insertGroup);
            EditorTool indentTool = new EditorTool();
            indentTool.Name = "Indent";
            insertGroup.Tools.Add(indentTool);
            EditorTool outdentTool = new EditorTool();
            outdentTool.Name = "Outdent";
            insertGroup.Tools.Add(outdentTool);
            insertGroup.Tools.Add(new EditorSeparator());
            EditorTool insertOrderedListTool = new EditorTool();
            insertOrderedListTool.Name = "InsertOrderedList";
            insertGroup.Tools.Add(insertOrderedListTool);
            EditorTool insertUnorderedListTool = new EditorTool();
            insertUnorderedListTool.Name = "InsertUnorderedList";
            insertGroup.Tools.Add(insertUnorderedListTool);
            EditorTool insertDateTool = new EditorTool();
            insertDateTool.Name = "InsertDate";
            insertGroup.Tools.Add(insertDateTool);
            EditorTool insertTimeTool = new EditorTool();
            insertTimeTool.Name = "InsertTime";
            insertGroup.Tools.Add(insertTimeTool);
            EditorTool insertSymbolTool = new EditorTool();
            insertSymbolTool.Name = "InsertSymbol";
            insertGroup.Tools.Add(insertSymbolTool);

            // Modules are cleared as well, so statistics is the only module shown below the
            // content area.
            editorInput.Modules.Clear();
            EditorModule statisticsModule = new EditorModule();
            statisticsModule.Name = "RadEditorStatistics";
            editorInput.Modules.Add(statisticsModule);
        }

        /// <summary>
        /// Sets up an editor for display only: same resize, new-line, iframe and Design-mode
        /// settings as the editor with a tooltip, but with no toolbar and the control disabled.
        /// Modules are not cleared here, so whatever modules the editor already has stay in place.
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
            // Emptying Tools leaves no toolbar, which matches the editor being disabled on the
            // next line.
            editorInput.Tools.Clear();
            editorInput.Enabled = false;
        }

        /// <summary>
        /// Fills a page-size combo box with six fixed sizes, 10, 20, 50, 100, 250 and 500, and
        /// selects the one matching currentPageSize. Each item carries an ownerTableViewId
        /// attribute with masterTableClientId, so all six items refer to the same table view.
        /// </summary>
        public static void ChangeGridPagerSize(RadComboBox pagerSize, string masterTableClientId,
            string currentPageSize)
        {
            if (pagerSize == null)
            {
                return;
            }
            // Clearing first means each text appears only once, so each FindItemByText below finds
            // the item that was just added.
            pagerSize.Items.Clear();
            pagerSize.Items.Add(new RadComboBoxItem("10"));
            // Every item gets the same attribute key and value; only the item text differs from
            // one pair of lines to the next.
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
            // currentPageSize has to match one of the six texts exactly as written, for example
            // "50"; a value such as "25" or "50 " matches none of them and no item is found to
            // select.
            pagerSize.FindItemByText(currentPageSize).Selected = true;
        }

        /// <summary>
        /// Gives an editor a fuller setup than the overload with a tooltip: users may switch
        /// between Design, Preview and HTML modes, and the insert group also has link tools. It
        /// leaves out AJAX spell check and sets neither a tooltip nor a content area mode, so those
        /// keep whatever value the editor already had.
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
            // The flags are combined with a bitwise OR, so all three modes are offered; removing
            // one removes its tab.
            editorInput.EditModes = EditModes.Design | EditModes.Preview | EditModes.Html;
            editorInput.Languages.Add(new SpellCheckerLanguage("en-US", "English"));
            editorInput.OnClientSelectionChange = "EditorOnClientSelectionChange";
            // Clearing first drops the default toolbar, so only the three groups below appear and
            // a second call does not double them.
            editorInput.Tools.Clear();
            
            EditorToolGroup formattingGroup = new EditorToolGroup();
            editorInput.Tools.Add(formattingGroup);
            EditorTool boldTool = new EditorTool();
            boldTool.Name = "Bold";
            boldTool.ShortCut = "CTRL+B";
            formattingGroup.Tools.Add(boldTool);
            EditorTool italicTool = new EditorTool();
            italicTool.Name = "Italic";
            italicTool.ShortCut = "CTRL+I";
            formattingGroup.Tools.Add(italicTool);
            EditorTool underlineTool = new EditorTool();
            underlineTool.Name = "Underline";
            underlineTool.ShortCut = "CTRL+U";
            formattingGroup.Tools.Add(underlineTool);
            EditorTool strikeThroughTool = new EditorTool();
            strikeThroughTool.Name = "StrikeThrough";
            formattingGroup.Tools.Add(strikeThroughTool);
            EditorTool convertToUpperTool = new EditorTool();
            convertToUpperTool.Name = "ConvertToUpper";
            formattingGroup.Tools.Add(convertToUpperTool);
            EditorTool convertToLowerTool = new EditorTool();
            convertToLowerTool.Name = "ConvertToLower";
            formattingGroup.Tools.Add(convertToLowerTool);
            formattingGroup.Tools.Add(new EditorSeparator());
            EditorTool realFontSizeTool = new EditorTool();
            realFontSizeTool.Name = "RealFontSize";
            formattingGroup.Tools.Add(realFontSizeTool);
            EditorTool foreColorTool = new EditorTool();
            foreColorTool.Name = "ForeColor";
            formattingGroup.Tools.Add(foreColorTool);
            formattingGroup.Tools.Add(new EditorSeparator());
            EditorTool stripAllTool = new EditorTool();
            stripAllTool.Name = "StripAll";
            formattingGroup.Tools.Add(stripAllTool);

            EditorToolGroup editingGroup = new EditorToolGroup();
            editorInput.Tools.Add(editingGroup);
            // This editing group starts with find and replace; there is no spell check tool in
            // this overload.
            EditorTool findAndReplaceTool = new EditorTool();
            findAndReplaceTool.Name = "FindAndReplace";
            findAndReplaceTool.ShortCut = "CTRL+F";
            editingGroup.Tools.Add(findAndReplaceTool);
            editingGroup.Tools.Add(new EditorSeparator());
            EditorTool cutTool = new EditorTool();
            cutTool.Name = "Cut";
            cutTool.ShortCut = "CTRL+X";
            editingGroup.Tools.Add(cutTool);
            EditorTool copyTool = new EditorTool();
            copyTool.Name = "Copy";
            copyTool.ShortCut = "CTRL+C";
            editingGroup.Tools.Add(copyTool);
            EditorTool pasteTool = new EditorTool();
            pasteTool.Name = "Paste";
            pasteTool.ShortCut = "CTRL+V";
            editingGroup.Tools.Add(pasteTool);
            editingGroup.Tools.Add(new EditorSeparator());
            EditorTool undoTool = new EditorTool();
            undoTool.Name = "Undo";
            undoTool.ShortCut = "CTRL+Z";
            editingGroup.Tools.Add(undoTool);
            EditorTool redoTool = new EditorTool();
            redoTool.Name = "Redo";
            redoTool.ShortCut = "CTRL+Y";
            editingGroup.Tools.Add(redoTool);

            EditorToolGroup insertGroup = new EditorToolGroup();
            editorInput.Tools.Add(insertGroup);
            EditorTool indentTool = new EditorTool();
            indentTool.Name = "Indent";
            insertGroup.Tools.Add(indentTool);
            EditorTool outdentTool = new EditorTool();
            outdentTool.Name = "Outdent";
            insertGroup.Tools.Add(outdentTool);
            insertGroup.Tools.Add(new EditorSeparator());
            EditorTool insertOrderedListTool = new EditorTool();
            insertOrderedListTool.Name = "InsertOrderedList";
            insertGroup.Tools.Add(insertOrderedListTool);
            EditorTool insertUnorderedListTool = new EditorTool();
            insertUnorderedListTool.Name = "InsertUnorderedList";
            insertGroup.Tools.Add(insertUnorderedListTool);
            EditorTool insertDateTool = new EditorTool();
            insertDateTool.Name = "InsertDate";
            insertGroup.Tools.Add(insertDateTool);
            EditorTool insertTimeTool = new EditorTool();
            insertTimeTool.Name = "InsertTime";
            insertGroup.Tools.Add(insertTimeTool);
            EditorTool insertSymbolTool = new EditorTool();
            insertSymbolTool.Name = "InsertSymbol";
            insertGroup.Tools.Add(insertSymbolTool);
            // The three link tools, LinkManager, InsertLink and Unlink, exist only in this
            // overload and close the insert group.
            EditorTool linkManagerTool = new EditorTool();
            linkManagerTool.Name = "LinkManager";
            insertGroup.Tools.Add(linkManagerTool);
            EditorTool insertLinkTool = new EditorTool();
            insertLinkTool.Name = "InsertLink";
            insertGroup.Tools.Add(insertLinkTool);
            EditorTool unlinkTool = new EditorTool();
            unlinkTool.Name = "Unlink";
            insertGroup.Tools.Add(unlinkTool);

            // Modules are reset as in the other full setup, leaving only the statistics module.
            editorInput.Modules.Clear();
            EditorModule statisticsModule = new EditorModule();
            statisticsModule.Name = "RadEditorStatistics";
            editorInput.Modules.Add(statisticsModule);
        }

        # endregion " ******RadEditor Controls Section****** "

        # endregion " ******Miscellaneous Controls Section****** "
    }
}
