<%@ Application Codebehind="Global.asax.cs" Inherits="QuaraDor.Global" Language="C#" %>
