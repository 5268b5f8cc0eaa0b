<%@ Page Language="C#" AutoEventWireup="false" Inherits="zentatro.DataPages.TB_AUTUACAO_Repeater" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
	<meta charset="utf-8" />
	<title>Autuações</title>
	<script src="Scripts/jquery.min.js"></script>
	<script src="Scripts/zentatro.js"></script>
</head>
<body>
	<form id="Form1" runat="server">
		<asp:ScriptManager ID="MainScriptManager" runat="server" />
		<telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
		<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
			<h2><asp:Label ID="labModuleTitle" runat="server" Text="Autuações" /></h2>
			<div id="Div1" runat="server">
				<telerik:RadLabel ID="Label1" runat="server" Text="Pesquisa" />
				<div id="___DIVtxtPesquisa" runat="server" style="display: inline">
					<telerik:RadTextBox ID="txtPesquisa" runat="server" Width="300px" />
				</div>
				<asp:Button ID="Button1" runat="server" Text="Pesquisar" UseSubmitBehavior="False" />
				<table border="1" cellspacing="0" cellpadding="3">
				<asp:Repeater ID="Repeater1" runat="server">
					<HeaderTemplate>
						<tr><th>Código</th><th>Nº Autuação</th><th>Data</th><th>Logradouro</th><th>Bairro</th><th>Estabelecimento</th><th>Proprietário</th><th>CPF</th><th>Agente Fiscalizador</th><th></th></tr>
					</HeaderTemplate>
					<ItemTemplate>
						<tr><td><telerik:RadLabel ID="Label3" runat="server" /></td><td><telerik:RadLabel ID="Label6" runat="server" /></td><td><telerik:RadLabel ID="Label9" runat="server" /></td><td><telerik:RadLabel ID="Label12" runat="server" /></td><td><telerik:RadLabel ID="Label15" runat="server" /></td><td><telerik:RadLabel ID="Label21" runat="server" /></td><td><telerik:RadLabel ID="Label24" runat="server" /></td><td><telerik:RadLabel ID="Label30" runat="server" /></td><td><telerik:RadLabel ID="Label33" runat="server" /></td>
							<td><asp:Button ID="Button3" runat="server" Text="Abrir" OnClick="___Button3_OnClick" UseSubmitBehavior="False" /></td></tr>
					</ItemTemplate>
					<AlternatingItemTemplate>
						<tr style="background: #eef"><td><telerik:RadLabel ID="Label4" runat="server" /></td><td><telerik:RadLabel ID="Label7" runat="server" /></td><td><telerik:RadLabel ID="Label10" runat="server" /></td><td><telerik:RadLabel ID="Label13" runat="server" /></td><td><telerik:RadLabel ID="Label16" runat="server" /></td><td><telerik:RadLabel ID="Label22" runat="server" /></td><td><telerik:RadLabel ID="Label25" runat="server" /></td><td><telerik:RadLabel ID="Label31" runat="server" /></td><td><telerik:RadLabel ID="Label34" runat="server" /></td>
							<td><asp:Button ID="Button4" runat="server" Text="Abrir" OnClick="___Button4_OnClick" UseSubmitBehavior="False" /></td></tr>
					</AlternatingItemTemplate>
				</asp:Repeater>
				</table>
				<asp:Panel ID="Pager1" runat="server">
					<asp:Button ID="__Pager1__Button1" runat="server" Text="&lt;&lt;" CommandArgument="F" OnClick="__Pager1__Click" UseSubmitBehavior="False" />
					<asp:Button ID="__Pager1__Button2" runat="server" Text="&lt;" CommandArgument="P" OnClick="__Pager1__Click" UseSubmitBehavior="False" />
					<asp:Button ID="__Pager1__Button3" runat="server" Text="" OnClick="__Pager1__Click" UseSubmitBehavior="False" />
					<asp:Button ID="__Pager1__Button4" runat="server" Text="" OnClick="__Pager1__Click" UseSubmitBehavior="False" />
					<asp:Button ID="__Pager1__Button5" runat="server" Text="" OnClick="__Pager1__Click" UseSubmitBehavior="False" />
					<asp:Button ID="__Pager1__Button6" runat="server" Text="" OnClick="__Pager1__Click" UseSubmitBehavior="False" />
					<asp:Button ID="__Pager1__Button7" runat="server" Text="" OnClick="__Pager1__Click" UseSubmitBehavior="False" />
					<asp:Button ID="__Pager1__Button8" runat="server" Text="&gt;" CommandArgument="N" OnClick="__Pager1__Click" UseSubmitBehavior="False" />
					<asp:Button ID="__Pager1__Button9" runat="server" Text="&gt;&gt;" CommandArgument="L" OnClick="__Pager1__Click" UseSubmitBehavior="False" />
				</asp:Panel>
				<asp:Label ID="labError" runat="server" ForeColor="Red" />
				<p><asp:Button ID="Button5" runat="server" Text="Filtros" OnClick="___Button5_OnClick" UseSubmitBehavior="False" /></p>
			</div>
		</telerik:RadAjaxPanel>
	</form>
</body>
</html>
