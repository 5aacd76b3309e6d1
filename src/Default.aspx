<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="QuaraDor.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Leadership Learning Guide</title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="topLinks">
            <a id="HomeLink" runat="server" href="#" onserverclick="HomeLink_Click">Home</a> |
            <a id="LogOffLink" runat="server" href="#" onserverclick="LogOffLink_Click">Log off</a>
        </div>
        <h1>Leadership Learning Guide</h1>
        <div id="divDisclaimer" runat="server" class="disclaimer"></div>
        <div id="continueBtn" runat="server" class="buttons">
            <asp:LinkButton ID="ContinueButton" runat="server" Text="Continue" OnClick="ContinueButton_Click" />
        </div>
    </form>
</body>
</html>
