<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LeadershipLearningGuide.aspx.cs" Inherits="QuaraDor.LeadershipLearningGuide" %>
<!DOCTYPE html>
<html>
<head>
    <title>Leadership Learning Guide - PDF</title>
</head>
<body>
    <p>No courses have been chosen yet, so there is no guide to download. <a href="Home.aspx">Build your guide</a>.</p>
</body>
</html>
