<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="ManageCourses.aspx.cs" Inherits="QuaraDor.Admin.ManageCourses" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Manage Courses" /></h3>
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
                                <tr><td>Title:</td><td><telerik:RadTextBox ID="txtTitle" runat="server" Width="300px" /></td></tr>
                            </table>
                            <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
                        </ItemTemplate>
                    </telerik:RadPanelItem>
                </Items>
            </telerik:RadPanelItem>
        </Items>
    </telerik:RadPanelBar>
    <asp:Literal ID="ValidationMessage" runat="server" />
    <asp:Button ID="btnAddNew" runat="server" Text="Add New Course" CommandName="SetupAddItem" OnCommand="SetupAddEdit_Command" />
    <telerik:RadGrid ID="rgMain" runat="server" AllowPaging="true" PageSize="10" AutoGenerateColumns="false" OnNeedDataSource="rgMain_NeedDataSource"
        OnPageSizeChanged="rgMain_PageSizeChanged" OnItemCommand="rgMain_ItemCommand" OnHTMLExporting="rgMain_HTMLExporting" OnGridExporting="rgMain_GridExporting">
        <MasterTableView DataKeyNames="CourseId" NoMasterRecordsText="No courses">
            <Columns>
                <telerik:GridBoundColumn DataField="Description" HeaderText="Course" UniqueName="Description" />
                <telerik:GridTemplateColumn UniqueName="Edit" HeaderText="Edit">
                    <ItemTemplate><asp:LinkButton ID="lbEdit" runat="server" Text="Edit" CommandName="SetupEditItem" CommandArgument='<%# Eval("CourseId") %>' OnCommand="SetupAddEdit_Command" /></ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridTemplateColumn UniqueName="Associations" HeaderText="Associations">
                    <ItemTemplate><asp:LinkButton ID="lbAssociations" runat="server" Text="Associations" CommandName="SetupAssocationItem" CommandArgument='<%# Eval("CourseId") %>' OnCommand="SetupAddEdit_Command" /></ItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridButtonColumn CommandName="Delete" Text="Delete" UniqueName="Delete" ConfirmText="Delete this course?" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadWindow ID="rwAddEdit" runat="server" Title="Course" Width="700px" Height="450px" Modal="true" VisibleOnPageLoad="false">
        <ContentTemplate>
            <asp:HiddenField ID="hdnID" runat="server" />
            <asp:Literal ID="ValidationMessageWindow" runat="server" />
            <telerik:RadEditor ID="txtName" runat="server" Height="300px" Width="650px" />
            <asp:Button ID="btnInsertUpdate" runat="server" Text="Insert" CommandName="PerformInsert" OnCommand="AddEdit_Command" />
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
</asp:Content>
