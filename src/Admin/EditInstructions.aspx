<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="EditInstructions.aspx.cs" Inherits="QuaraDor.Admin.EditInstructions" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Instructions and Disclaimer" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <asp:Literal ID="ValidationMessage" runat="server" />
    <p>Instructions:</p>
    <telerik:RadEditor ID="raInstructions" runat="server" Height="300px" Width="100%" />
    <p>Disclaimer:</p>
    <telerik:RadEditor ID="raDisclaimer" runat="server" Height="300px" Width="100%" />
    <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
</asp:Content>
