<%@ Application Codebehind="Global.asax.cs" Inherits="zenneNor.Global" Language="C#" %>
