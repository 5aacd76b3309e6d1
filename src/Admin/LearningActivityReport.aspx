<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="LearningActivityReport.aspx.cs" Inherits="QuaraDor.Admin.LearningActivityReport" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Learning Activity Report" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <telerik:RadPanelBar ID="rpbFilter" runat="server" Width="100%">
        <Items>
            <telerik:RadPanelItem Text="Filter" Expanded="true">
                <Items>
                    <telerik:RadPanelItem Value="FilterTemplate">
                        <ItemTemplate>
                            <table>
                                <tr><td>Start Date:</td><td><telerik:RadDatePicker ID="StartDate" runat="server" /></td></tr>
                                <tr><td>End Date:</td><td><telerik:RadDatePicker ID="EndDate" runat="server" /></td></tr>
                                <tr><td>Position Types:</td><td><telerik:RadComboBox ID="rcbPositionTypes" runat="server" CheckBoxes="true" Width="300px" /></td></tr>
                                <tr><td>Leadership Levels:</td><td><telerik:RadComboBox ID="rcbLeadershipLevels" runat="server" CheckBoxes="true" Width="300px" /></td></tr>
                                <tr><td>Brand Categories:</td><td><telerik:RadComboBox ID="rcbBrandCategories" runat="server" CheckBoxes="true" Width="300px" /></td></tr>
                                <tr><td>Continents:</td><td><telerik:RadComboBox ID="rcbContinents" runat="server" CheckBoxes="true" Width="300px" /></td></tr>
                                <tr><td>Performance Contributions:</td><td><telerik:RadComboBox ID="rcbPerformanceContributions" runat="server" CheckBoxes="true" Width="300px" /></td></tr>
                                <tr><td>Competencies:</td><td><telerik:RadComboBox ID="rcbCompetencies" runat="server" CheckBoxes="true" Width="300px" /></td></tr>
                                <tr><td>Course Types:</td><td><telerik:RadComboBox ID="rcbCourseTypes" runat="server" CheckBoxes="true" Width="300px" /></td></tr>
                                <tr><td>Categories/Headers:</td><td><telerik:RadComboBox ID="rcbCategories" runat="server" CheckBoxes="true" Width="300px" /></td></tr>
                                <tr><td></td><td><asp:Button ID="btnGenerate" runat="server" Text="Generate" OnClick="btnGenerate_Click" /></td></tr>
                            </table>
                        </ItemTemplate>
                    </telerik:RadPanelItem>
                </Items>
            </telerik:RadPanelItem>
        </Items>
    </telerik:RadPanelBar>
    <asp:Literal ID="ValidationMessage" runat="server" />
    <telerik:RadGrid ID="rgDetails" runat="server" AllowPaging="true" PageSize="10" AutoGenerateColumns="false"
        OnItemCreated="rgDetails_ItemCreated" OnNeedDataSource="rgDetails_NeedDataSource" OnPageSizeChanged="rgDetails_PageSizeChanged"
        OnItemDataBound="rgDetails_ItemDataBound" OnItemCommand="rgDetails_ItemCommand" OnHTMLExporting="rgDetails_HTMLExporting"
        OnGridExporting="rgDetails_GridExporting" />
    <asp:HiddenField ID="SelectedStartDate" runat="server" />
    <asp:HiddenField ID="SelectedEndDate" runat="server" />
    <asp:HiddenField ID="SelectedPositionTypes" runat="server" />
    <asp:HiddenField ID="SelectedLeadershipLevels" runat="server" />
    <asp:HiddenField ID="SelectedBrandCategories" runat="server" />
    <asp:HiddenField ID="SelectedContinents" runat="server" />
    <asp:HiddenField ID="SelectedPerformanceContributions" runat="server" />
    <asp:HiddenField ID="SelectedCompetencies" runat="server" />
    <asp:HiddenField ID="SelectedCourseTypes" runat="server" />
    <asp:HiddenField ID="SelectedCategories" runat="server" />
</asp:Content>
