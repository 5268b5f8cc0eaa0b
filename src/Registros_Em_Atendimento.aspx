<%@ Page Language="C#" AutoEventWireup="false" Inherits="zentatro.DataPages.Registros_Em_Atendimento" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
	<meta charset="utf-8" />
	<title>Registros em Atendimento</title>
	<script src="Scripts/jquery.min.js"></script>
	<script src="Scripts/jquery.validationEngine.js"></script>
	<script src="Scripts/zentatro.js"></script>
	<script>
		// The required editors of Grid1: each gets its GridColumnN_Validation check.
		function RegisterClientValidateScript() {
			['GridColumn2', 'GridColumn3', 'GridColumn5', 'GridColumn6', 'GridColumn7', 'GridColumn8', 'GridColumn9', 'GridColumn10', 'GridColumn11', 'GridColumn12', 'GridColumn13', 'GridColumn14', 'GridColumn15', 'GridColumn16'].forEach(function (name) { window[name + '_Validation'] = RequiredField; });
		}
	</script>
</head>
<body>
	<form id="Form1" runat="server">
		<asp:ScriptManager ID="MainScriptManager" runat="server" />
		<telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
		<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
			<h2><asp:Label ID="labModuleTitle" runat="server" Text="Registros em Atendimento" /></h2>
			<div id="Div1" runat="server">
				<telerik:RadGrid ID="Grid1" runat="server" AllowPaging="True" AllowCustomPaging="True" AllowSorting="True" PageSize="10" AutoGenerateColumns="False"
					OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound"
					OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand" OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
					<MasterTableView DataKeyNames="ID_REG_OCOR" CommandItemDisplay="Top">
						<Columns>
							<telerik:GridEditCommandColumn UniqueName="EditCommandColumn" HeaderStyle-Width="20px" />
							<telerik:GridBoundColumn UniqueName="GridColumn1" DataField="ID_REG_OCOR" HeaderText="ID_REG_OCOR" SortExpression="ID_REG_OCOR" />
							<telerik:GridBoundColumn UniqueName="GridColumn2" DataField="REG_NUM_TALAO" HeaderText="REG_NUM_TALAO" SortExpression="REG_NUM_TALAO" />
							<telerik:GridBoundColumn UniqueName="GridColumn3" DataField="REG_VIATURA" HeaderText="REG_VIATURA" SortExpression="REG_VIATURA" />
							<telerik:GridDateTimeColumn UniqueName="GridColumn4" DataField="REG_DATA" HeaderText="REG_DATA" SortExpression="REG_DATA" />
							<telerik:GridBoundColumn UniqueName="GridColumn5" DataField="REG_NATUREZA" HeaderText="REG_NATUREZA" SortExpression="REG_NATUREZA" />
							<telerik:GridBoundColumn UniqueName="GridColumn6" DataField="REG_ATENDENTE" HeaderText="REG_ATENDENTE" SortExpression="REG_ATENDENTE" />
							<telerik:GridBoundColumn UniqueName="GridColumn7" DataField="REG_PRIORIDADE" HeaderText="REG_PRIORIDADE" SortExpression="REG_PRIORIDADE" />
							<telerik:GridBoundColumn UniqueName="GridColumn8" DataField="REG_STATUS" HeaderText="REG_STATUS" SortExpression="REG_STATUS" />
							<telerik:GridBoundColumn UniqueName="GridColumn9" DataField="REG_SOLICITANTE" HeaderText="REG_SOLICITANTE" SortExpression="REG_SOLICITANTE" />
							<telerik:GridBoundColumn UniqueName="GridColumn10" DataField="REG_TELEFONE" HeaderText="REG_TELEFONE" SortExpression="REG_TELEFONE" />
							<telerik:GridBoundColumn UniqueName="GridColumn11" DataField="REG_TIPO_LOGRADOURO" HeaderText="REG_TIPO_LOGRADOURO" SortExpression="REG_TIPO_LOGRADOURO" />
							<telerik:GridBoundColumn UniqueName="GridColumn12" DataField="REG_LOGRADOURO" HeaderText="REG_LOGRADOURO" SortExpression="REG_LOGRADOURO" />
							<telerik:GridBoundColumn UniqueName="GridColumn13" DataField="REG_BAIRRO" HeaderText="REG_BAIRRO" SortExpression="REG_BAIRRO" />
							<telerik:GridBoundColumn UniqueName="GridColumn14" DataField="REG_CIDADE" HeaderText="REG_CIDADE" SortExpression="REG_CIDADE" />
							<telerik:GridBoundColumn UniqueName="GridColumn15" DataField="REG_CEP" HeaderText="REG_CEP" SortExpression="REG_CEP" />
							<telerik:GridBoundColumn UniqueName="GridColumn16" DataField="REG_UF" HeaderText="REG_UF" SortExpression="REG_UF" />
							<telerik:GridBoundColumn UniqueName="GridColumn17" DataField="REG_REFERENCIA" HeaderText="REG_REFERENCIA" SortExpression="REG_REFERENCIA" />
							<telerik:GridBoundColumn UniqueName="GridColumn18" DataField="REG_NATUREZA_FINAL" HeaderText="REG_NATUREZA_FINAL" SortExpression="REG_NATUREZA_FINAL" />
							<telerik:GridBoundColumn UniqueName="GridColumn19" DataField="REG_RESUMO" HeaderText="REG_RESUMO" SortExpression="REG_RESUMO" />
							<telerik:GridBoundColumn UniqueName="GridColumn20" DataField="REG_HISTORICO" HeaderText="REG_HISTORICO" SortExpression="REG_HISTORICO" />
							<telerik:GridBoundColumn UniqueName="GridColumn21" DataField="REG_HISTORICO_FINAL" HeaderText="REG_HISTORICO_FINAL" SortExpression="REG_HISTORICO_FINAL" />
							<telerik:GridDateTimeColumn UniqueName="GridColumn22" DataField="REG_DATA_FINAL" HeaderText="REG_DATA_FINAL" SortExpression="REG_DATA_FINAL" />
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
