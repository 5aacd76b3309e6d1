namespace QuaraDor
{
    public partial class Home
    {
        protected global::System.Web.UI.WebControls.Literal NonMobileViewPortText;
        protected global::System.Web.UI.WebControls.Literal MobileViewPortText;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl one;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor A1;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor A2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl selectOne;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompetencyType;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl selectTwo;
        protected global::System.Web.UI.WebControls.Image imgCompetencyLevel;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompetencyLevel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl selectThree;
        protected global::System.Web.UI.WebControls.Image imgCompetencyCategory;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompetencyCategory;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl selectFour;
        protected global::System.Web.UI.WebControls.Image imgContinent;
        protected global::System.Web.UI.WebControls.DropDownList ddlContinent;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl continueBtn;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor ContinueLink;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pageFooter;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl two;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor A4;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor A5;
        protected global::System.Web.UI.WebControls.Literal PositionTypeLabel;
        protected global::System.Web.UI.WebControls.Literal PositionTypeText;
        protected global::System.Web.UI.WebControls.Literal LeadershipLevelLabel;
        protected global::System.Web.UI.WebControls.Literal LeadershipLevelText;
        protected global::System.Web.UI.WebControls.Literal BrandCategoryLabel;
        protected global::System.Web.UI.WebControls.Literal BrandCategoryText;
        protected global::System.Web.UI.WebControls.Literal ContinentLabel;
        protected global::System.Web.UI.WebControls.Literal ContinentText;
        protected global::System.Web.UI.WebControls.DropDownList ddlPerformanceContribution;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl compItems;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompetency;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl buttonContainer;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aBack;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ChooseAnother;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor a3;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SaveExit;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor aSave;
        protected global::System.Web.UI.WebControls.Label lblValidateForm;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Footer2;
        protected global::System.Web.UI.HtmlControls.HtmlImage FooterImage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formalList;
        protected global::System.Web.UI.WebControls.Literal FormalCourseList;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl informalList;
        protected global::System.Web.UI.WebControls.Literal InformalCourseList;
    }
}
