<%@ Application Codebehind="Global.asax.cs" Inherits="Tugas_APL.WebApiApplication" Language="C#" %>
