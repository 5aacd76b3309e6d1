<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="LinkVerifierReport.aspx.cs" Inherits="QuaraDor.Admin.LinkVerifierReport" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Link Verifier Report" /></h3>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
    <p><asp:Literal ID="ReportSelectionText" runat="server" /></p>
    <div id="LoadingDiv" runat="server" visible="false">Loading...</div>
    <asp:Button ID="CancelButton" runat="server" Text="Cancel" Visible="false" OnClick="btnCancel_Click" />
    <telerik:RadPanelBar ID="rpbFilter" runat="server" Width="100%">
        <Items>
            <telerik:RadPanelItem Text="Filter" Expanded="true">
                <Items>
                    <telerik:RadPanelItem Value="FilterTemplate">
                        <ItemTemplate>
                            <asp:CheckBox ID="CheckExternal" runat="server" Text="Check external websites" Checked="true" /><br />
                            <asp:CheckBox ID="CheckInternal" runat="server" Text="Check internal websites" Checked="true" /><br />
                            <asp:CheckBox ID="CheckInvalidOnly" runat="server" Text="Show invalid links only" /><br />
                            <asp:CheckBox ID="CheckLimitResults" runat="server" Text="Limit to 20 results" /><br />
                            <asp:Button ID="btnGenerate" runat="server" Text="Generate" OnClick="btnGenerate_Click" />
                        </ItemTemplate>
                    </telerik:RadPanelItem>
                </Items>
            </telerik:RadPanelItem>
        </Items>
    </telerik:RadPanelBar>
    <div id="ValidationMessage" runat="server" visible="false"><asp:Label ID="ValidationText" runat="server" ForeColor="Maroon" Font-Bold="true" /></div>
    <div id="GridDiv" runat="server">
        <telerik:RadGrid ID="DetailsGrid" runat="server" AllowPaging="true" PageSize="10" AutoGenerateColumns="false"
            OnPageSizeChanged="DetailsGrid_PageSizeChanged" OnNeedDataSource="DetailsGrid_NeedDataSource" OnItemDataBound="DetailsGrid_ItemDataBound"
            OnItemCommand="DetailsGrid_ItemCommand" OnHTMLExporting="DetailsGrid_HTMLExporting" OnGridExporting="DetailsGrid_GridExporting" />
    </div>
    <asp:Panel ID="Panel1" runat="server">
        <asp:Timer ID="Timer1" runat="server" Interval="2000" Enabled="false" OnTick="Timer1_Tick" />
        <asp:HiddenField ID="GridLoadingHidden" runat="server" />
    </asp:Panel>
</asp:Content>
