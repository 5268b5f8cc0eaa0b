/*
 * Shows rows of the boletins_em_atendimento table in one Telerik RadGrid and lets the user edit,
 * insert and delete them inline; the page never opens a single-record insert form. CreateProvider
 * builds PageProvider, which every later step uses to read rows, validate items and write changes.
 * Grid_NeedDataSource loads one sorted page of rows. The Update, Insert and Delete handlers pass
 * the row's values to the grid provider, and any errors it reports cancel the grid action and are
 * copied into PageErrors. InitializeAlias copies the current item's columns into the public fields
 * and into PageProvider.AliasVariables, so the provider can read them by name.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Linq;


using System.Collections.Generic;
using System.Globalization;
using Telerik.Web.UI; 
using COMPONENTS.Data; 

namespace zentatro.DataPages
{
	/// <summary>
	/// Implements IRequiresSessionState, so ASP.NET gives this handler read and write access to
	/// session state on each request.
	/// </summary>
	public class Boletins_Em_Atendimento: GeneralDataPage, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Assigned only in CreateProvider. Every member below that reads it needs CreateProvider
		/// to have run first, or it gets a NullReferenceException.
		/// </summary>
		protected zentatro.DataProviders.Boletins_Em_AtendimentoPageProvider PageProvider;
		/// <summary>
		/// These public fields mirror the current item's columns and are refreshed only by
		/// InitializeAlias. A missing or unparsable value becomes 0 for numbers, an empty string
		/// for text and null for dates.
		/// </summary>
		public Int64 BOL_OCOR_IDField=0;
		public String BOL_ATENDENTEField="";
		public Int64 BOL_PRIORIDADEField=0;
		public Int64 BOL_STATUSField=0;
		public String BOL_SOLICITANTEField="";
		public String BOL_TELEFONEField="";
		public String BOL_TIPO_LOGRADOUROField="";
		public String BOL_LOGRADOUROField="";
		public String BOL_BAIRROField="";
		public String BOL_CIDADEField="";
		public String BOL_CEPField="";
		public String BOL_UFField="";
		public String BOL_REFERENCIAField="";
		public String BOL_NATUREZAField="";
		public String BOL_NATUREZA_FINALField="";
		public String BOL_RESUMOField="";
		public String BOL_HISTORICOField="";
		public String BOL_HISTORICO_FINALField="";
		public String BOL_NUMEROField="";
		public DateTime? BOL_DATAField=null;
		public Int64 BOL_NUM_TALAOField=0;
		public DateTime? BOL_DATA_FIMField=null;
		public Int64 BOL_VIATURAField=0;
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected System.Web.UI.ScriptManager MainScriptManager;
		protected System.Web.UI.WebControls.Label labModuleTitle;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
		protected Telerik.Web.UI.RadGrid Grid1;
		protected System.Web.UI.WebControls.Label labError;
		protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
		protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// Fixed identifiers that the base page reads to locate this form, its table and its
		/// database.
		/// </summary>
		public override string FormID { get { return "28535"; } }
		public override string TableName { get { return "boletins_em_atendimento"; } }
		public override string DatabaseName { get { return "gcm"; } }
		public override string PageName { get { return "Boletins_Em_Atendimento.aspx"; } }
		public override string ProjectID { get { return "1E7059CF"; } }
		public override string TableParameters { get { return "false" ; } }
		
		
		/// <summary>
		/// Because this is false, OnInit disables the controls and ClearFields keeps them disabled
		/// while the page is in Normal state.
		/// </summary>
		public override bool PageInsert { get { 

    
        return false; 
    
    } }
		
		/// <summary>
		/// Evaluated on every read; it calls UpdateValidation each time, so the answer can change
		/// during a request.
		/// </summary>
		public override bool CanEdit { get { 

    
        return UpdateValidation();
    

} }
		public override bool CanInsert { get {

    
        return InsertValidation();
    

} }
		
		public override bool CanDelete { get { 

    
        return DeleteValidation();
    
    } }
		
		
		
		public override bool CanView { get {return true;} }
		
		/// <summary>
		/// False, so the page opens in view mode, not edit mode.
		/// </summary>
		public override bool OpenInEditMode { get { 

    
        return false;
    
    } }
		/// <summary>
		/// Passes the page itself to the provider, which then holds a reference back to it.
		/// </summary>
		public override void CreateProvider()
        {
PageProvider = new zentatro.DataProviders.Boletins_Em_AtendimentoPageProvider (this);
        }
		private void InitializePageContent()
		{
   
		}
		/// <summary>
		/// Setting DataSource to null makes Rebind raise Grid_NeedDataSource, so the grid queries
		/// the data again, starting from the first page.
		/// </summary>
		public override void GridRebind()
		{
			Grid1.CurrentPageIndex = 0;
 Grid1.DataSource = null;
  
			Grid1.Rebind();
		}
	

		/// <summary>
		/// AjaxPanel and ErrorLabel are assigned before base.OnInit runs. Each script is delayed by
		/// 100 ms, and InitializeClient is queued only on postbacks.
		/// </summary>
		protected override void OnInit(System.EventArgs e)
		{
			AjaxPanel = MainAjaxPanel;
			if(IsPostBack)
				AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
			
			
			ErrorLabel = labError;
			if (!PageInsert) DisableEnableContros(false);
			base.OnInit(e);

		}
		/// <summary>
		/// In any state, this ends by calling InitializeAlias, so the public fields and
		/// AliasVariables match Item afterwards.
		/// </summary>
		public override void UpdateItemFromControl(zentatro.DataProviders.GeneralDataProviderItem Item)
		{
			if((PageState != FormStateEnum.Normal) && (IsPostBack))
			{
				

   

			}

			InitializeAlias(Item);
		}
		/// <summary>
		/// Starts from the provider's item built from DataProvider. The result's errors are added
		/// to PageErrors whether or not validation ran.
		/// </summary>
		public override zentatro.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			zentatro.DataProviders.GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);
			// In Normal state the item is loaded from the data source at PageNumber, replacing the one
			// built from the controls.
			if (PageState == FormStateEnum.Normal)
			{
			
			Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber,zentatro.DataProviders.FormPositioningEnum.CurrentRecord);
			}

			
			// InitializeAlias runs before Validate so that validation sees the alias values of
			// this item, not those of an earlier one.
			if(EnableValidation)
			{
                InitializeAlias(Item);

                // In Insert state only, FillAuxiliarTables runs before validation.
                if (PageState == FormStateEnum.Insert)
                    FillAuxiliarTables();

				PageProvider.Validate(Item);

   

			}
			// A null Item adds nothing to PageErrors and is returned as null.
			if(Item != null) PageErrors.Add(Item.Errors);
			return Item;
		}
		public override void DefineMask()
		{
   
		}
		public override void DefineStartScripts()
		{
   
		}
		public override void DisableEnableContros(bool Action)
		{
   
		}

		
		/// <summary>
		/// ShouldClearFields only selects the clearing block. The enable or disable step below runs
		/// in every case.
		/// </summary>
		public override void ClearFields(bool ShouldClearFields)
		{
			if(ShouldClearFields)
			{
				

   

			}

			// Controls stay disabled only in Normal state when page insert is off. Every other state
			// enables them.
			if (!PageInsert && PageState == FormStateEnum.Normal)
				DisableEnableContros(false);
			else
				DisableEnableContros(true);
		}
		public override void ShowInitialValues()
		{
   
		}
		/// <summary>
		/// Controls are enabled before base.PageEdit, so they are already editable when the base
		/// edit logic runs.
		/// </summary>
		public override void PageEdit()
		{
			DisableEnableContros(true);
			base.PageEdit();
		}
		public override void ShowFormulas()
		{
   
		}
		/// <summary>
		/// InitializePageContent runs before base.DefinePageContent receives the item.
		/// </summary>
		public override void DefinePageContent(zentatro.DataProviders.GeneralDataProviderItem Item)
		{
			InitializePageContent();
			base.DefinePageContent(Item);
		}
		/// <summary>
		/// Creates a new dictionary on each call, so the Add calls below cannot throw for a key
		/// left over from an earlier call. Add would throw on a duplicate key within one call.
		/// </summary>
		public override void InitializeAlias(zentatro.DataProviders.GeneralDataProviderItem Item)
		{
			PageProvider.AliasVariables = new Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();

			// Each column is read in its own try, so one bad value does not stop the rest. Any
			// exception, such as a missing field or a parse failure, gives that field its default.
			// Int64.Parse with the default integer style accepts only digits, an optional sign and
			// surrounding spaces. For example, "3" becomes 3, while "1.234" or "abc" throw and
			// become 0.
			try
			{BOL_OCOR_IDField = Int64.Parse(Item["BOL_OCOR_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);}
			catch
			{BOL_OCOR_IDField = 0;}
			try
			{BOL_ATENDENTEField = Item["BOL_ATENDENTE"].GetFormattedValue();}
			catch
			{BOL_ATENDENTEField = "";}
			try
			{BOL_PRIORIDADEField = Int64.Parse(Item["BOL_PRIORIDADE"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);}
			catch
			{BOL_PRIORIDADEField = 0;}
			try
			{BOL_STATUSField = Int64.Parse(Item["BOL_STATUS"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);}
			catch
			{BOL_STATUSField = 0;}
			try
			{BOL_SOLICITANTEField = Item["BOL_SOLICITANTE"].GetFormattedValue();}
			catch
			{BOL_SOLICITANTEField = "";}
			try
			{BOL_TELEFONEField = Item["BOL_TELEFONE"].GetFormattedValue();}
			catch
			{BOL_TELEFONEField = "";}
			try
			{BOL_TIPO_LOGRADOUROField = Item["BOL_TIPO_LOGRADOURO"].GetFormattedValue();}
			catch
			{BOL_TIPO_LOGRADOUROField = "";}
			try
			{BOL_LOGRADOUROField = Item["BOL_LOGRADOURO"].GetFormattedValue();}
			catch
			{BOL_LOGRADOUROField = "";}
			try
			{BOL_BAIRROField = Item["BOL_BAIRRO"].GetFormattedValue();}
			catch
			{BOL_BAIRROField = "";}
			try
			{BOL_CIDADEField = Item["BOL_CIDADE"].GetFormattedValue();}
			catch
			{BOL_CIDADEField = "";}
			try
			{BOL_CEPField = Item["BOL_CEP"].GetFormattedValue();}
			catch
			{BOL_CEPField = "";}
			try
			{BOL_UFField = Item["BOL_UF"].GetFormattedValue();}
			catch
			{BOL_UFField = "";}
			try
			{BOL_REFERENCIAField = Item["BOL_REFERENCIA"].GetFormattedValue();}
			catch
			{BOL_REFERENCIAField = "";}
			try
			{BOL_NATUREZAField = Item["BOL_NATUREZA"].GetFormattedValue();}
			catch
			{BOL_NATUREZAField = "";}
			try
			{BOL_NATUREZA_FINALField = Item["BOL_NATUREZA_FINAL"].GetFormattedValue();}
			catch
			{BOL_NATUREZA_FINALField = "";}
			try
			{BOL_RESUMOField = Item["BOL_RESUMO"].GetFormattedValue();}
			catch
			{BOL_RESUMOField = "";}
			try
			{BOL_HISTORICOField = Item["BOL_HISTORICO"].GetFormattedValue();}
			catch
			{BOL_HISTORICOField = "";}
			try
			{BOL_HISTORICO_FINALField = Item["BOL_HISTORICO_FINAL"].GetFormattedValue();}
			catch
			{BOL_HISTORICO_FINALField = "";}
			try
			{BOL_NUMEROField = Item["BOL_NUMERO"].GetFormattedValue();}
			catch
			{BOL_NUMEROField = "";}
			// DateTime.Parse uses the current culture, so whether the day or the month comes first
			// depends on the server or thread culture. Text that fails to parse leaves the field
			// null.
			try
			{BOL_DATAField = DateTime.Parse(Item["BOL_DATA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);}
			catch
			{BOL_DATAField = null;}
			try
			{BOL_NUM_TALAOField = Int64.Parse(Item["BOL_NUM_TALAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);}
			catch
			{BOL_NUM_TALAOField = 0;}
			try
			{BOL_DATA_FIMField = DateTime.Parse(Item["BOL_DATA_FIM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);}
			catch
			{BOL_DATA_FIMField = null;}
			try
			{BOL_VIATURAField = Int64.Parse(Item["BOL_VIATURA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);}
			catch
			{BOL_VIATURAField = 0;}
			// Each key is the name of its public field, so the provider reads these values by the
			// same names. The values are copied as they are after the parsing above.
			PageProvider.AliasVariables.Add("BOL_OCOR_IDField", BOL_OCOR_IDField);
			PageProvider.AliasVariables.Add("BOL_ATENDENTEField", BOL_ATENDENTEField);
			PageProvider.AliasVariables.Add("BOL_PRIORIDADEField", BOL_PRIORIDADEField);
			PageProvider.AliasVariables.Add("BOL_STATUSField", BOL_STATUSField);
			PageProvider.AliasVariables.Add("BOL_SOLICITANTEField", BOL_SOLICITANTEField);
			PageProvider.AliasVariables.Add("BOL_TELEFONEField", BOL_TELEFONEField);
			PageProvider.AliasVariables.Add("BOL_TIPO_LOGRADOUROField", BOL_TIPO_LOGRADOUROField);
			PageProvider.AliasVariables.Add("BOL_LOGRADOUROField", BOL_LOGRADOUROField);
			PageProvider.AliasVariables.Add("BOL_BAIRROField", BOL_BAIRROField);
			PageProvider.AliasVariables.Add("BOL_CIDADEField", BOL_CIDADEField);
			PageProvider.AliasVariables.Add("BOL_CEPField", BOL_CEPField);
			PageProvider.AliasVariables.Add("BOL_UFField", BOL_UFField);
			PageProvider.AliasVariables.Add("BOL_REFERENCIAField", BOL_REFERENCIAField);
			PageProvider.AliasVariables.Add("BOL_NATUREZAField", BOL_NATUREZAField);
			PageProvider.AliasVariables.Add("BOL_NATUREZA_FINALField", BOL_NATUREZA_FINALField);
			PageProvider.AliasVariables.Add("BOL_RESUMOField", BOL_RESUMOField);
			PageProvider.AliasVariables.Add("BOL_HISTORICOField", BOL_HISTORICOField);
			PageProvider.AliasVariables.Add("BOL_HISTORICO_FINALField", BOL_HISTORICO_FINALField);
			PageProvider.AliasVariables.Add("BOL_NUMEROField", BOL_NUMEROField);
			PageProvider.AliasVariables.Add("BOL_DATAField", BOL_DATAField);
			PageProvider.AliasVariables.Add("BOL_NUM_TALAOField", BOL_NUM_TALAOField);
			PageProvider.AliasVariables.Add("BOL_DATA_FIMField", BOL_DATA_FIMField);
			PageProvider.AliasVariables.Add("BOL_VIATURAField", BOL_VIATURAField);
			// Besides the values, the provider also receives the page object under "BasePage".
			PageProvider.AliasVariables.Add("BasePage", this);
		}
		/// <summary>
		/// Every server command is passed on unchanged to ExecuteLocalCommandRequest.
		/// </summary>
		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
		    ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}

		/// <summary>
		/// Only "Grid1" is handled. Any other GridId skips the switch and returns null.
		/// </summary>
		public override zentatro.DataProviders.GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
		{
			zentatro.DataProviders.GeneralDataProviderItem Item=null;
			
            switch(GridId)
			{
				case "Grid1":
// Reuses the item the grid provider already holds if there is one; otherwise it asks the provider
// for a new one.
if(PageProvider.Boletins_Em_Atendimento_Grid1Provider.DataProvider.Item != null)
{
	Item = PageProvider.Boletins_Em_Atendimento_Grid1Provider.DataProvider.Item;
}
else
{
	Item = PageProvider.Boletins_Em_Atendimento_Grid1Provider.GetDataProviderItem();
}


	// Runs before the 23 column copies below, so for these columns the GridData value is the one
	// left in Item.
	PageProvider.Boletins_Em_Atendimento_Grid1Provider.RaiseSetRelationFields(PageProvider.Boletins_Em_Atendimento_Grid1Provider, Item);

	Item.SetFieldValue(Item["BOL_OCOR_ID"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_OCOR_ID"]);
	Item.SetFieldValue(Item["BOL_ATENDENTE"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_ATENDENTE"]);
	Item.SetFieldValue(Item["BOL_PRIORIDADE"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_PRIORIDADE"]);
	Item.SetFieldValue(Item["BOL_STATUS"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_STATUS"]);
	Item.SetFieldValue(Item["BOL_SOLICITANTE"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_SOLICITANTE"]);
	Item.SetFieldValue(Item["BOL_TELEFONE"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_TELEFONE"]);
	Item.SetFieldValue(Item["BOL_TIPO_LOGRADOURO"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_TIPO_LOGRADOURO"]);
	Item.SetFieldValue(Item["BOL_LOGRADOURO"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_LOGRADOURO"]);
	Item.SetFieldValue(Item["BOL_BAIRRO"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_BAIRRO"]);
	Item.SetFieldValue(Item["BOL_CIDADE"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_CIDADE"]);
	Item.SetFieldValue(Item["BOL_CEP"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_CEP"]);
	Item.SetFieldValue(Item["BOL_UF"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_UF"]);
	Item.SetFieldValue(Item["BOL_REFERENCIA"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_REFERENCIA"]);
	Item.SetFieldValue(Item["BOL_NATUREZA"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_NATUREZA"]);
	Item.SetFieldValue(Item["BOL_NATUREZA_FINAL"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_NATUREZA_FINAL"]);
	Item.SetFieldValue(Item["BOL_RESUMO"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_RESUMO"]);
	Item.SetFieldValue(Item["BOL_HISTORICO"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_HISTORICO"]);
	Item.SetFieldValue(Item["BOL_HISTORICO_FINAL"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_HISTORICO_FINAL"]);
	Item.SetFieldValue(Item["BOL_NUMERO"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_NUMERO"]);
	Item.SetFieldValue(Item["BOL_DATA"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_DATA"]);
	Item.SetFieldValue(Item["BOL_NUM_TALAO"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_NUM_TALAO"]);
	Item.SetFieldValue(Item["BOL_DATA_FIM"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_DATA_FIM"]);
	Item.SetFieldValue(Item["BOL_VIATURA"], PageProvider.Boletins_Em_Atendimento_Grid1Provider.GridData["BOL_VIATURA"]);
					// The grid provider's aliases are refreshed from the filled item before it is
					// validated.
					PageProvider.Boletins_Em_Atendimento_Grid1Provider.InitializeAlias(Item);
					if(EnableValidation) 
					{
						PageProvider.Boletins_Em_Atendimento_Grid1Provider.Validate(Item);  
					}
					break;
			}
			return Item;
		}

        /// <summary>
        /// Hides the grid's controls for each operation PageOperations does not allow. The insert
        /// command bar goes when inserts are not allowed.
        /// </summary>
        public override void setGridPerm()
        {
            if (!this.PageOperations.AllowInsert)
            {
                this.Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
            }

            // Hides the first column only when it is an edit command column and updates are not
            // allowed.
            if (Grid1.Columns[0] is GridEditCommandColumn && !this.PageOperations.AllowUpdate)
            {
                Grid1.Columns[0].Visible = false;
            }

            // Hides the last column only when it is a button column whose command is "Delete" and
            // deletes are not allowed.
            if (Grid1.Columns.Count != 0 && Grid1.Columns[Grid1.Columns.Count - 1] is GridButtonColumn && (Grid1.Columns[Grid1.Columns.Count - 1] as GridButtonColumn).CommandName == "Delete" && !this.PageOperations.AllowDelete)
            {
                Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
            }
        }

		protected void Grid1_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e)
		{
            
			
// Runs only for rows opened in edit or insert mode. Rows that are only displayed are left as they
// are.
if (e.Item is GridEditableItem && e.Item.IsInEditMode)
	{
	
		// If the first column is 20 px wide and visible, it is widened to 70 px. Otherwise it is
		// set to 20 px, so a second call while it is at 70 px sets it back to 20.
		if (Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && this.PageOperations.AllowUpdate)
		{
			if (Grid1.Columns[0].HeaderStyle.Width == Unit.Pixel(20) && Grid1.Columns[0].Visible)
			{
				Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
			}
			else
			{
				Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
			}
		}
						GridEditableItem item = (GridEditableItem)e.Item;
		TextBox text_box;

		// Each editor is looked up by its column UniqueName. The masked ones get the same onblur
		// and isGrid attributes and then go through ApplyMasks. The numeric mask is 10 characters
		// long, matching its ten-character pattern.
		text_box = (item.EditManager.GetColumnEditor("GridColumn1") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(49);
								zentatro.Mask.SetMask(text_box, "9999999999", 10, true);
				text_box.Attributes.Add("onblur", "OnMaskBlur();");
				text_box.Attributes.Add("isGrid", "true");
				ApplyMasks (text_box);
				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn2") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn3") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
								zentatro.Mask.SetMask(text_box, "9999999999", 10, true);
				text_box.Attributes.Add("onblur", "OnMaskBlur();");
				text_box.Attributes.Add("isGrid", "true");
				ApplyMasks (text_box);
				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn4") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
								zentatro.Mask.SetMask(text_box, "9999999999", 10, true);
				text_box.Attributes.Add("onblur", "OnMaskBlur();");
				text_box.Attributes.Add("isGrid", "true");
				ApplyMasks (text_box);
				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn5") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn6") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
								// The length argument, 15, equals the number of characters in the
								// pattern.
								zentatro.Mask.SetMask(text_box, "(99) 99999-9999", 15, false);
				text_box.Attributes.Add("onblur", "OnMaskBlur();");
				text_box.Attributes.Add("isGrid", "true");
				ApplyMasks (text_box);
				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn7") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn8") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn9") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn10") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn11") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn12") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn13") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn14") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn15") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn16") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn17") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn18") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		

				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn19") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
								zentatro.Mask.SetMask(text_box, "@!", 14, false);
				text_box.Attributes.Add("onblur", "OnMaskBlur();");
				text_box.Attributes.Add("isGrid", "true");
				ApplyMasks (text_box);
				
				
		RadDatePicker date_picker;

		date_picker = (item.EditManager.GetColumnEditor("GridColumn20") as GridDateTimeColumnEditor).PickerControl;
		date_picker.Width = Unit.Pixel(78);
		// The data-validation attributes name a client function and a message. The jQuery
		// validationEngine call queued at the end of this method reads them from inside #Grid1.
		date_picker.DateInput.Attributes.Add("data-validation-engine","validate[funcCall[GridColumn20_Validation]]");
		date_picker.DateInput.Attributes.Add("data-validation-message","BOL_DATA não pode ser vazio!");
								// The length, 19, is the length of "dd/MM/yyyy HH:mm:ss":
								// 2+1+2+1+4+1+2+1+2+1+2.
								zentatro.Mask.SetMask(date_picker.DateInput, "dd/MM/yyyy HH:mm:ss", 19, false);
				date_picker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
				date_picker.DateInput.Attributes.Add("isGrid", "true");
				ApplyMasks (date_picker.DateInput);
				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn21") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		text_box.Attributes.Add("data-validation-engine","validate[funcCall[GridColumn21_Validation]]");
		text_box.Attributes.Add("data-validation-message","BOL_NUM_TALAO não pode ser vazio!");
								zentatro.Mask.SetMask(text_box, "9999999999", 10, true);
				text_box.Attributes.Add("onblur", "OnMaskBlur();");
				text_box.Attributes.Add("isGrid", "true");
				ApplyMasks (text_box);
				
				
		

				// This date editor gets the same mask as GridColumn20 but no validation
				// attributes.
				date_picker = (item.EditManager.GetColumnEditor("GridColumn22") as GridDateTimeColumnEditor).PickerControl;
		date_picker.Width = Unit.Pixel(78);
								zentatro.Mask.SetMask(date_picker.DateInput, "dd/MM/yyyy HH:mm:ss", 19, false);
				date_picker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
				date_picker.DateInput.Attributes.Add("isGrid", "true");
				ApplyMasks (date_picker.DateInput);
				
				
		text_box = (item.EditManager.GetColumnEditor("GridColumn23") as GridTextBoxColumnEditor).TextBoxControl;
		text_box.Width = Unit.Pixel(78);
		text_box.Attributes.Add("data-validation-engine","validate[funcCall[GridColumn23_Validation]]");
		text_box.Attributes.Add("data-validation-message","BOL_VIATURA não pode ser vazio!");
								zentatro.Mask.SetMask(text_box, "9999999999", 10, true);
				text_box.Attributes.Add("onblur", "OnMaskBlur();");
				text_box.Attributes.Add("isGrid", "true");
				ApplyMasks (text_box);
				
				
		// Queued after all the attributes above are set, so the validation engine is set up on the
		// grid as it is now rendered.
		AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");

		// Called last, after every editor in the row is configured.
		GridItemCreatedFinished(sender, e);
	}
		}
		
		protected void Grid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
		{

// Hides the pager's page-size selector and its label, so users keep the grid's set page size.
if (e.Item is GridPagerItem)
{
	GridPagerItem pager = (GridPagerItem)e.Item;
	RadComboBox PageSizeCombo = (RadComboBox)pager.FindControl("PageSizeComboBox");
	PageSizeCombo.Visible = false;
	Label ChangePageSizeLabel = (Label) pager.FindControl("ChangePageSizeLabel");
	ChangePageSizeLabel.Visible = false;
}

// When a new insert row is bound, focus goes to the first control in the second column (index 1).
if(e.Item is GridDataInsertItem && e.Item.OwnerTableView.IsItemInserted)
{
GridDataInsertItem insertItem = (GridDataInsertItem)e.Item;

	if (Grid1.Columns.Count > 0 && insertItem[Grid1.Columns[1]].Controls.Count > 0)
	{
		insertItem[Grid1.Columns[1]].Controls[0].Focus();
	}
}
		}

		protected void Grid1_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e)
		{
			RadGrid Grid = (RadGrid)source;
			
			// Opening the insert form closes any rows in edit mode, so only the insert form stays
			// open.
			if (e.CommandName == "InitInsert")
			{
    
        		Grid.MasterTableView.ClearEditItems();
				

			}
			if (e.CommandName == "Edit")
			{
				// Opening a row for edit closes any open insert form.
				e.Item.OwnerTableView.IsItemInserted = false;
				
			}
			
			// Collapses every other expanded row, so after the command the clicked row is the only
			// one that can stay expanded.
			if (e.CommandName == "ExpandCollapse")
			{
			    foreach (GridItem Item in e.Item.OwnerTableView.Items)
			    {
					if (Item.Expanded && Item != e.Item)
					{
					    Item.Expanded = false;
					}
				}
			}
			
			// For any export, paging is turned off and ignored so that all rows are exported, and
			// the file opens in a new window.
			if (e.CommandName == "ExportToWord" || e.CommandName == "ExportToPdf" ||  e.CommandName == "ExportToExcel" || e.CommandName == "ExportToCsv")
			{
				Grid.AllowPaging = false;
				Grid.ExportSettings.IgnorePaging = true;
				Grid.ExportSettings.OpenInNewWindow = true;
			}
		}
		/// <summary>
		/// Closes any open edit rows and the insert form when the user navigates.
		/// </summary>
		public override void RefreshOnNavigation()
		{
			Grid1.MasterTableView.ClearEditItems();
			Grid1.MasterTableView.IsItemInserted = false;
		}

		/// <summary>
		/// Removes the Between and NotBetween options from the filter menu. The index moves on only
		/// when nothing was removed, because RemoveAt shifts the later items down. For example,
		/// with [EqualTo, Between, NotBetween], i=1 removes Between, NotBetween moves to index 1,
		/// and it is removed on the next pass.
		/// </summary>
		protected void Grid_Init(object sender, EventArgs e)
		{
			RadGrid grid = (RadGrid)sender;

			GridFilterMenu menu = grid.FilterMenu;
			int i = 0;
			while (i < menu.Items.Count)
			{
				string value = menu.Items[i].Value;
				if(value == "Between" || value == "NotBetween")
				{
					menu.Items.RemoveAt(i);
				}
				else
				{
					i++;
				}
			}
		}

		protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			int VirtualItemCount = 0;
			

			RadGrid Grid = (RadGrid)source;

			
			// When there are no sort expressions, OrderBy is left as it was set earlier.
			if (Grid.MasterTableView.SortExpressions.Count > 0)
			{
			     string orderList = "";
			     foreach (GridSortExpression sortExpression in Grid.MasterTableView.SortExpressions)
			     {
			          // Each column name is quoted by PoeColAspas and followed by its direction
			          // and ", ". Remove then drops the last two characters, so sorting on A
			          // ascending and B descending gives "<A> ASC, <B> DESC".
			          orderList = orderList + this.GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(sortExpression.FieldName) + " " + sortExpression.SortOrderAsString() + ", ";
			     }
				 GetGridProvider(Grid).DataProvider.OrderBy = orderList.Remove(orderList.Length - 2);
			}
			
			// Loads only the rows for the current page and page size. The total count comes back
			// through the out parameter, and VirtualItemCount lets the pager show every page.
			Grid.DataSource = GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, out VirtualItemCount);
			Grid.VirtualItemCount = VirtualItemCount;
		}

		protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
		{
			GridEditableItem editableItem = ((GridEditableItem)(e.Item));
			RadGrid Grid = (RadGrid)source;
			// Item1 holds the old values, keyed by data key name. Item2 holds the new values, with
			// the keys mapped to provider field names.
			Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValuesResult = FillGridValues(editableItem, Grid);
			GetGridProvider(Grid).UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, FillGridValuesResult.Item1), FillGridValuesResult.Item2);
			// Setting e.Canceled keeps the row in edit mode so the user can correct it. The
			// provider errors are shown through PageErrors.
			if(GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
			else
			{
				// On success, the grid queries its data again and the page is redisplayed at the
				// current record.
				Grid.DataSource = null;
				Grid.Rebind();
				PageShow(zentatro.DataProviders.FormPositioningEnum.CurrentRecord, true, false, false);
			}
		}
		protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
		{
			GridEditableItem editableItem = ((GridEditableItem)(e.Item));
			RadGrid Grid = (RadGrid)source;
			System.Collections.Hashtable values = new System.Collections.Hashtable();
			// An insert reads only the values the insert form extracted. Unlike an update, no data
			// keys are added.
			e.Item.OwnerTableView.ExtractValuesFromItem(values, editableItem);
			

			GetGridProvider(Grid).InsertItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, values));
			if(GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
            else PageShow(zentatro.DataProviders.FormPositioningEnum.CurrentRecord, true, false, false);
		}
		protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
		{
			RadGrid Grid = (RadGrid)source;
			// Deletes just the clicked row; the errors are then checked as in an update.
			DeleteGrid(Grid, false, ((GridEditableItem)(e.Item)));
			if(GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
            else PageShow(zentatro.DataProviders.FormPositioningEnum.CurrentRecord, true, false, false);
		}

		public override void DeleteChildItens()
		{
			base.DeleteChildItens();
		}

		/// <summary>
		/// With DeleteAllItems false, the row at SingleItem's index is deleted once and the loop
		/// exits. With it true, the grid is reset to page 0, and every row on that page is deleted
		/// and the grid rebound, over and over, until no rows are left or PageErrors has entries.
		/// </summary>
		public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
		{
			int Index = 0;
			
			if (!DeleteAllItems)
				Index = SingleItem.ItemIndex;
			else
			{
				Grid.DataSource = null;
				Grid.CurrentPageIndex = 0;
				Grid.Rebind();
			}
			
			// PageErrors is checked only here, so in delete-all mode the rest of the current page
			// is still attempted after an error.
			while (Grid.Items.Count != 0 && PageErrors.Count == 0)
			{
				for (int i = Index; Grid.MasterTableView.Items.Count > i; i++)
				{	
					string GridId = Grid.ID;

					Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValuesResult = FillGridValues(Grid.MasterTableView.Items[i], Grid);
					GetGridProvider(Grid).DeleteItem(this, Grid.ID, FillGridValuesResult.Item1, FillGridValuesResult.Item2);
					if (GetGridProvider(Grid).PageErrors != null) PageErrors.Add(GetGridProvider(Grid).PageErrors);
					if (!DeleteAllItems)
					{	
						break;
					}
				}

				Grid.DataSource = null;
				if (DeleteAllItems) Grid.CurrentPageIndex = 0;
				// Grid.Items still counts the row just deleted, because the rebind comes after
				// this check. If it was the only row on page index 2, the grid moves to page index
				// 1.
				if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0) Grid.CurrentPageIndex = Grid.CurrentPageIndex - 1;
				Grid.Rebind();
				if (!DeleteAllItems) break;
			}

		}

		/// <summary>
		/// Builds the old and new value tables for one row, adding the row's data key values to
		/// both.
		/// </summary>
		private Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
		{
			System.Collections.Hashtable OldValues=new System.Collections.Hashtable();
			System.Collections.Hashtable NewValues=new System.Collections.Hashtable();
			string colName;
			
            editableItem.OwnerTableView.ExtractValuesFromItem(OldValues, editableItem);
			// New starts as a shallow copy of the extracted values, so changes to it do not affect
			// Old.
			NewValues = OldValues.Clone() as System.Collections.Hashtable;
			
			foreach (var key in Grid.MasterTableView.DataKeyNames)
			{
				    // Finds the provider field whose Name equals the data key name and takes its
				    // dictionary key. That is the name under which New stores the key value.
				    colName = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
					// Old keeps an extracted value already present for a key. New always ends up
					// with the key value from GetDataKeyValue, replacing any extracted value.
					if (!OldValues.ContainsKey(key))
						OldValues.Add(key, editableItem.GetDataKeyValue(key));
					if (!NewValues.ContainsKey(colName))
					{
						NewValues.Add(colName, editableItem.GetDataKeyValue(key));
					}
					else
					{
						NewValues[colName] = editableItem.GetDataKeyValue(key);
					}
			}
			
			return new Tuple<System.Collections.Hashtable, System.Collections.Hashtable>(OldValues, NewValues);
		}
        /// <summary>
        /// Maps the grid ID to its provider. Only "Grid1" has one, so any other grid gets null.
        /// </summary>
        public override zentatro.DataProviders.GeneralGridProvider GetGridProvider(RadGrid Grid)
        {
            switch(Grid.ID)
			{
				case "Grid1":
					return PageProvider.Boletins_Em_Atendimento_Grid1Provider;
			}
            return null;
        }
	}
}
