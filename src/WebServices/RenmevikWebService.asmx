<%@ WebService Language="C#" CodeBehind="RenmevikWebService.asmx.cs" Class="QuaraDor.WebServices.RenmevikWebService" %>
