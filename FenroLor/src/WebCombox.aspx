<%@ Page language="c#" Inherits="FenroLor.WebCombox" %>
<%@ Register TagPrefix="bra" Namespace="Bravaria.Web.UI.WebControls" Assembly="Bravaria" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>WebCombox</title></head>
<body>
<form id="Form1" method="post" runat="server">
	<asp:Label id="Label2" runat="server">产品：</asp:Label>
	<bra:WebCombox id="WebCombox1" runat="server" DataTextField="productname" />
	<bra:WebCombox id="WebCombox2" runat="server" DataTextField="unitprice" />
	<asp:Button id="Button1" runat="server" Text="取值" />
	<asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
