<%@ Page Language="C#" AutoEventWireup="false" Inherits="zentatro.DataPages.Boletins_Em_Atendimento" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
	<meta charset="utf-8" />
	<title>Boletins em Atendimento</title>
	<script src="Scripts/jquery.min.js"></script>
	<script src="Scripts/jquery.validationEngine.js"></script>
	<script src="Scripts/zentatro.js"></script>
	<script>
		// The required editors of Grid1: each gets its GridColumnN_Validation check.
		function RegisterClientValidateScript() {
			['GridColumn20', 'GridColumn21', 'GridColumn23'].forEach(function (name) { window[name + '_Validation'] = RequiredField; });
		}
	</script>
</head>
<body>
	<form id="Form1" runat="server">
		<asp:ScriptManager ID="MainScriptManager" runat="server" />
		<telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
		<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
			<h2><asp:Label ID="labModuleTitle" runat="server" Text="Boletins em Atendimento" /></h2>
			<div id="Div1" runat="server">
				<telerik:RadGrid ID="Grid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowSorting="True" PageSize="10" AutoGenerateColumns="False"
					OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound"
					OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand" OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
					<MasterTableView DataKeyNames="BOL_OCOR_ID" CommandItemDisplay="Top">
						<Columns>
							<telerik:GridEditCommandColumn UniqueName="EditCommandColumn" HeaderStyle-Width="20px" />
							<telerik:GridBoundColumn UniqueName="GridColumn1" DataField="BOL_OCOR_ID" HeaderText="BOL_OCOR_ID" SortExpression="BOL_OCOR_ID" />
							<telerik:GridBoundColumn UniqueName="GridColumn2" DataField="BOL_ATENDENTE" HeaderText="BOL_ATENDENTE" SortExpression="BOL_ATENDENTE" />
							<telerik:GridBoundColumn UniqueName="GridColumn3" DataField="BOL_PRIORIDADE" HeaderText="BOL_PRIORIDADE" SortExpression="BOL_PRIORIDADE" />
							<telerik:GridBoundColumn UniqueName="GridColumn4" DataField="BOL_STATUS" HeaderText="BOL_STATUS" SortExpression="BOL_STATUS" />
							<telerik:GridBoundColumn UniqueName="GridColumn5" DataField="BOL_SOLICITANTE" HeaderText="BOL_SOLICITANTE" SortExpression="BOL_SOLICITANTE" />
							<telerik:GridBoundColumn UniqueName="GridColumn6" DataField="BOL_TELEFONE" HeaderText="BOL_TELEFONE" SortExpression="BOL_TELEFONE" />
							<telerik:GridBoundColumn UniqueName="GridColumn7" DataField="BOL_TIPO_LOGRADOURO" HeaderText="BOL_TIPO_LOGRADOURO" SortExpression="BOL_TIPO_LOGRADOURO" />
							<telerik:GridBoundColumn UniqueName="GridColumn8" DataField="BOL_LOGRADOURO" HeaderText="BOL_LOGRADOURO" SortExpression="BOL_LOGRADOURO" />
							<telerik:GridBoundColumn UniqueName="GridColumn9" DataField="BOL_BAIRRO" HeaderText="BOL_BAIRRO" SortExpression="BOL_BAIRRO" />
							<telerik:GridBoundColumn UniqueName="GridColumn10" DataField="BOL_CIDADE" HeaderText="BOL_CIDADE" SortExpression="BOL_CIDADE" />
							<telerik:GridBoundColumn UniqueName="GridColumn11" DataField="BOL_CEP" HeaderText="BOL_CEP" SortExpression="BOL_CEP" />
							<telerik:GridBoundColumn UniqueName="GridColumn12" DataField="BOL_UF" HeaderText="BOL_UF" SortExpression="BOL_UF" />
							<telerik:GridBoundColumn UniqueName="GridColumn13" DataField="BOL_REFERENCIA" HeaderText="BOL_REFERENCIA" SortExpression="BOL_REFERENCIA" />
							<telerik:GridBoundColumn UniqueName="GridColumn14" DataField="BOL_NATUREZA" HeaderText="BOL_NATUREZA" SortExpression="BOL_NATUREZA" />
							<telerik:GridBoundColumn UniqueName="GridColumn15" DataField="BOL_NATUREZA_FINAL" HeaderText="BOL_NATUREZA_FINAL" SortExpression="BOL_NATUREZA_FINAL" />
							<telerik:GridBoundColumn UniqueName="GridColumn16" DataField="BOL_RESUMO" HeaderText="BOL_RESUMO" SortExpression="BOL_RESUMO" />
							<telerik:GridBoundColumn UniqueName="GridColumn17" DataField="BOL_HISTORICO" HeaderText="BOL_HISTORICO" SortExpression="BOL_HISTORICO" />
							<telerik:GridBoundColumn UniqueName="GridColumn18" DataField="BOL_HISTORICO_FINAL" HeaderText="BOL_HISTORICO_FINAL" SortExpression="BOL_HISTORICO_FINAL" />
							<telerik:GridBoundColumn UniqueName="GridColumn19" DataField="BOL_NUMERO" HeaderText="BOL_NUMERO" SortExpression="BOL_NUMERO" />
							<telerik:GridDateTimeColumn UniqueName="GridColumn20" DataField="BOL_DATA" HeaderText="BOL_DATA" SortExpression="BOL_DATA" />
							<telerik:GridBoundColumn UniqueName="GridColumn21" DataField="BOL_NUM_TALAO" HeaderText="BOL_NUM_TALAO" SortExpression="BOL_NUM_TALAO" />
							<telerik:GridDateTimeColumn UniqueName="GridColumn22" DataField="BOL_DATA_FIM" HeaderText="BOL_DATA_FIM" SortExpression="BOL_DATA_FIM" />
							<telerik:GridBoundColumn UniqueName="GridColumn23" DataField="BOL_VIATURA" HeaderText="BOL_VIATURA" SortExpression="BOL_VIATURA" />
							<telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" ConfirmText="Excluir este registro?" />
						</Columns>
					</MasterTableView>
				</telerik:RadGrid>
				<asp:Label ID="labError" runat="server" ForeColor="Red" />
			</div>
		</telerik:RadAjaxPanel>
	</form>
</body>
</html>
