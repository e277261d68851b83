<%@ Page language="c#" Inherits="Bravaria.Web.UI.WebControls.Select" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
<title></title>
<script language="javascript">
// The opener's SelectControl whose id matches conid (lower-cased by the page's code).
function findControl(conid)
{
	var id = conid.replace(/[$:]/g, '_');
	var all = opener.document.getElementsByTagName('*');
	for (var i = 0; i < all.length; i++)
		if (all[i].id && all[i].id.toLowerCase() == id) return all[i];
	return null;
}
function loaddata(conid)
{
	var c = findControl(conid);
	document.getElementById('txtSql').value = c.getAttribute('sql');
	document.getElementById('txtFE').value = c.getAttribute('fe');
	document.getElementById('txtFC').value = c.getAttribute('fc');
	document.getElementById('txtFT').value = c.getAttribute('ft');
	document.getElementById('txtPage').value = c.getAttribute('title');
	document.getElementById('Button1').click();
}
function dbclick(row, conid)
{
	var c = findControl(conid), values = [];
	for (var i = 0; i < row.cells.length; i++) values.push(row.cells[i].innerText);
	opener.document.getElementById(conid + '_hidden').value = values.join(',');
	c.getElementsByTagName('input')[0].value = row.cells[document.getElementById('txtField').value].innerText;
	var postBack = c.getAttribute('postBack');
	if (postBack != 'no') opener.eval(postBack);
	window.close();
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
	<asp:Label id="Label1" runat="server">查询字段：</asp:Label>
	<asp:DropDownList id="drpField" runat="server" />
	<asp:Label id="Label2" runat="server">值：</asp:Label>
	<asp:TextBox id="txtValue" runat="server" />
	<asp:Button id="btnQuery" runat="server" Text="查询" />
	<asp:Button id="btnCancel" runat="server" Text="关闭" />
	<asp:DataGrid id="drgSelect" runat="server" AllowPaging="True" AllowSorting="True" AutoGenerateColumns="True"
		Width="100%" PagerStyle-Visible="False" />
	<asp:DataGrid id="DataGrid1" runat="server" Visible="False" />
	<asp:LinkButton id="LF" runat="server">首页</asp:LinkButton>
	<asp:LinkButton id="LP" runat="server">上一页</asp:LinkButton>
	<asp:LinkButton id="LN" runat="server">下一页</asp:LinkButton>
	<asp:LinkButton id="LL" runat="server">末页</asp:LinkButton>
	<asp:TextBox id="txtPage" runat="server" Columns="3" />
	<asp:Button id="btnGo" runat="server" Text="转到" />
	<asp:TextBox id="disLable" runat="server" ReadOnly="True" />
	<div style="display:none">
		<input id="txtField" type="text" runat="server" />
		<asp:TextBox id="txtSql" runat="server" />
		<asp:TextBox id="txtFE" runat="server" />
		<asp:TextBox id="txtFC" runat="server" />
		<asp:TextBox id="txtFT" runat="server" />
		<asp:Button id="Button1" runat="server" />
	</div>
</form>
</body>
</html>
