<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="ChangeLogOnIdOrPassword.aspx.cs" Inherits="QuaraDor.Admin.ChangeLogOnIdOrPassword" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Change Log On Id or Password" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <asp:Literal ID="ValidationMessage" runat="server" />
    <table>
        <tr><td>Log On Id:</td><td><telerik:RadTextBox ID="LogOnId" runat="server" Width="200px" /></td></tr>
        <tr><td>New Password:</td><td><telerik:RadTextBox ID="Password" runat="server" TextMode="Password" Width="200px" /></td></tr>
        <tr><td>Confirm Password:</td><td><telerik:RadTextBox ID="Password2" runat="server" TextMode="Password" Width="200px" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" /></td></tr>
    </table>
</asp:Content>
