<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="ManagePerformanceContributions.aspx.cs" Inherits="QuaraDor.Admin.ManagePerformanceContributions" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Performance Contributions" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <asp:Literal ID="ValidationMessage" runat="server" />
    <telerik:RadAjaxManagerProxy ID="AjaxManagerProxy1" runat="server" />
    <asp:Button ID="btnAddNew" runat="server" Text="Add New" CommandName="SetupAddItem" OnCommand="SetupAddEdit_Command" />
    <telerik:RadGrid ID="rgMain" runat="server" AllowPaging="true" PageSize="10" AutoGenerateColumns="false" OnNeedDataSource="rgMain_NeedDataSource" OnPageSizeChanged="rgMain_PageSizeChanged" OnItemCommand="rgMain_ItemCommand" OnHTMLExporting="rgMain_HTMLExporting" OnGridExporting="rgMain_GridExporting">
        <MasterTableView DataKeyNames="ID" NoMasterRecordsText="No records">
            <Columns>
                <telerik:GridBoundColumn DataField="Name" HeaderText="Name" UniqueName="Name" />
                <telerik:GridBoundColumn DataField="Enabled" HeaderText="Enabled" UniqueName="Enabled" />
                <telerik:GridTemplateColumn UniqueName="Edit"><ItemTemplate><asp:LinkButton ID="lbEdit" runat="server" Text="Edit" CommandName="SetupEditItem" CommandArgument='<%# Eval("ID") %>' OnCommand="SetupAddEdit_Command" /></ItemTemplate></telerik:GridTemplateColumn>
                <telerik:GridButtonColumn CommandName="Delete" Text="Delete" UniqueName="Delete" ConfirmText="Delete this performance contribution?" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
    <telerik:RadWindowManager ID="RadWindowManager1" runat="server" />
    <telerik:RadWindow ID="rwAddEdit" runat="server" Width="450px" Modal="true" VisibleOnPageLoad="false">
        <ContentTemplate>
            <asp:HiddenField ID="hdnID" runat="server" />
            <asp:Literal ID="ValidationMessageWindow" runat="server" />
            <table>
                <tr><td>Name:</td><td><telerik:RadTextBox ID="txtName" runat="server" MaxLength="255" Width="300px" /></td></tr>
                <tr><td>Enabled:</td><td><asp:CheckBox ID="cbEnabled" runat="server" /></td></tr>
            </table>
            <asp:Button ID="btnInsertUpdate" runat="server" Text="Insert" CommandName="PerformInsert" OnCommand="AddEdit_Command" />
        </ContentTemplate>
    </telerik:RadWindow>
</asp:Content>
