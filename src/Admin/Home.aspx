<%@ Page Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="QuaraDor.Admin.Home" %>
<asp:Content ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="imgGradient" runat="server" AlternateText="" />
    <h3>Reports</h3>
    <asp:ImageButton ID="ibUsageReport" runat="server" AlternateText="Usage Report" OnClick="ibUsageReport_Click" />
    <asp:ImageButton ID="ibGuideReport" runat="server" AlternateText="Learning Activity Report" OnClick="ibGuideReport_Click" />
    <asp:ImageButton ID="ibLogOnReport" runat="server" AlternateText="User Log On Report" OnClick="ibLogOnReport_Click" />
    <h3><asp:Image ID="Image1" runat="server" AlternateText="Manage" /></h3>
    <a href="ManagePositionTypes.aspx"><asp:Image ID="imgManagePositionTypes" runat="server" AlternateText="Position Types" /></a>
    <a href="ManageLeadershipLevels.aspx"><asp:Image ID="Image3" runat="server" AlternateText="Leadership Levels" /></a>
    <a href="ManageBrandCategories.aspx"><asp:Image ID="Image5" runat="server" AlternateText="Brand Categories" /></a>
    <a href="ManageContinents.aspx"><asp:Image ID="Image7" runat="server" AlternateText="Continents" /></a>
    <asp:Image ID="imgLine1" runat="server" AlternateText="" />
    <a href="ManagePerformanceContributions.aspx"><asp:Image ID="Image9" runat="server" AlternateText="Performance Contributions" /></a>
    <a href="ManageCompetencies.aspx"><asp:Image ID="Image11" runat="server" AlternateText="Competencies" /></a>
    <a href="ManageInformalCourseHeaders.aspx"><asp:Image ID="Image13" runat="server" AlternateText="Informal Course Headers" /></a>
    <a href="ManageCourses.aspx"><asp:Image ID="Image15" runat="server" AlternateText="Courses" /></a>
    <asp:Image ID="imgLine2" runat="server" AlternateText="" />
</asp:Content>
