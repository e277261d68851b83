<%@ Application Inherits="SelectWeb.GlobalA" %>
