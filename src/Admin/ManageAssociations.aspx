<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="ManageAssociations.aspx.cs" Inherits="QuaraDor.Admin.ManageAssociations" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Manage Associations" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <asp:Literal ID="CourseTitle" runat="server" />
    <asp:Literal ID="ValidationMessage" runat="server" />
    <asp:HiddenField ID="hdnAddOrEdit" runat="server" />
    <asp:HiddenField ID="hdnFormalOrInformalCourseId" runat="server" />
    <asp:HiddenField ID="hdnFormalOrInformal" runat="server" />
    <asp:HiddenField ID="hdnPositionTypes" runat="server" />
    <asp:HiddenField ID="hdnLeadershipLevels" runat="server" />
    <asp:HiddenField ID="hdnBrandCategories" runat="server" />
    <asp:HiddenField ID="hdnContinents" runat="server" />
    <asp:HiddenField ID="hdnPerformanceContributions" runat="server" />
    <asp:HiddenField ID="hdnCompetencies" runat="server" />
    <asp:HiddenField ID="hdnCategories" runat="server" />
    <asp:HiddenField ID="hdnFormAction" runat="server" />
    <telerik:RadAjaxManagerProxy ID="AjaxManagerProxy1" runat="server" />
    <asp:Button ID="btnReturn" runat="server" Text="Return to Courses" OnClick="btnReturn_Click" />
    <asp:Button ID="btnAddNew" runat="server" Text="Add New Association" CommandName="SetupAddItem" OnCommand="SetupAddEdit_Command" />
    <telerik:RadGrid ID="rgMain" runat="server" AllowPaging="true" PageSize="10" AutoGenerateColumns="false" OnNeedDataSource="rgMain_NeedDataSource"
        OnPageSizeChanged="rgMain_PageSizeChanged" OnItemCommand="rgMain_ItemCommand" OnItemCreated="rgMain_ItemCreated" OnHTMLExporting="rgMain_HTMLExporting" OnGridExporting="rgMain_GridExporting">
        <MasterTableView DataKeyNames="CourseId,CourseType" NoMasterRecordsText="No associations">
            <Columns>
                <telerik:GridBoundColumn DataField="Type" HeaderText="Type" UniqueName="Type" />
                <telerik:GridBoundColumn DataField="PositionType" HeaderText="Position Type" UniqueName="PositionType" />
                <telerik:GridBoundColumn DataField="LeadershipLevel" HeaderText="Leadership Level" UniqueName="LeadershipLevel" />
                <telerik:GridBoundColumn DataField="BrandCategory" HeaderText="Brand Category" UniqueName="BrandCategory" />
                <telerik:GridBoundColumn DataField="Continent" HeaderText="Continent" UniqueName="Continent" />
                <telerik:GridBoundColumn DataField="PerformanceContribution" HeaderText="Performance Contribution" UniqueName="PerformanceContribution" />
                <telerik:GridBoundColumn DataField="Competency" HeaderText="Competency" UniqueName="Competency" />
                <telerik:GridBoundColumn DataField="CourseHeader" HeaderText="Category" UniqueName="CourseHeader" />
                <telerik:GridBoundColumn DataField="SortOrder" HeaderText="Sort Order" UniqueName="SortOrder" />
                <telerik:GridTemplateColumn UniqueName="Edit" HeaderText="Edit">
                    <ItemTemplate>
                        <asp:LinkButton ID="lbEdit" runat="server" Text="Edit" CommandName="SetupEditItem" CommandArgument='<%# Eval("CourseId") %>' OnCommand="SetupAddEdit_Command" />
                        <asp:LinkButton ID="lblBullets" runat="server" Text="Bullets" CommandName="SetupBulletItem" CommandArgument='<%# Eval("CourseId") %>' OnCommand="SetupAddEdit_Command" />
                    </ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridButtonColumn CommandName="Delete" Text="Delete" UniqueName="Delete" ConfirmText="Delete this association?" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadWindow ID="rwAddEdit" runat="server" Title="Association" Width="600px" Height="450px" Modal="true" VisibleOnPageLoad="false">
        <ContentTemplate>
            <asp:Literal ID="ValidationMessageWindow" runat="server" />
            <table>
                <tr><td>Course Type:</td><td><asp:DropDownList ID="ddlCourseTypes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCourseTypes_SelectedIndexChanged">
                    <asp:ListItem Value="1" Text="Formal" />
                    <asp:ListItem Value="2" Text="Informal" />
                </asp:DropDownList></td></tr>
                <tr><td>Association Type:</td><td><asp:DropDownList ID="ddlAssociationTypes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAssociationTypes_SelectedIndexChanged">
                    <asp:ListItem Value="1" Text="Core" />
                    <asp:ListItem Value="2" Text="Extra" />
                </asp:DropDownList></td></tr>
                <tr><td>Position Types:</td><td><telerik:RadComboBox ID="rcbPositionTypes" runat="server" CheckBoxes="true" EnableLoadOnDemand="true" OnItemsRequested="rcbPositionTypes_ItemsRequested" Width="300px" /></td></tr>
                <tr><td>Leadership Levels:</td><td><telerik:RadComboBox ID="rcbLeadershipLevels" runat="server" CheckBoxes="true" EnableLoadOnDemand="true" OnItemsRequested="rcbLeadershipLevels_ItemsRequested" Width="300px" /></td></tr>
                <tr id="trBrandCategory" runat="server"><td>Brand Categories:</td><td><telerik:RadComboBox ID="rcbBrandCategories" runat="server" CheckBoxes="true" EnableLoadOnDemand="true" OnItemsRequested="rcbBrandCategories_ItemsRequested" Width="300px" /></td></tr>
                <tr id="trContinent" runat="server"><td>Continents:</td><td><telerik:RadComboBox ID="rcbContinents" runat="server" CheckBoxes="true" EnableLoadOnDemand="true" OnItemsRequested="rcbContinents_ItemsRequested" Width="300px" /></td></tr>
                <tr><td>Performance Contributions:</td><td><telerik:RadComboBox ID="rcbPerformanceContributions" runat="server" CheckBoxes="true" EnableLoadOnDemand="true" OnItemsRequested="rcbPerformanceContributions_ItemsRequested" Width="300px" /></td></tr>
                <tr><td>Competencies:</td><td><telerik:RadComboBox ID="rcbCompetencies" runat="server" CheckBoxes="true" EnableLoadOnDemand="true" OnItemsRequested="rcbCompetencies_ItemsRequested" Width="300px" /></td></tr>
                <tr><td>Category:</td><td><telerik:RadComboBox ID="rcbCategories" runat="server" CheckBoxes="true" EnableLoadOnDemand="true" OnItemsRequested="rcbCategories_ItemsRequested" Width="300px" /></td></tr>
            </table>
            <asp:Button ID="btnInsert" runat="server" Text="Insert" CommandName="PerformInsert" OnCommand="AddEdit_Command" OnClientClick="return save();" />
            <asp:Button ID="btnUpdate" runat="server" Text="Update" CommandName="PerformUpdate" OnCommand="AddEdit_Command" OnClientClick="return save();" Visible="false" />
        </ContentTemplate>
    </telerik:RadWindow>
    <telerik:RadCodeBlock ID="RadCodeBlock1" runat="server">
        <script type="text/javascript">
            // The combos in cascade order; informal links have no brand category (B) or continent (CO).
            var combos = { P: ["<%= rcbPositionTypes.ClientID %>", "<%= rcbPositionTypes.UniqueID %>"], L: ["<%= rcbLeadershipLevels.ClientID %>", "<%= rcbLeadershipLevels.UniqueID %>"],
                B: ["<%= rcbBrandCategories.ClientID %>", "<%= rcbBrandCategories.UniqueID %>"], CO: ["<%= rcbContinents.ClientID %>", "<%= rcbContinents.UniqueID %>"],
                PC: ["<%= rcbPerformanceContributions.ClientID %>", "<%= rcbPerformanceContributions.UniqueID %>"], CP: ["<%= rcbCompetencies.ClientID %>", "<%= rcbCompetencies.UniqueID %>"],
                C: ["<%= rcbCategories.ClientID %>", "<%= rcbCategories.UniqueID %>"] };
            function el(id) { return document.getElementById(id); }
            // The checked values of a combo (its selected value when it is a single-select list).
            function values(name) {
                var c = el(combos[name][0]);
                if (!c) return [];
                if (c.tagName == "SELECT") return c.value ? [c.value] : [];
                return Array.prototype.map.call(c.querySelectorAll("input:checked"), function (i) { return i.value; });
            }
            // A change in one combo asks the server for the items of the next one, sending the key
            // "<courseType>|<assocType>|P|<ids>|L|<ids>..." (the categories get "<courseType>|<assocType>").
            document.addEventListener("change", function (e) {
                var types = el("<%= ddlCourseTypes.ClientID %>").value + "|" + el("<%= ddlAssociationTypes.ClientID %>").value;
                var order = types.charAt(0) == "1" ? ["P", "L", "B", "CO", "PC", "CP", "C"] : ["P", "L", "PC", "CP", "C"], key = types;
                for (var i = 0; i < order.length - 1; i++) {
                    if (values(order[i]).length == 0) return;
                    key += "|" + order[i] + "|" + values(order[i]).join("|");
                    if (el(combos[order[i]][0]).contains(e.target)) {
                        var next = combos[order[i + 1]];
                        el(next[0] + "_text").value = order[i + 1] == "C" ? types : key;
                        __doPostBack(next[1], "ItemsRequested");
                        return;
                    }
                }
            });
            // Insert and Update hand the checked values to the server and ask it to save.
            function save() {
                var fields = { P: "<%= hdnPositionTypes.ClientID %>", L: "<%= hdnLeadershipLevels.ClientID %>", B: "<%= hdnBrandCategories.ClientID %>", CO: "<%= hdnContinents.ClientID %>",
                    PC: "<%= hdnPerformanceContributions.ClientID %>", CP: "<%= hdnCompetencies.ClientID %>", C: "<%= hdnCategories.ClientID %>" };
                for (var name in fields) el(fields[name]).value = values(name).join("|");
                el("<%= hdnFormAction.ClientID %>").value = el("<%= hdnAddOrEdit.ClientID %>").value == "Edit" ? "PerformUpdate" : "PerformInsert";
                __doPostBack("", "");
                return false;
            }
        </script>
    </telerik:RadCodeBlock>
</asp:Content>
