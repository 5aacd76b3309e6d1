<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="UsageReport.aspx.cs" Inherits="QuaraDor.Admin.UsageReport" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Usage Report" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <table>
        <tr><td>Start Date:</td><td><telerik:RadDatePicker ID="StartDate" runat="server" /></td></tr>
        <tr><td>End Date:</td><td><telerik:RadDatePicker ID="EndDate" runat="server" /></td></tr>
        <tr><td>Category:</td><td>
            <asp:DropDownList ID="Categories" runat="server">
                <asp:ListItem Text="Position Types" Value="1" />
                <asp:ListItem Text="Leadership Levels" Value="2" />
                <asp:ListItem Text="Brand Categories" Value="3" />
                <asp:ListItem Text="Continents" Value="4" />
            </asp:DropDownList></td></tr>
        <tr><td></td><td><asp:Button ID="btnGenerate" runat="server" Text="Generate" OnClick="btnGenerate_Click" /></td></tr>
    </table>
    <asp:Image ID="Image2" runat="server" AlternateText="" />
    <asp:Literal ID="ValidationMessage" runat="server" />
    <telerik:RadChart ID="rcDetails" runat="server" Width="940px" OnItemDataBound="rcDetails_ItemDataBound" />
    <telerik:RadGrid ID="rgDetails" runat="server" AllowPaging="true" PageSize="10" AutoGenerateColumns="false"
        OnNeedDataSource="rgDetails_NeedDataSource" OnPageSizeChanged="rgDetails_PageSizeChanged" OnItemDataBound="rgDetails_ItemDataBound"
        OnItemCreated="rgDetails_ItemCreated" OnItemCommand="rgDetails_ItemCommand" OnHTMLExporting="rgDetails_HTMLExporting"
        OnGridExporting="rgDetails_GridExporting" />
    <asp:HiddenField ID="SelectedStartDate" runat="server" />
    <asp:HiddenField ID="SelectedEndDate" runat="server" />
    <asp:HiddenField ID="SelectedCategory" runat="server" />
</asp:Content>
