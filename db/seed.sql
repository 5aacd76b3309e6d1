-- Rows a fresh QuaraDor install needs, loaded once after db/schema.sql. The pages name some of
-- these ids: instructions 1 and 2, course types 1 and 2, position type 2 (Corporate: brand
-- category 5, continent 6) and 3 (Administrative Professional: level 14, brand category 6,
-- continent 7, performance contribution 6). The sample courses let the guide show something.

SET NAMES utf8mb4;

INSERT INTO Instructions (InstructionId, InstructionText) VALUES
(1, '<p>Choose your position type, leadership level, brand category and continent, then pick a performance contribution and a competency. Tick the formal and self-directed courses you want to take and save your Leadership Learning Guide.</p>'),
(2, '<p><strong>Disclaimer:</strong> The Leadership Learning Guide suggests learning activities only. Course availability, dates and costs are set by each learning provider and may change without notice.</p>');

INSERT INTO CourseTypes (CourseTypeId, Name) VALUES
(1, 'Formal'),
(2, 'Informal');

INSERT INTO CompetencyTypes (CompetencyTypeId, Name, Enabled, SortOrder) VALUES
(1, 'Property', 1, 1),
(2, 'Corporate', 1, 2),
(3, 'Administrative Professional', 1, 3);

INSERT INTO CompetencyLevels (CompetencyLevelId, Name, Enabled, SortOrder) VALUES
(1, 'Executive', 1, 1),
(2, 'Senior Leader', 1, 2),
(3, 'Manager', 1, 3),
(4, 'Supervisor', 1, 4),
(14, 'Administrative Professional', 1, 14);

INSERT INTO CompetencyCategories (CompetencyCategoryId, Name, Enabled, SortOrder) VALUES
(1, 'Luxury', 1, 1),
(2, 'Full Service', 1, 2),
(3, 'Select Service', 1, 3),
(4, 'Extended Stay', 1, 4),
(5, 'Corporate', 1, 5),
(6, 'Administrative Professional', 1, 6);

INSERT INTO Continents (ContinentId, Name, Enabled, SortOrder) VALUES
(1, 'North America', 1, 1),
(2, 'Latin America', 1, 2),
(3, 'Europe', 1, 3),
(4, 'Middle East & Africa', 1, 4),
(5, 'Asia Pacific', 1, 5),
(6, 'Corporate', 1, 6),
(7, 'Global', 1, 7);

INSERT INTO PerformanceContributions (PerformanceContributionId, Name, Enabled) VALUES
(1, 'Delivers Results', 1),
(2, 'Develops People', 1),
(3, 'Builds Relationships', 1),
(4, 'Serves Guests', 1),
(5, 'Drives Innovation', 1),
(6, 'Supports the Team', 1);

INSERT INTO Competencies (CompetencyId, Description) VALUES
(1, 'Communication'),
(2, 'Decision Making'),
(3, 'Coaching and Developing Others'),
(4, 'Customer Focus'),
(5, 'Planning and Organizing'),
(6, 'Business Acumen');

INSERT INTO InformalCourseHeaders (InformalCourseHeaderId, Description, SortOrder) VALUES
(1, 'On-the-Job Experiences', 1),
(2, 'Reading', 2),
(3, 'Online Resources', 3);

INSERT INTO Courses (CourseId, Description) VALUES
(1, 'Leading High-Performance Teams'),
(2, 'Effective Business Communication'),
(3, 'Decision Making Essentials (e-learning)'),
(4, 'Coaching for Results'),
(5, 'Present a topic at your next team meeting'),
(6, 'Read "Crucial Conversations: Tools for Talking When Stakes Are High"'),
(7, 'Shadow a senior leader for a day'),
(8, 'Managing Priorities and Time'),
(9, 'Financial Basics for Managers');

-- CourseId, position type, level, brand category, continent, contribution, competency.
INSERT INTO FormalCourses (FormalCourseId, CourseId, CompetencyTypeId, CompetencyLevelId, CompetencyCategoryId,
                           ContinentId, PerformanceContributionId, CompetencyId, OnlineLearning, SortOrder) VALUES
(1, 1, 1, 3, 1, 1, 1, 1, 0, 1),
(2, 2, 1, 3, 1, 1, 1, 1, 0, 2),
(3, 3, 1, 3, 1, 1, 1, 1, 1, 1),
(4, 4, 1, 3, 1, 1, 2, 3, 0, 1),
(5, 1, 1, 2, 2, 3, 1, 1, 0, 1),
(6, 2, 2, 2, 5, 6, 1, 1, 0, 1),
(7, 3, 2, 2, 5, 6, 1, 2, 1, 1),
(8, 8, 3, 14, 6, 7, 6, 5, 0, 1),
(9, 2, 3, 14, 6, 7, 6, 1, 1, 1);

-- Header, CourseId, competency, level, contribution, position type.
INSERT INTO InformalCourses (InformalCourseId, InformalCourseHeaderId, CourseId, CompetencyId, CompetencyLevelId,
                             PerformanceContributionId, CompetencyTypeId, SortOrder) VALUES
(1, 1, 5, 1, 3, 1, 1, 1),
(2, 2, 6, 1, 3, 1, 1, 1),
(3, 1, 7, 3, 3, 2, 1, 1),
(4, 2, 6, 1, 2, 1, 2, 1),
(5, 1, 5, 5, 14, 6, 3, 1);

INSERT INTO InformalCourseBullets (InformalCourseId, Description, SortOrder) VALUES
(1, 'Pick a topic your team needs to know about', 1),
(1, 'Prepare a ten-minute summary with one example', 2),
(1, 'Ask two colleagues for feedback afterwards', 3),
(2, 'Read chapters 1 to 3', 1),
(2, 'Try one technique in a conversation this week', 2),
(3, 'Agree on what you want to observe beforehand', 1),
(3, 'Write down three things you will do differently', 2),
(5, 'Offer to present the monthly office update', 1);

-- The admin: LogOnId administrator, password Admin123. PasswordHash is the lower-case hex SHA-256 of
-- PasswordSalt followed by the password, as BusinessLayer computes it.
SET @salt = LEFT(SHA2(CONCAT(RAND(), NOW(6)), 256), 32);
INSERT INTO Users (UserId, LogOnId, PasswordSalt, PasswordHash) VALUES
(1, 'administrator', @salt, SHA2(CONCAT(@salt, 'Admin123'), 256));
