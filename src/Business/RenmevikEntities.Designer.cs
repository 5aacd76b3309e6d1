using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace QuaraDor.Business {
    public partial class RenmevikEntities : ObjectContext {
        private ObjectSet<View_Formal_Courses> _View_Formal_Courses;
        private ObjectSet<InformalCourseBullet> _InformalCourseBullets;
        private ObjectSet<CompetencyType> _CompetencyTypes;
        private ObjectSet<View_Informal_Courses> _View_Informal_Courses;
        private ObjectSet<Competency> _Competencies;
        private ObjectSet<CompetencyCategory> _CompetencyCategories;
        private ObjectSet<CompetencyLevel> _CompetencyLevels;
        private ObjectSet<Continent> _Continents;
        private ObjectSet<PerformanceContribution> _PerformanceContributions;
        private ObjectSet<Cours> _Courses;
        private ObjectSet<CourseType> _CourseTypes;
        private ObjectSet<FormalCours> _FormalCourses;
        private ObjectSet<InformalCourseHeader> _InformalCourseHeaders;
        private ObjectSet<InformalCours> _InformalCourses;
        private ObjectSet<UserGuideCount> _UserGuideCounts;
        private ObjectSet<UserLogOn> _UserLogOns;
        private ObjectSet<User> _Users;
        private ObjectSet<Instruction> _Instructions;
        private ObjectSet<CompetencyCategoryCount> _CompetencyCategoryCounts;
        private ObjectSet<CompetencyLevelCount> _CompetencyLevelCounts;
        private ObjectSet<CompetencyTypeCount> _CompetencyTypeCounts;
        private ObjectSet<ContinentCount> _ContinentCounts;
        private ObjectSet<UserGuide> _UserGuides;
        private ObjectSet<View_UserLogOnDateOnly> _View_UserLogOnDateOnly;
        private ObjectSet<View_UserLogOnUniqueTotalUser> _View_UserLogOnUniqueTotalUser;
        private ObjectSet<View_UserLogOnTotal> _View_UserLogOnTotal;
        private ObjectSet<View_UserLogOnUniqueTotal> _View_UserLogOnUniqueTotal;
        private ObjectSet<View_UserGuide_Counts> _View_UserGuide_Counts;
        private ObjectSet<View_UserGuides_UserGuideCounts> _View_UserGuides_UserGuideCounts;
        private ObjectSet<View_CoursesNotAssigned> _View_CoursesNotAssigned;
        private ObjectSet<View_CourseCounts> _View_CourseCounts;

        public RenmevikEntities():base("name=RenmevikEntities", "RenmevikEntities")       {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        public RenmevikEntities(string connectionString)
            : base(connectionString, "RenmevikEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        public RenmevikEntities(EntityConnection connection): base(connection, "RenmevikEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        partial void OnContextCreated();

        public ObjectSet<View_Formal_Courses> View_Formal_Courses {
            get {
                if ((_View_Formal_Courses == null)) {
                    _View_Formal_Courses = CreateObjectSet<View_Formal_Courses>("View_Formal_Courses");
                }
                return _View_Formal_Courses;
            }
        }
        public ObjectSet<InformalCourseBullet> InformalCourseBullets {
            get {
                if ((_InformalCourseBullets == null)) {
                    _InformalCourseBullets = CreateObjectSet<InformalCourseBullet>("InformalCourseBullets");
                }
                return _InformalCourseBullets;
            }
        }
        public ObjectSet<CompetencyType> CompetencyTypes {
            get {
                if ((_CompetencyTypes == null)) {
                    _CompetencyTypes = CreateObjectSet<CompetencyType>("CompetencyTypes");
                }
                return _CompetencyTypes;
            }
        }
        public ObjectSet<View_Informal_Courses> View_Informal_Courses {
            get {
                if ((_View_Informal_Courses == null)) {
                    _View_Informal_Courses = CreateObjectSet<View_Informal_Courses>("View_Informal_Courses");
                }
                return _View_Informal_Courses;
            }
        }
        public ObjectSet<Competency> Competencies {
            get {
                if ((_Competencies == null)) {
                    _Competencies = CreateObjectSet<Competency>("Competencies");
                }
                return _Competencies;
            }
        }
        public ObjectSet<CompetencyCategory> CompetencyCategories {
            get {
                if ((_CompetencyCategories == null)) {
                    _CompetencyCategories = CreateObjectSet<CompetencyCategory>("CompetencyCategories");
                }
                return _CompetencyCategories;
            }
        }
        public ObjectSet<CompetencyLevel> CompetencyLevels {
            get {
                if ((_CompetencyLevels == null)) {
                    _CompetencyLevels = CreateObjectSet<CompetencyLevel>("CompetencyLevels");
                }
                return _CompetencyLevels;
            }
        }
        public ObjectSet<Continent> Continents {
            get {
                if ((_Continents == null)) {
                    _Continents = CreateObjectSet<Continent>("Continents");
                }
                return _Continents;
            }
        }
        public ObjectSet<PerformanceContribution> PerformanceContributions {
            get {
                if ((_PerformanceContributions == null)) {
                    _PerformanceContributions = CreateObjectSet<PerformanceContribution>("PerformanceContributions");
                }
                return _PerformanceContributions;
            }
        }
        public ObjectSet<Cours> Courses {
            get {
                if ((_Courses == null)) {
                    _Courses = CreateObjectSet<Cours>("Courses");
                }
                return _Courses;
            }
        }
        public ObjectSet<CourseType> CourseTypes {
            get {
                if ((_CourseTypes == null)) {
                    _CourseTypes = CreateObjectSet<CourseType>("CourseTypes");
                }
                return _CourseTypes;
            }
        }
        public ObjectSet<FormalCours> FormalCourses {
            get {
                if ((_FormalCourses == null)) {
                    _FormalCourses = CreateObjectSet<FormalCours>("FormalCourses");
                }
                return _FormalCourses;
            }
        }
        public ObjectSet<InformalCourseHeader> InformalCourseHeaders {
            get {
                if ((_InformalCourseHeaders == null)) {
                    _InformalCourseHeaders = CreateObjectSet<InformalCourseHeader>("InformalCourseHeaders");
                }
                return _InformalCourseHeaders;
            }
        }
        public ObjectSet<InformalCours> InformalCourses {
            get {
                if ((_InformalCourses == null)) {
                    _InformalCourses = CreateObjectSet<InformalCours>("InformalCourses");
                }
                return _InformalCourses;
            }
        }
        public ObjectSet<UserGuideCount> UserGuideCounts {
            get {
                if ((_UserGuideCounts == null)) {
                    _UserGuideCounts = CreateObjectSet<UserGuideCount>("UserGuideCounts");
                }
                return _UserGuideCounts;
            }
        }
        public ObjectSet<UserLogOn> UserLogOns {
            get {
                if ((_UserLogOns == null)) {
                    _UserLogOns = CreateObjectSet<UserLogOn>("UserLogOns");
                }
                return _UserLogOns;
            }
        }
        public ObjectSet<User> Users {
            get {
                if ((_Users == null)) {
                    _Users = CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }
        public ObjectSet<Instruction> Instructions {
            get {
                if ((_Instructions == null)) {
                    _Instructions = CreateObjectSet<Instruction>("Instructions");
                }
                return _Instructions;
            }
        }
        public ObjectSet<CompetencyCategoryCount> CompetencyCategoryCounts {
            get {
                if ((_CompetencyCategoryCounts == null)) {
                    _CompetencyCategoryCounts = CreateObjectSet<CompetencyCategoryCount>("CompetencyCategoryCounts");
                }
                return _CompetencyCategoryCounts;
            }
        }
        public ObjectSet<CompetencyLevelCount> CompetencyLevelCounts {
            get {
                if ((_CompetencyLevelCounts == null)) {
                    _CompetencyLevelCounts = CreateObjectSet<CompetencyLevelCount>("CompetencyLevelCounts");
                }
                return _CompetencyLevelCounts;
            }
        }
        public ObjectSet<CompetencyTypeCount> CompetencyTypeCounts {
            get {
                if ((_CompetencyTypeCounts == null)) {
                    _CompetencyTypeCounts = CreateObjectSet<CompetencyTypeCount>("CompetencyTypeCounts");
                }
                return _CompetencyTypeCounts;
            }
        }
        public ObjectSet<ContinentCount> ContinentCounts {
            get {
                if ((_ContinentCounts == null)) {
                    _ContinentCounts = CreateObjectSet<ContinentCount>("ContinentCounts");
                }
                return _ContinentCounts;
            }
        }
        public ObjectSet<UserGuide> UserGuides {
            get {
                if ((_UserGuides == null)) {
                    _UserGuides = CreateObjectSet<UserGuide>("UserGuides");
                }
                return _UserGuides;
            }
        }
        public ObjectSet<View_UserLogOnDateOnly> View_UserLogOnDateOnly {
            get {
                if ((_View_UserLogOnDateOnly == null)) {
                    _View_UserLogOnDateOnly = CreateObjectSet<View_UserLogOnDateOnly>("View_UserLogOnDateOnly");
                }
                return _View_UserLogOnDateOnly;
            }
        }
        public ObjectSet<View_UserLogOnUniqueTotalUser> View_UserLogOnUniqueTotalUser {
            get {
                if ((_View_UserLogOnUniqueTotalUser == null)) {
                    _View_UserLogOnUniqueTotalUser = CreateObjectSet<View_UserLogOnUniqueTotalUser>("View_UserLogOnUniqueTotalUser");
                }
                return _View_UserLogOnUniqueTotalUser;
            }
        }
        public ObjectSet<View_UserLogOnTotal> View_UserLogOnTotal {
            get {
                if ((_View_UserLogOnTotal == null)) {
                    _View_UserLogOnTotal = CreateObjectSet<View_UserLogOnTotal>("View_UserLogOnTotal");
                }
                return _View_UserLogOnTotal;
            }
        }
        public ObjectSet<View_UserLogOnUniqueTotal> View_UserLogOnUniqueTotal {
            get {
                if ((_View_UserLogOnUniqueTotal == null)) {
                    _View_UserLogOnUniqueTotal = CreateObjectSet<View_UserLogOnUniqueTotal>("View_UserLogOnUniqueTotal");
                }
                return _View_UserLogOnUniqueTotal;
            }
        }
        public ObjectSet<View_UserGuide_Counts> View_UserGuide_Counts {
            get {
                if ((_View_UserGuide_Counts == null)) {
                    _View_UserGuide_Counts = CreateObjectSet<View_UserGuide_Counts>("View_UserGuide_Counts");
                }
                return _View_UserGuide_Counts;
            }
        }
        public ObjectSet<View_UserGuides_UserGuideCounts> View_UserGuides_UserGuideCounts {
            get {
                if ((_View_UserGuides_UserGuideCounts == null)) {
                    _View_UserGuides_UserGuideCounts = CreateObjectSet<View_UserGuides_UserGuideCounts>("View_UserGuides_UserGuideCounts");
                }
                return _View_UserGuides_UserGuideCounts;
            }
        }
        public ObjectSet<View_CoursesNotAssigned> View_CoursesNotAssigned {
            get {
                if ((_View_CoursesNotAssigned == null)) {
                    _View_CoursesNotAssigned = CreateObjectSet<View_CoursesNotAssigned>("View_CoursesNotAssigned");
                }
                return _View_CoursesNotAssigned;
            }
        }
        public ObjectSet<View_CourseCounts> View_CourseCounts {
            get {
                if ((_View_CourseCounts == null)) {
                    _View_CourseCounts = CreateObjectSet<View_CourseCounts>("View_CourseCounts");
                }
                return _View_CourseCounts;
            }
        }

        public void AddToView_Formal_Courses(View_Formal_Courses view_Formal_Courses) {
            base.AddObject("View_Formal_Courses", view_Formal_Courses);
        }
        public void AddToInformalCourseBullets(InformalCourseBullet informalCourseBullet) {
            base.AddObject("InformalCourseBullets", informalCourseBullet);
        }
        public void AddToCompetencyTypes(CompetencyType competencyType) {
            base.AddObject("CompetencyTypes", competencyType);
        }
        public void AddToView_Informal_Courses(View_Informal_Courses view_Informal_Courses) {
            base.AddObject("View_Informal_Courses", view_Informal_Courses);
        }
        public void AddToCompetencies(Competency competency) {
            base.AddObject("Competencies", competency);
        }
        public void AddToCompetencyCategories(CompetencyCategory competencyCategory) {
            base.AddObject("CompetencyCategories", competencyCategory);
        }
        public void AddToCompetencyLevels(CompetencyLevel competencyLevel) {
            base.AddObject("CompetencyLevels", competencyLevel);
        }
        public void AddToContinents(Continent continent) {
            base.AddObject("Continents", continent);
        }
        public void AddToPerformanceContributions(PerformanceContribution performanceContribution) {
            base.AddObject("PerformanceContributions", performanceContribution);
        }
        public void AddToCourses(Cours cours) {
            base.AddObject("Courses", cours);
        }
        public void AddToCourseTypes(CourseType courseType) {
            base.AddObject("CourseTypes", courseType);
        }
        public void AddToFormalCourses(FormalCours formalCours) {
            base.AddObject("FormalCourses", formalCours);
        }
        public void AddToInformalCourseHeaders(InformalCourseHeader informalCourseHeader) {
            base.AddObject("InformalCourseHeaders", informalCourseHeader);
        }
        public void AddToInformalCourses(InformalCours informalCours) {
            base.AddObject("InformalCourses", informalCours);
        }
        public void AddToUserGuideCounts(UserGuideCount userGuideCount) {
            base.AddObject("UserGuideCounts", userGuideCount);
        }
        public void AddToUserLogOns(UserLogOn userLogOn) {
            base.AddObject("UserLogOns", userLogOn);
        }
        public void AddToUsers(User user) {
            base.AddObject("Users", user);
        }
        public void AddToInstructions(Instruction instruction) {
            base.AddObject("Instructions", instruction);
        }
        public void AddToCompetencyCategoryCounts(CompetencyCategoryCount competencyCategoryCount) {
            base.AddObject("CompetencyCategoryCounts", competencyCategoryCount);
        }
        public void AddToCompetencyLevelCounts(CompetencyLevelCount competencyLevelCount) {
            base.AddObject("CompetencyLevelCounts", competencyLevelCount);
        }
        public void AddToCompetencyTypeCounts(CompetencyTypeCount competencyTypeCount) {
            base.AddObject("CompetencyTypeCounts", competencyTypeCount);
        }
        public void AddToContinentCounts(ContinentCount continentCount) {
            base.AddObject("ContinentCounts", continentCount);
        }
        public void AddToUserGuides(UserGuide userGuide) {
            base.AddObject("UserGuides", userGuide);
        }
        public void AddToView_UserLogOnDateOnly(View_UserLogOnDateOnly view_UserLogOnDateOnly) {
            base.AddObject("View_UserLogOnDateOnly", view_UserLogOnDateOnly);
        }
        public void AddToView_UserLogOnUniqueTotalUser(View_UserLogOnUniqueTotalUser view_UserLogOnUniqueTotalUser) {
            base.AddObject("View_UserLogOnUniqueTotalUser", view_UserLogOnUniqueTotalUser);
        }
        public void AddToView_UserLogOnTotal(View_UserLogOnTotal view_UserLogOnTotal) {
            base.AddObject("View_UserLogOnTotal", view_UserLogOnTotal);
        }
        public void AddToView_UserLogOnUniqueTotal(View_UserLogOnUniqueTotal view_UserLogOnUniqueTotal) {
            base.AddObject("View_UserLogOnUniqueTotal", view_UserLogOnUniqueTotal);
        }
        public void AddToView_UserGuide_Counts(View_UserGuide_Counts view_UserGuide_Counts) {
            base.AddObject("View_UserGuide_Counts", view_UserGuide_Counts);
        }
        public void AddToView_UserGuides_UserGuideCounts(View_UserGuides_UserGuideCounts view_UserGuides_UserGuideCounts) {
            base.AddObject("View_UserGuides_UserGuideCounts", view_UserGuides_UserGuideCounts);
        }
        public void AddToView_CoursesNotAssigned(View_CoursesNotAssigned view_CoursesNotAssigned) {
            base.AddObject("View_CoursesNotAssigned", view_CoursesNotAssigned);
        }
        public void AddToView_CourseCounts(View_CourseCounts view_CourseCounts) {
            base.AddObject("View_CourseCounts", view_CourseCounts);
        }
    }
}
