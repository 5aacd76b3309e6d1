<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LogOff.aspx.cs" Inherits="QuaraDor.LogOff" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Leadership Learning Guide - Logged off</title>
</head>
<body>
    <h1>Leadership Learning Guide</h1>
    <p>You have logged off. Thank you for using the Leadership Learning Guide.</p>
</body>
</html>
