<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="OrderCourses.aspx.cs" Inherits="QuaraDor.Admin.OrderCourses" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Order Courses" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <telerik:RadAjaxManagerProxy ID="AjaxManagerProxy1" runat="server" />
    <telerik:RadPanelBar ID="rpbFilter" runat="server" Width="100%">
        <Items>
            <telerik:RadPanelItem Text="Filter" Expanded="true">
                <Items>
                    <telerik:RadPanelItem Value="FilterTemplate">
                        <ItemTemplate>
                            <table>
                                <tr><td>Course Type:</td><td><asp:DropDownList ID="ddlCourseTypes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCourseTypes_SelectedIndexChanged" /></td></tr>
                                <tr><td>Position Type:</td><td><asp:DropDownList ID="ddlPositionTypes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPositionTypes_SelectedIndexChanged" /></td></tr>
                                <tr><td>Leadership Level:</td><td><asp:DropDownList ID="ddlLeadershipLevels" runat="server" AutoPostBack="true" Enabled="false" OnSelectedIndexChanged="ddlLeadershipLevels_SelectedIndexChanged" /></td></tr>
                                <tr><td>Brand Category:</td><td><asp:DropDownList ID="ddlBrandCategories" runat="server" AutoPostBack="true" Enabled="false" OnSelectedIndexChanged="ddlBrandCategories_SelectedIndexChanged" /></td></tr>
                                <tr><td>Continent:</td><td><asp:DropDownList ID="ddlContinents" runat="server" AutoPostBack="true" Enabled="false" OnSelectedIndexChanged="ddlContinents_SelectedIndexChanged" /></td></tr>
                                <tr><td>Performance Contribution:</td><td><asp:DropDownList ID="ddlPerformanceContributions" runat="server" AutoPostBack="true" Enabled="false" OnSelectedIndexChanged="ddlPerformanceContributions_SelectedIndexChanged" /></td></tr>
                                <tr><td>Competency:</td><td><asp:DropDownList ID="ddlCompetencies" runat="server" Enabled="false" /></td></tr>
                                <tr><td>Type:</td><td><asp:DropDownList ID="ddlTypes" runat="server">
                                    <asp:ListItem Value="1" Text="Online Learning" />
                                    <asp:ListItem Value="2" Text="Instructor-Led Training" />
                                </asp:DropDownList></td></tr>
                                <tr><td>Header:</td><td><asp:DropDownList ID="ddlHeaders" runat="server" Enabled="false" /></td></tr>
                            </table>
                            <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                        </ItemTemplate>
                    </telerik:RadPanelItem>
                </Items>
            </telerik:RadPanelItem>
        </Items>
    </telerik:RadPanelBar>
    <asp:Literal ID="ValidationMessage" runat="server" />
    <asp:Button ID="btnAddNew" runat="server" Text="Add Course" Visible="false" CommandName="SetupAddItem" OnCommand="SetupAddEditCourse_Command" />
    <telerik:RadGrid ID="rgMain" runat="server" AllowPaging="true" PageSize="10" AutoGenerateColumns="false" OnNeedDataSource="rgMain_NeedDataSource"
        OnPageSizeChanged="rgMain_PageSizeChanged" OnItemCommand="rgMain_ItemCommand" OnHTMLExporting="rgMain_HTMLExporting" OnGridExporting="rgMain_GridExporting">
        <MasterTableView DataKeyNames="FormalOrInformalCourseId,CourseId" NoMasterRecordsText="No courses">
            <Columns>
                <telerik:GridBoundColumn DataField="SortOrder" HeaderText="Sort Order" UniqueName="SortOrder" />
                <telerik:GridTemplateColumn UniqueName="Edit" HeaderText="Edit">
                    <ItemTemplate><asp:LinkButton ID="lbEdit" runat="server" Text="Edit" CommandName="SetupEditItem" CommandArgument='<%# Eval("FormalOrInformalCourseId") %>' OnCommand="SetupAddEdit_Command" /></ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridTemplateColumn UniqueName="Associations" HeaderText="Associations">
                    <ItemTemplate><asp:LinkButton ID="lbAssociations" runat="server" Text="Associations" CommandName="SetupAssocationItem" CommandArgument='<%# Eval("CourseId") %>' OnCommand="SetupAddEdit_Command" /></ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridTemplateColumn UniqueName="Delete" HeaderText="Delete">
                    <ItemTemplate><asp:LinkButton ID="lbDelete" runat="server" Text="Delete" CommandName="Delete" CommandArgument='<%# Eval("FormalOrInformalCourseId") %>' OnCommand="Delete_Command" /></ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridBoundColumn DataField="Description" HeaderText="Course" UniqueName="Description" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadWindow ID="rwAddEdit" runat="server" Title="Sort Order" Width="400px" Height="200px" Modal="true" VisibleOnPageLoad="false">
        <ContentTemplate>
            <asp:HiddenField ID="hdnID" runat="server" />
            <asp:Literal ID="ValidationMessageWindow" runat="server" />
            Sort Order: <telerik:RadNumericTextBox ID="txtSortOrder" runat="server" MinValue="1" MaxValue="1000" NumberFormat-DecimalDigits="0" />
            <asp:Button ID="btnInsertUpdate" runat="server" Text="Update" CommandName="PerformUpdate" OnCommand="AddEdit_Command" />
        </ContentTemplate>
    </telerik:RadWindow>
    <telerik:RadWindow ID="rwAddCourse" runat="server" Title="Add Course" Width="600px" Height="250px" Modal="true" VisibleOnPageLoad="false">
        <ContentTemplate>
            <asp:HiddenField ID="HiddenField1" runat="server" />
            <asp:Literal ID="Literal1" runat="server" />
            Course: <telerik:RadTextBox ID="txtCourseName" runat="server" Width="300px" />
            <asp:Button ID="btnSearchCourses" runat="server" Text="Find" OnClick="btnSearchCourses_Click" /><br />
            <asp:DropDownList ID="ddlCourses" runat="server" Width="500px" /><br />
            Sort Order: <telerik:RadNumericTextBox ID="txtSortOrder2" runat="server" MinValue="1" MaxValue="1000" NumberFormat-DecimalDigits="0" />
            <asp:Button ID="btnSaveCourse" runat="server" Text="Save" CommandName="Save" OnCommand="SaveCourse_Command" />
        </ContentTemplate>
    </telerik:RadWindow>
    <asp:HiddenField ID="SelectedCourseType" runat="server" />
    <asp:HiddenField ID="SelectedPositionType" runat="server" />
    <asp:HiddenField ID="SelectedLeadershipLevel" runat="server" />
    <asp:HiddenField ID="SelectedBrandCategory" runat="server" />
    <asp:HiddenField ID="SelectedContinent" runat="server" />
    <asp:HiddenField ID="SelectedPerformanceContribution" runat="server" />
    <asp:HiddenField ID="SelectedCompetency" runat="server" />
    <asp:HiddenField ID="SelectedCourseId" runat="server" />
    <asp:HiddenField ID="SelectedTitle" runat="server" />
    <asp:HiddenField ID="SelectedType" runat="server" />
    <asp:HiddenField ID="SelectedInformalCourseHeader" runat="server" />
</asp:Content>
