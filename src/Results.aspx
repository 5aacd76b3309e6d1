<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Results.aspx.cs" Inherits="QuaraDor.Results" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Leadership Learning Guide - Results</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Leadership Learning Guide</h1>
        <div class="topLinks">
            <a id="ViewPDFLink" runat="server" href="LeadershipLearningGuide.aspx" visible="false">View as PDF</a>
            <a id="ReturnLink" runat="server" href="#" onserverclick="ReturnLink_Click">Return</a>
        </div>
        <p><asp:Literal ID="ReportDate" runat="server" /></p>
        <p>
            <asp:Literal ID="PositionTypeLabel" runat="server" /><asp:Literal ID="PositionTypeText" runat="server" />
            <asp:Literal ID="LeadershipLevelLabel" runat="server" /><asp:Literal ID="LeadershipLevelText" runat="server" />
            <asp:Literal ID="BrandCategoryLabel" runat="server" /><asp:Literal ID="BrandCategoryText" runat="server" />
            <asp:Literal ID="ContinentLabel" runat="server" /><asp:Literal ID="ContinentText" runat="server" />
        </p>
        <asp:Literal ID="CourseTableText" runat="server" />
    </form>
</body>
</html>
