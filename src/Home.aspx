<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="QuaraDor.Home" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Leadership Learning Guide</title>
    <asp:Literal ID="NonMobileViewPortText" runat="server" />
    <asp:Literal ID="MobileViewPortText" runat="server" />
    <script type="text/javascript">
        // Ticks or clears every course box under one header; formal boxes are named
        // "checkbox-<header>|<course>]", self directed ones "checkboxi-<header>|<course>]".
        function SetAll(headerId, formal, checked) {
            var prefix = (formal ? "checkbox-" : "checkboxi-") + headerId + "|";
            var boxes = document.getElementsByTagName("input");
            for (var i = 0; i < boxes.length; i++) {
                if (boxes[i].type == "checkbox" && boxes[i].name.indexOf(prefix) == 0) {
                    boxes[i].checked = checked;
                }
            }
            ShowSave();
        }
        function SelectAll(headerId, formal) { SetAll(headerId, formal, true); }
        function DeselectAll(headerId, formal) { SetAll(headerId, formal, false); }
        // Once a course is ticked, Save (and Choose another, except for the single-step
        // position type 3) is offered.
        function ShowSave() {
            document.getElementById("SaveExit").style.display = "";
            var type = document.getElementById("ddlCompetencyType");
            if (!type || type.value != "3") {
                document.getElementById("ChooseAnother").style.display = "";
            }
        }
        document.addEventListener("change", function (e) {
            if (e.target.type == "checkbox") { ShowSave(); }
        });
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Leadership Learning Guide</h1>
        <div id="one" runat="server">
            <div class="topLinks">
                <a id="A1" runat="server" href="#" onserverclick="HomeLink_Click">Home</a> |
                <a id="A2" runat="server" href="#" onserverclick="LogOffLink_Click">Log off</a>
            </div>
            <div id="selectOne" runat="server">
                <asp:DropDownList ID="ddlCompetencyType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCompetencyType_OnSelectedIndexChanged" />
            </div>
            <div id="selectTwo" runat="server" visible="false">
                <asp:Image ID="imgCompetencyLevel" runat="server" AlternateText="Leadership level: not needed" Visible="false" />
                <asp:DropDownList ID="ddlCompetencyLevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCompetencyLevel_OnSelectedIndexChanged" />
            </div>
            <div id="selectThree" runat="server" visible="false">
                <asp:Image ID="imgCompetencyCategory" runat="server" AlternateText="Brand category: not needed" Visible="false" />
                <asp:DropDownList ID="ddlCompetencyCategory" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCompetencyCategory_OnSelectedIndexChanged" />
            </div>
            <div id="selectFour" runat="server" visible="false">
                <asp:Image ID="imgContinent" runat="server" AlternateText="Continent: not needed" Visible="false" />
                <asp:DropDownList ID="ddlContinent" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlContinent_OnSelectedIndexChanged" />
            </div>
            <div id="continueBtn" runat="server" visible="false">
                <a id="ContinueLink" runat="server" href="#" onserverclick="ContinueLink_Click">Continue</a>
            </div>
            <div id="pageFooter" runat="server"></div>
        </div>
        <div id="two" runat="server" visible="false">
            <div class="topLinks">
                <a id="A4" runat="server" href="#" onserverclick="HomeLink_Click">Home</a> |
                <a id="A5" runat="server" href="#" onserverclick="LogOffLink_Click">Log off</a>
            </div>
            <p>
                <asp:Literal ID="PositionTypeLabel" runat="server" /><asp:Literal ID="PositionTypeText" runat="server" />
                <asp:Literal ID="LeadershipLevelLabel" runat="server" /><asp:Literal ID="LeadershipLevelText" runat="server" />
                <asp:Literal ID="BrandCategoryLabel" runat="server" /><asp:Literal ID="BrandCategoryText" runat="server" />
                <asp:Literal ID="ContinentLabel" runat="server" /><asp:Literal ID="ContinentText" runat="server" />
            </p>
            <asp:DropDownList ID="ddlPerformanceContribution" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPerformanceContribution_OnSelectedIndexChanged" />
            <div id="compItems" runat="server" visible="false">
                <asp:DropDownList ID="ddlCompetency" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCompetency_OnSelectedIndexChanged" />
            </div>
            <div id="buttonContainer" runat="server" visible="false">
                <a id="aBack" runat="server" href="#" onserverclick="BackLink_Click">Back</a>
                <span id="ChooseAnother" runat="server" style="display:none"> | <a id="a3" runat="server" href="#" onserverclick="ChooseAnotherLink_Click">Choose another</a></span>
                <span id="SaveExit" runat="server" style="display:none"> | <a id="aSave" runat="server" href="#" onserverclick="SaveLink_Click">Save</a></span>
                <asp:Label ID="lblValidateForm" runat="server" Visible="false" Text="Please select at least one course before saving." />
            </div>
            <div id="Footer2" runat="server">
                <img id="FooterImage" runat="server" alt="" visible="false" />
            </div>
            <div id="formalList" runat="server" visible="false">
                <asp:Literal ID="FormalCourseList" runat="server" />
                <div id="informalList" runat="server">
                    <asp:Literal ID="InformalCourseList" runat="server" />
                </div>
            </div>
        </div>
    </form>
</body>
</html>
