<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="ManageBullets.aspx.cs" Inherits="QuaraDor.Admin.ManageBullets" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Bullets" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <asp:Literal ID="CourseTitle" runat="server" />
    <asp:Literal ID="AssociationTitle" runat="server" />
    <asp:Literal ID="ValidationMessage" runat="server" />
    <telerik:RadAjaxManagerProxy ID="AjaxManagerProxy1" runat="server" />
    <asp:Button ID="btnReturn" runat="server" Text="Return to Courses" OnClick="btnReturn_Click" />
    <asp:Button ID="btnReturnAssoc" runat="server" Text="Return to Associations" OnClick="btnReturnAssoc_Click" />
    <asp:Button ID="btnAddNew" runat="server" Text="Add New" CommandName="SetupAddItem" OnCommand="SetupAddEdit_Command" />
    <telerik:RadGrid ID="rgMain" runat="server" AllowPaging="true" PageSize="10" AutoGenerateColumns="false" OnNeedDataSource="rgMain_NeedDataSource" OnPageSizeChanged="rgMain_PageSizeChanged" OnItemCommand="rgMain_ItemCommand" OnHTMLExporting="rgMain_HTMLExporting" OnGridExporting="rgMain_GridExporting">
        <MasterTableView DataKeyNames="ID" NoMasterRecordsText="No records">
            <Columns>
                <telerik:GridBoundColumn DataField="Name" HeaderText="Bullet" UniqueName="Name" />
                <telerik:GridBoundColumn DataField="SortOrder" HeaderText="Sort Order" UniqueName="SortOrder" />
                <telerik:GridTemplateColumn UniqueName="Edit"><ItemTemplate><asp:LinkButton ID="lbEdit" runat="server" Text="Edit" CommandName="SetupEditItem" CommandArgument='<%# Eval("ID") %>' OnCommand="SetupAddEdit_Command" /></ItemTemplate></telerik:GridTemplateColumn>
                <telerik:GridButtonColumn CommandName="Delete" Text="Delete" UniqueName="Delete" ConfirmText="Delete this bullet?" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadWindow ID="rwAddEdit" runat="server" Width="700px" Modal="true" VisibleOnPageLoad="false">
        <ContentTemplate>
            <asp:HiddenField ID="hdnID" runat="server" />
            <asp:Literal ID="ValidationMessageWindow" runat="server" />
            <table>
                <tr><td>Bullet:</td><td><telerik:RadEditor ID="txtName" runat="server" Height="200px" Width="600px" /></td></tr>
                <tr><td>Sort Order:</td><td><telerik:RadNumericTextBox ID="txtSortOrder" runat="server" MinValue="1" MaxValue="1000" NumberFormat-DecimalDigits="0" /></td></tr>
            </table>
            <asp:Button ID="btnInsertUpdate" runat="server" Text="Insert" CommandName="PerformInsert" OnCommand="AddEdit_Command" />
        </ContentTemplate>
    </telerik:RadWindow>
</asp:Content>
