<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SessionTimeout.aspx.cs" Inherits="QuaraDor.SessionTimeout" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Leadership Learning Guide - Session timed out</title>
</head>
<body>
    <h1>Leadership Learning Guide</h1>
    <p>Your session has timed out. Please sign on again to build your guide.</p>
</body>
</html>
