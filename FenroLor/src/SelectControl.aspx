<%@ Page language="c#" Inherits="FenroLor.SelectControl" %>
<%@ Register TagPrefix="bra" Namespace="Bravaria.Web.UI.WebControls" Assembly="Bravaria" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title>SelectControl</title></head>
<body>
<form id="Form1" method="post" runat="server">
	<asp:Label id="Label2" runat="server">产品：</asp:Label>
	<bra:SelectControl id="SelectControl1" runat="server" Sql="select productid,productname,unitprice from products"
		DisplayField="productname" Title="产品" ConnString="SelectconnectString">
		<bra:FieldItem FieldEn="productid" FieldCn="产品编号" FieldType="Number" />
		<bra:FieldItem FieldEn="productname" FieldCn="产品名称" FieldType="VarChar" />
		<bra:FieldItem FieldEn="unitprice" FieldCn="单价" FieldType="Number" />
	</bra:SelectControl>
	<asp:Button id="Button2" runat="server" Text="取值" />
	<br />
	<asp:Label id="Label3" runat="server">订单：</asp:Label>
	<bra:SelectControl id="SelectControl2" runat="server" ParaCount="2"
		Sql="select orderid,customerid,employeeid from orders where orderid>{0} and employeeid={1}"
		DisplayField="orderid" Title="订单" ConnString="SelectconnectString">
		<bra:FieldItem FieldEn="orderid" FieldCn="订单编号" FieldType="Number" />
		<bra:FieldItem FieldEn="customerid" FieldCn="客户" FieldType="VarChar" />
		<bra:FieldItem FieldEn="employeeid" FieldCn="雇员" FieldType="Number" />
	</bra:SelectControl>
	<br />
	<bra:SelectControl id="Selectcontrol3" runat="server" AutoPostBack="True" Sql="select productid,productname from products"
		DisplayField="productname" Title="产品" ConnString="SelectconnectString">
		<bra:FieldItem FieldEn="productid" FieldCn="产品编号" FieldType="Number" />
		<bra:FieldItem FieldEn="productname" FieldCn="产品名称" FieldType="VarChar" />
	</bra:SelectControl>
	<asp:Label id="Label1" runat="server" />
</form>
</body>
</html>
