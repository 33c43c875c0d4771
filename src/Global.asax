<%@ Application Inherits="University_Hub.MvcApplication" Language="C#" %>
