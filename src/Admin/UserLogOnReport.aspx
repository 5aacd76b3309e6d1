<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="UserLogOnReport.aspx.cs" Inherits="QuaraDor.Admin.UserLogOnReport" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="User Log On Report" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <table>
        <tr><td>Start Date:</td><td><telerik:RadDatePicker ID="StartDate" runat="server" /></td></tr>
        <tr><td>End Date:</td><td><telerik:RadDatePicker ID="EndDate" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnGenerate" runat="server" Text="Generate" OnClick="btnGenerate_Click" /></td></tr>
    </table>
    <asp:Image ID="Image4" runat="server" AlternateText="" />
    <asp:Literal ID="ValidationMessage" runat="server" />
    <telerik:RadChart ID="rcDetails" runat="server" Width="940px" OnItemDataBound="rcDetails_ItemDataBound" />
    <telerik:RadGrid ID="rgDetails" runat="server" AllowPaging="true" PageSize="10" AutoGenerateColumns="false"
        OnNeedDataSource="rgDetails_NeedDataSource" OnPageSizeChanged="rgDetails_PageSizeChanged" OnItemDataBound="rgDetails_ItemDataBound"
        OnItemCreated="rgDetails_ItemCreated" OnItemCommand="rgDetails_ItemCommand" OnHTMLExporting="rgDetails_HTMLExporting"
        OnGridExporting="rgDetails_GridExporting" />
    <asp:HiddenField ID="SelectedStartDate" runat="server" />
    <asp:HiddenField ID="SelectedEndDate" runat="server" />
</asp:Content>
