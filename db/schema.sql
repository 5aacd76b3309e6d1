-- QuaraDor schema for MariaDB 10.11: the 21 tables and 10 views named as the entity sets in
-- src/Business name them. Loaded once into an empty database (setup.sh), after it db/seed.sql.
--
-- Delete rules: a course takes its formal and informal links with it, and an informal link its
-- bullets. A lookup row (position type, level, ...) cannot be deleted while a link uses it; usage
-- rows never block a delete: the per-list counts go with their row, a guide count keeps its row
-- with the id set to NULL.

SET NAMES utf8mb4;

CREATE TABLE Courses (
    CourseId INT NOT NULL AUTO_INCREMENT,
    Description TEXT NOT NULL,
    PRIMARY KEY (CourseId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE CourseTypes (
    CourseTypeId INT NOT NULL AUTO_INCREMENT,
    Name VARCHAR(255) NOT NULL,
    PRIMARY KEY (CourseTypeId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE CompetencyTypes (
    CompetencyTypeId INT NOT NULL AUTO_INCREMENT,
    Name VARCHAR(255) NOT NULL,
    Enabled TINYINT(1) NOT NULL DEFAULT 1,
    SortOrder INT NOT NULL DEFAULT 0,
    PRIMARY KEY (CompetencyTypeId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE CompetencyLevels (
    CompetencyLevelId INT NOT NULL AUTO_INCREMENT,
    Name VARCHAR(255) NOT NULL,
    Enabled TINYINT(1) NOT NULL DEFAULT 1,
    SortOrder INT NOT NULL DEFAULT 0,
    PRIMARY KEY (CompetencyLevelId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE CompetencyCategories (
    CompetencyCategoryId INT NOT NULL AUTO_INCREMENT,
    Name VARCHAR(255) NOT NULL,
    Enabled TINYINT(1) NOT NULL DEFAULT 1,
    SortOrder INT NOT NULL DEFAULT 0,
    PRIMARY KEY (CompetencyCategoryId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Continents (
    ContinentId INT NOT NULL AUTO_INCREMENT,
    Name VARCHAR(255) NOT NULL,
    Enabled TINYINT(1) NOT NULL DEFAULT 1,
    SortOrder INT NOT NULL DEFAULT 0,
    PRIMARY KEY (ContinentId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE PerformanceContributions (
    PerformanceContributionId INT NOT NULL AUTO_INCREMENT,
    Name VARCHAR(255) NOT NULL,
    Enabled TINYINT(1) NOT NULL DEFAULT 1,
    PRIMARY KEY (PerformanceContributionId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Competencies (
    CompetencyId INT NOT NULL AUTO_INCREMENT,
    Description TEXT NOT NULL,
    PRIMARY KEY (CompetencyId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE InformalCourseHeaders (
    InformalCourseHeaderId INT NOT NULL AUTO_INCREMENT,
    Description TEXT NOT NULL,
    SortOrder INT NOT NULL DEFAULT 0,
    PRIMARY KEY (InformalCourseHeaderId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE FormalCourses (
    FormalCourseId INT NOT NULL AUTO_INCREMENT,
    CourseId INT NOT NULL,
    CompetencyTypeId INT NOT NULL,
    CompetencyLevelId INT NOT NULL,
    CompetencyCategoryId INT NOT NULL,
    ContinentId INT NOT NULL,
    PerformanceContributionId INT NOT NULL,
    CompetencyId INT NOT NULL,
    OnlineLearning TINYINT(1) NOT NULL DEFAULT 0,
    SortOrder INT NOT NULL DEFAULT 0,
    PRIMARY KEY (FormalCourseId),
    CONSTRAINT FK_FormalCourses_Courses FOREIGN KEY (CourseId) REFERENCES Courses (CourseId) ON DELETE CASCADE,
    CONSTRAINT FK_FormalCourses_CompetencyTypes FOREIGN KEY (CompetencyTypeId) REFERENCES CompetencyTypes (CompetencyTypeId),
    CONSTRAINT FK_FormalCourses_CompetencyLevels FOREIGN KEY (CompetencyLevelId) REFERENCES CompetencyLevels (CompetencyLevelId),
    CONSTRAINT FK_FormalCourses_CompetencyCategories FOREIGN KEY (CompetencyCategoryId) REFERENCES CompetencyCategories (CompetencyCategoryId),
    CONSTRAINT FK_FormalCourses_Continents FOREIGN KEY (ContinentId) REFERENCES Continents (ContinentId),
    CONSTRAINT FK_FormalCourses_PerformanceContributions FOREIGN KEY (PerformanceContributionId) REFERENCES PerformanceContributions (PerformanceContributionId),
    CONSTRAINT FK_FormalCourses_Competencies FOREIGN KEY (CompetencyId) REFERENCES Competencies (CompetencyId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE InformalCourses (
    InformalCourseId INT NOT NULL AUTO_INCREMENT,
    InformalCourseHeaderId INT NOT NULL,
    CourseId INT NOT NULL,
    CompetencyId INT NOT NULL,
    CompetencyLevelId INT NOT NULL,
    PerformanceContributionId INT NOT NULL,
    CompetencyTypeId INT NOT NULL,
    SortOrder INT NOT NULL DEFAULT 0,
    PRIMARY KEY (InformalCourseId),
    CONSTRAINT FK_InformalCourses_InformalCourseHeaders FOREIGN KEY (InformalCourseHeaderId) REFERENCES InformalCourseHeaders (InformalCourseHeaderId),
    CONSTRAINT FK_InformalCourses_Courses FOREIGN KEY (CourseId) REFERENCES Courses (CourseId) ON DELETE CASCADE,
    CONSTRAINT FK_InformalCourses_Competencies FOREIGN KEY (CompetencyId) REFERENCES Competencies (CompetencyId),
    CONSTRAINT FK_InformalCourses_CompetencyLevels FOREIGN KEY (CompetencyLevelId) REFERENCES CompetencyLevels (CompetencyLevelId),
    CONSTRAINT FK_InformalCourses_PerformanceContributions FOREIGN KEY (PerformanceContributionId) REFERENCES PerformanceContributions (PerformanceContributionId),
    CONSTRAINT FK_InformalCourses_CompetencyTypes FOREIGN KEY (CompetencyTypeId) REFERENCES CompetencyTypes (CompetencyTypeId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE InformalCourseBullets (
    InformalCourseBulletId INT NOT NULL AUTO_INCREMENT,
    Description TEXT NOT NULL,
    InformalCourseId INT NOT NULL,
    SortOrder INT NOT NULL DEFAULT 0,
    PRIMARY KEY (InformalCourseBulletId),
    CONSTRAINT FK_InformalCourseBullets_InformalCourses FOREIGN KEY (InformalCourseId) REFERENCES InformalCourses (InformalCourseId) ON DELETE CASCADE
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Instructions (
    InstructionId INT NOT NULL AUTO_INCREMENT,
    InstructionText MEDIUMTEXT NOT NULL,
    PRIMARY KEY (InstructionId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE Users (
    UserId INT NOT NULL AUTO_INCREMENT,
    LogOnId VARCHAR(50) NOT NULL,
    PasswordHash VARCHAR(128) NOT NULL,
    PasswordSalt VARCHAR(64) NOT NULL,
    PRIMARY KEY (UserId),
    UNIQUE KEY UQ_Users_LogOnId (LogOnId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE UserLogOns (
    UserLogOnId BIGINT NOT NULL AUTO_INCREMENT,
    UserId VARCHAR(100) NOT NULL,
    UsageDate DATETIME NOT NULL,
    PRIMARY KEY (UserLogOnId),
    KEY IX_UserLogOns_UsageDate (UsageDate)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE UserGuides (
    UserGuideId INT NOT NULL AUTO_INCREMENT,
    UsageDate DATETIME NOT NULL,
    PRIMARY KEY (UserGuideId)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE UserGuideCounts (
    UserGuideCountId BIGINT NOT NULL AUTO_INCREMENT,
    CompetencyTypeId INT NULL,
    CompetencyLevelId INT NULL,
    CompetencyCategoryId INT NULL,
    ContinentId INT NULL,
    PerformanceContributionId INT NULL,
    CompetencyId INT NULL,
    CourseTypeId INT NOT NULL,
    OnlineLearning TINYINT(1) NOT NULL DEFAULT 0,
    InformalCourseHeaderId INT NULL,
    UserGuideId INT NOT NULL,
    PRIMARY KEY (UserGuideCountId),
    CONSTRAINT FK_UserGuideCounts_CompetencyTypes FOREIGN KEY (CompetencyTypeId) REFERENCES CompetencyTypes (CompetencyTypeId) ON DELETE SET NULL,
    CONSTRAINT FK_UserGuideCounts_CompetencyLevels FOREIGN KEY (CompetencyLevelId) REFERENCES CompetencyLevels (CompetencyLevelId) ON DELETE SET NULL,
    CONSTRAINT FK_UserGuideCounts_CompetencyCategories FOREIGN KEY (CompetencyCategoryId) REFERENCES CompetencyCategories (CompetencyCategoryId) ON DELETE SET NULL,
    CONSTRAINT FK_UserGuideCounts_Continents FOREIGN KEY (ContinentId) REFERENCES Continents (ContinentId) ON DELETE SET NULL,
    CONSTRAINT FK_UserGuideCounts_PerformanceContributions FOREIGN KEY (PerformanceContributionId) REFERENCES PerformanceContributions (PerformanceContributionId) ON DELETE SET NULL,
    CONSTRAINT FK_UserGuideCounts_Competencies FOREIGN KEY (CompetencyId) REFERENCES Competencies (CompetencyId) ON DELETE SET NULL,
    CONSTRAINT FK_UserGuideCounts_CourseTypes FOREIGN KEY (CourseTypeId) REFERENCES CourseTypes (CourseTypeId),
    CONSTRAINT FK_UserGuideCounts_InformalCourseHeaders FOREIGN KEY (InformalCourseHeaderId) REFERENCES InformalCourseHeaders (InformalCourseHeaderId) ON DELETE SET NULL,
    CONSTRAINT FK_UserGuideCounts_UserGuides FOREIGN KEY (UserGuideId) REFERENCES UserGuides (UserGuideId) ON DELETE CASCADE
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE CompetencyTypeCounts (
    CompetencyTypeCountId BIGINT NOT NULL AUTO_INCREMENT,
    CompetencyTypeId INT NOT NULL,
    UsageDate DATETIME NOT NULL,
    PRIMARY KEY (CompetencyTypeCountId),
    KEY IX_CompetencyTypeCounts_UsageDate (UsageDate),
    CONSTRAINT FK_CompetencyTypeCounts_CompetencyTypes FOREIGN KEY (CompetencyTypeId) REFERENCES CompetencyTypes (CompetencyTypeId) ON DELETE CASCADE
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE CompetencyLevelCounts (
    CompetencyLevelCountId BIGINT NOT NULL AUTO_INCREMENT,
    CompetencyLevelId INT NOT NULL,
    UsageDate DATETIME NOT NULL,
    PRIMARY KEY (CompetencyLevelCountId),
    KEY IX_CompetencyLevelCounts_UsageDate (UsageDate),
    CONSTRAINT FK_CompetencyLevelCounts_CompetencyLevels FOREIGN KEY (CompetencyLevelId) REFERENCES CompetencyLevels (CompetencyLevelId) ON DELETE CASCADE
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE CompetencyCategoryCounts (
    CompetencyCategoryCountId BIGINT NOT NULL AUTO_INCREMENT,
    CompetencyCategoryId INT NOT NULL,
    UsageDate DATETIME NOT NULL,
    PRIMARY KEY (CompetencyCategoryCountId),
    KEY IX_CompetencyCategoryCounts_UsageDate (UsageDate),
    CONSTRAINT FK_CompetencyCategoryCounts_CompetencyCategories FOREIGN KEY (CompetencyCategoryId) REFERENCES CompetencyCategories (CompetencyCategoryId) ON DELETE CASCADE
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE ContinentCounts (
    ContinentCountId BIGINT NOT NULL AUTO_INCREMENT,
    ContinentId INT NOT NULL,
    UsageDate DATETIME NOT NULL,
    PRIMARY KEY (ContinentCountId),
    KEY IX_ContinentCounts_UsageDate (UsageDate),
    CONSTRAINT FK_ContinentCounts_Continents FOREIGN KEY (ContinentId) REFERENCES Continents (ContinentId) ON DELETE CASCADE
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Views ----------------------------------------------------------------------------------------

CREATE VIEW View_Formal_Courses AS
SELECT f.FormalCourseId, f.CourseId, f.CompetencyTypeId, f.CompetencyLevelId, f.CompetencyCategoryId,
       f.ContinentId, f.PerformanceContributionId, f.CompetencyId,
       c.Description AS CourseName,
       cl.Name AS CompetencyLevelName, pc.Name AS PerformanceContributionName,
       pc.Enabled AS PerformanceContributionEnabled,
       cc.Name AS CompetencyCategoryName, cc.Enabled AS CompetencyCategoryEnabled,
       ct.Name AS CompetencyTypeName, ct.Enabled AS CompetencyTypeEnabled,
       cp.Description AS Competency,
       co.Name AS ContinentName, co.Enabled AS ContinentEnabled, cl.Enabled AS CompetencyLevelEnabled,
       ct.SortOrder AS CompetencyTypeSortOrder, cl.SortOrder AS CompetencyLevelSortOrder,
       cc.SortOrder AS CompetencyCategorySortOrder, co.SortOrder AS ContinentSortOrder,
       f.OnlineLearning, f.SortOrder
FROM FormalCourses f
JOIN Courses c ON c.CourseId = f.CourseId
JOIN CompetencyTypes ct ON ct.CompetencyTypeId = f.CompetencyTypeId
JOIN CompetencyLevels cl ON cl.CompetencyLevelId = f.CompetencyLevelId
JOIN CompetencyCategories cc ON cc.CompetencyCategoryId = f.CompetencyCategoryId
JOIN Continents co ON co.ContinentId = f.ContinentId
JOIN PerformanceContributions pc ON pc.PerformanceContributionId = f.PerformanceContributionId
JOIN Competencies cp ON cp.CompetencyId = f.CompetencyId;

CREATE VIEW View_Informal_Courses AS
SELECT i.InformalCourseHeaderId, i.CourseId, i.CompetencyId, i.CompetencyLevelId, i.PerformanceContributionId,
       cp.Description AS Competency, h.Description AS CourseHeader,
       cl.Name AS CompetencyLevelName, cl.Enabled AS CompetencyLevelEnabled,
       pc.Name AS PerformanceContributionName, pc.Enabled AS PerformanceContributionEnabled,
       c.Description AS CourseName,
       i.CompetencyTypeId, ct.Name AS CompetencyTypeName, ct.Enabled AS CompetencyTypeEnabled,
       ct.SortOrder AS CompetencyTypeSortOrder, cl.SortOrder AS CompetencyLevelSortOrder,
       h.SortOrder AS InformalCourseHeaderSortOrder,
       i.InformalCourseId, i.SortOrder
FROM InformalCourses i
JOIN Courses c ON c.CourseId = i.CourseId
JOIN InformalCourseHeaders h ON h.InformalCourseHeaderId = i.InformalCourseHeaderId
JOIN CompetencyTypes ct ON ct.CompetencyTypeId = i.CompetencyTypeId
JOIN CompetencyLevels cl ON cl.CompetencyLevelId = i.CompetencyLevelId
JOIN PerformanceContributions pc ON pc.PerformanceContributionId = i.PerformanceContributionId
JOIN Competencies cp ON cp.CompetencyId = i.CompetencyId;

-- Courses with neither a formal nor an informal link.
CREATE VIEW View_CoursesNotAssigned AS
SELECT c.CourseId, c.Description, f.FormalCourseId, i.InformalCourseId
FROM Courses c
LEFT JOIN FormalCourses f ON f.CourseId = c.CourseId
LEFT JOIN InformalCourses i ON i.CourseId = c.CourseId
WHERE f.FormalCourseId IS NULL AND i.InformalCourseId IS NULL;

-- One row of totals; CourseCount is the number of courses.
CREATE VIEW View_CourseCounts AS
SELECT 1 AS CountId,
       (SELECT COUNT(*) FROM Courses) AS CourseCount,
       (SELECT COUNT(*) FROM FormalCourses) AS FormalCourseCount,
       (SELECT COUNT(*) FROM InformalCourses) AS InformalCourseCount,
       (SELECT COUNT(*) FROM InformalCourseBullets) AS BulletCount,
       (SELECT COUNT(DISTINCT CourseId) FROM FormalCourses) AS FormalCourseDistinctCount,
       (SELECT COUNT(DISTINCT CourseId) FROM InformalCourses) AS InformalCourseDistinctCount;

CREATE VIEW View_UserLogOnDateOnly AS
SELECT UserLogOnId, UserId, DATE(UsageDate) AS UsageDate
FROM UserLogOns;

CREATE VIEW View_UserLogOnTotal AS
SELECT ROW_NUMBER() OVER (ORDER BY DATE(UsageDate)) AS ID, DATE(UsageDate) AS UsageDate, COUNT(*) AS Count
FROM UserLogOns
GROUP BY DATE(UsageDate);

CREATE VIEW View_UserLogOnUniqueTotal AS
SELECT ROW_NUMBER() OVER (ORDER BY DATE(UsageDate)) AS ID, DATE(UsageDate) AS UsageDate, COUNT(DISTINCT UserId) AS Count
FROM UserLogOns
GROUP BY DATE(UsageDate);

CREATE VIEW View_UserLogOnUniqueTotalUser AS
SELECT DATE(UsageDate) AS UsageDate, UserId, COUNT(*) AS Count,
       ROW_NUMBER() OVER (ORDER BY DATE(UsageDate), UserId) AS ID
FROM UserLogOns
GROUP BY DATE(UsageDate), UserId;

CREATE VIEW View_UserGuides_UserGuideCounts AS
SELECT g.UserGuideId, g.UsageDate, n.UserGuideCountId,
       n.CompetencyTypeId, n.CompetencyLevelId, n.CompetencyCategoryId, n.ContinentId,
       n.PerformanceContributionId, n.CompetencyId, n.CourseTypeId, n.OnlineLearning, n.InformalCourseHeaderId
FROM UserGuides g
JOIN UserGuideCounts n ON n.UserGuideId = g.UserGuideId;

CREATE VIEW View_UserGuide_Counts AS
SELECT ROW_NUMBER() OVER (ORDER BY DATE(g.UsageDate)) AS ID, DATE(g.UsageDate) AS UsageDate,
       n.CompetencyTypeId, n.CompetencyLevelId, n.CompetencyCategoryId, n.ContinentId,
       n.PerformanceContributionId, n.CompetencyId, n.CourseTypeId, n.OnlineLearning, n.InformalCourseHeaderId,
       COUNT(*) AS UsageCount
FROM UserGuides g
JOIN UserGuideCounts n ON n.UserGuideId = g.UserGuideId
GROUP BY DATE(g.UsageDate), n.CompetencyTypeId, n.CompetencyLevelId, n.CompetencyCategoryId, n.ContinentId,
         n.PerformanceContributionId, n.CompetencyId, n.CourseTypeId, n.OnlineLearning, n.InformalCourseHeaderId;
