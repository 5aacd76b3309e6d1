<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="QuaraDor.Admin.Default" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal ID="ValidationMessage" runat="server" />
    <asp:Login ID="LoginForm" runat="server">
        <LayoutTemplate>
            <table>
                <tr><td>Log On Id:</td><td><telerik:RadTextBox ID="UserName" runat="server" Width="200px" /></td></tr>
                <tr><td>Password:</td><td><telerik:RadTextBox ID="Password" runat="server" TextMode="Password" Width="200px" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnLogOn" runat="server" Text="Log On" OnClick="btnLogOn_Click" /></td></tr>
            </table>
        </LayoutTemplate>
    </asp:Login>
</asp:Content>
