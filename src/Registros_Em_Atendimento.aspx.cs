/*
 * Code-behind for a data page over the "registros_em_atendimento" table in the "gcm" database,
 * whose rows are listed and edited in the Telerik grid Grid1 rather than in form fields.
 * CreateProvider builds the page provider, and OnInit connects the Ajax panel and the error label.
 * LoadItemFromControl and InitializeAlias read the current record into the public *Field members
 * and publish them, with the page itself, through PageProvider.AliasVariables. The grid events
 * (NeedDataSource, Insert, Update, Delete) reach the data layer through GetGridProvider, which
 * maps "Grid1" to Registros_Em_Atendimento_Grid1Provider. Provider errors are copied into
 * PageErrors and the grid command is cancelled; on success PageShow refreshes the current record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using zentatro;
using zentatro.DataProviders;
using COMPONENTS.Data;
using System.Web.Profile;

namespace zentatro.DataPages
{
    public class Registros_Em_Atendimento : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {


        /// <summary>
        /// The public *Field members hold the current record's values as parsed by InitializeAlias.
        /// Numeric members fall back to 0, text members to "" and dates to null whenever reading or
        /// parsing the item value fails, so a zero or empty value can mean either stored data or a
        /// failed read.
        /// </summary>
        public long ID_REG_OCORField = 0;




        public long REG_NUM_TALAOField = 0;




        public long REG_VIATURAField = 0;




        /// <summary>
        /// Nullable so that a missing or unparsable date stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? REG_DATAField = null;




        public string REG_NATUREZAField = "";




        public string REG_ATENDENTEField = "";




        public long REG_PRIORIDADEField = 0;




        public long REG_STATUSField = 0;




        public string REG_SOLICITANTEField = "";




        public string REG_TELEFONEField = "";




        public string REG_TIPO_LOGRADOUROField = "";




        public string REG_LOGRADOUROField = "";




        public string REG_BAIRROField = "";




        public string REG_CIDADEField = "";




        public string REG_CEPField = "";




        public string REG_UFField = "";




        public string REG_REFERENCIAField = "";




        public string REG_NATUREZA_FINALField = "";




        public string REG_RESUMOField = "";




        public string REG_HISTORICOField = "";




        public string REG_HISTORICO_FINALField = "";




        /// <summary>
        /// Filled the same way as REG_DATAField: null when the formatted value does not parse as a
        /// DateTime.
        /// </summary>
        public DateTime? REG_DATA_FINALField = null;


        
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected global::System.Web.UI.ScriptManager MainScriptManager;
        
        protected global::System.Web.UI.WebControls.Label labModuleTitle;
        
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        
        protected global::Telerik.Web.UI.RadGrid Grid1;
        
        protected global::System.Web.UI.WebControls.Label labError;
        
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        
        protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        protected global::zentatro.DataProviders.Registros_Em_AtendimentoPageProvider PageProvider;
        
        /// <summary>
        /// Typed view of the request's profile, cast from Context.Profile on every read.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Typed view of the running application object, cast from Context.ApplicationInstance on
        /// every read.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// These overrides give the base page the form id, table, database, page name and project
        /// id that this page works with.
        /// </summary>
        public override string FormID {
            get {
                return "28536";
            }
        }

        public override string TableName {
            get {
                return "registros_em_atendimento";
            }
        }

        public override string DatabaseName {
            get {
                return "gcm";
            }
        }

        public override string PageName {
            get {
                return "Registros_Em_Atendimento.aspx";
            }
        }

        public override string ProjectID {
            get {
                return "1E7059CF";
            }
        }

        /// <summary>
        /// Returned as the string "false", not as a bool, so callers compare text.
        /// </summary>
        public override string TableParameters {
            get {
                return "false";
            }
        }

        /// <summary>
        /// Because this is false, OnInit and ClearFields (in Normal state) pass false to
        /// DisableEnableContros.
        /// </summary>
        public override bool PageInsert {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Each read runs UpdateValidation again instead of caching the result; CanInsert and
        /// CanDelete behave the same way with their own validation methods.
        /// </summary>
        public override bool CanEdit {
            get {
                return this.UpdateValidation();
            }
        }
        
        public override bool CanInsert {
            get {
                return this.InsertValidation();
            }
        }
        
        public override bool CanDelete {
            get {
                return this.DeleteValidation();
            }
        }
        
        /// <summary>
        /// Viewing needs no check: the page always reports that it can be viewed.
        /// </summary>
        public override bool CanView {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// The page opens in read mode; editing happens in grid rows.
        /// </summary>
        public override bool OpenInEditMode
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// PageProvider must be assigned before LoadItemFromControl, InitializeAlias,
        /// LoadItemFromGridControl or GetGridProvider run, because they dereference it without a
        /// null check.
        /// </summary>
        public override void CreateProvider()
        {
            this.PageProvider = new zentatro.DataProviders.Registros_Em_AtendimentoPageProvider(this);
        }
        
        /// <summary>
        /// Empty hook; DefinePageContent calls it before the base implementation.
        /// </summary>
        private void InitializePageContent()
        {
        }

        /// <summary>
        /// Returns to the first page and drops the cached data source, so Rebind raises
        /// Grid_NeedDataSource and reloads rows from the grid provider.
        /// </summary>
        public override void GridRebind()
        {
            this.Grid1.CurrentPageIndex = 0;
            this.Grid1.DataSource = null;
            this.Grid1.Rebind();
        }
        /// <summary>
        /// Assigns AjaxPanel and ErrorLabel before base.OnInit runs, so both are set when base
        /// initialisation happens. Each client script is queued with a 100 ms setTimeout so it runs
        /// after the Ajax response is applied. InitializeClient is queued only on postbacks, while
        /// RegisterClientValidateScript is queued on every request.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.AjaxPanel = this.MainAjaxPanel;
            if (this.IsPostBack) {
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            this.AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
            this.ErrorLabel = labError;
            if (this.PageInsert == false)
                DisableEnableContros(false);
            base.OnInit(e);
        }
        
        /// <summary>
        /// Whatever PageState and IsPostBack hold, the state check has no body, so the result is to
        /// refresh the alias values from Item.
        /// </summary>
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            if (PageState != FormStateEnum.Normal && this.IsPostBack) {
            }
            InitializeAlias(Item);
        }
        
        /// <summary>
        /// Starts with the provider's working item. In Normal state it swaps that item for the
        /// record at PageNumber read through the main data provider. With validation on, it
        /// refreshes the aliases, fills auxiliary tables for a Copy, and then validates. The item's
        /// errors are added to PageErrors and the item is returned.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(this.DataProvider);
            if (PageState != FormStateEnum.Normal)
            {
            }
            else
            {
                // In Normal state nothing is being typed in, so the stored record at the current
                // page position is the source of truth.
                Item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.CurrentRecord);
            }
            if (EnableValidation)
            {
                InitializeAlias(Item);
                // Auxiliary tables are filled only when copying, before Validate runs, so
                // validation sees them.
                if (PageState == FormStateEnum.Copy)
                {
                    this.FillAuxiliarTables();
                }
                PageProvider.Validate(Item);
            }
            // SelectItem can give back null, for example when no record is at that position; the
            // check keeps PageErrors.Add from dereferencing it.
            if (Item != null)
                PageErrors.Add(Item.Errors);
            return Item;
        }
                
        /// <summary>
        /// No page-level masks; the masks for grid editors are set per row in Grid1_ItemCreated.
        /// </summary>
        public override void DefineMask()
        {
        }
        
        public override void DefineStartScripts()
        {
        }
        
        /// <summary>
        /// Empty in this page, so the calls from OnInit, ClearFields and PageEdit leave the
        /// controls as they are.
        /// </summary>
        public override void DisableEnableContros(bool Action)
        {
        }
        
        /// <summary>
        /// ShouldClearFields has an empty branch, so no field is cleared. Because PageInsert is
        /// false, the controls are disabled exactly when PageState is Normal and enabled in every
        /// other state.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {
            if (ShouldClearFields)
            {
            }
            if ((this.PageInsert == false && this.PageState == FormStateEnum.Normal))
                this.DisableEnableContros(false);
            else
                this.DisableEnableContros(true);
        }

        public override void ShowInitialValues()
        {
        }

        /// <summary>
        /// Controls are enabled before base.PageEdit runs, so the base edit logic finds them
        /// editable.
        /// </summary>
        public override void PageEdit() {
            this.DisableEnableContros(true);
            base.PageEdit();
        }
        public override void ShowFormulas()
        {
        }
        
        /// <summary>
        /// Page-specific content setup runs first, then the base fills the page from Item.
        /// </summary>
        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// Builds a new alias dictionary on each call and fills one key per record column, named
        /// after the matching *Field member, plus "BasePage" for this page. Each value is read from
        /// Item's formatted text. Any exception, such as a missing field, a null item or a parse
        /// failure, is caught and that member gets its default. Example: REG_STATUS formatted as
        /// "3" gives 3, while "" throws FormatException and gives 0. DateTime.Parse follows the
        /// current thread culture, so the date text must match it. Because the dictionary is new,
        /// each Add key occurs only once per call.
        /// </summary>
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();
            // A catch-all per field keeps one bad value from stopping the remaining fields from
            // loading.
            try {ID_REG_OCORField = long.Parse(Item["ID_REG_OCOR"].GetFormattedValue());} catch {ID_REG_OCORField = 0;}
            try {REG_NUM_TALAOField = long.Parse(Item["REG_NUM_TALAO"].GetFormattedValue());} catch {REG_NUM_TALAOField = 0;}
            try {REG_VIATURAField = long.Parse(Item["REG_VIATURA"].GetFormattedValue());} catch {REG_VIATURAField = 0;}
            try {REG_DATAField = DateTime.Parse(Item["REG_DATA"].GetFormattedValue());} catch {REG_DATAField = null;}
            try {REG_NATUREZAField = Item["REG_NATUREZA"].GetFormattedValue();} catch {REG_NATUREZAField = "";}
            try {REG_ATENDENTEField = Item["REG_ATENDENTE"].GetFormattedValue();} catch {REG_ATENDENTEField = "";}
            try {REG_PRIORIDADEField = long.Parse(Item["REG_PRIORIDADE"].GetFormattedValue());} catch {REG_PRIORIDADEField = 0;}
            try {REG_STATUSField = long.Parse(Item["REG_STATUS"].GetFormattedValue());} catch {REG_STATUSField = 0;}
            try {REG_SOLICITANTEField = Item["REG_SOLICITANTE"].GetFormattedValue();} catch {REG_SOLICITANTEField = "";}
            try {REG_TELEFONEField = Item["REG_TELEFONE"].GetFormattedValue();} catch {REG_TELEFONEField = "";}
            try {REG_TIPO_LOGRADOUROField = Item["REG_TIPO_LOGRADOURO"].GetFormattedValue();} catch {REG_TIPO_LOGRADOUROField = "";}
            try {REG_LOGRADOUROField = Item["REG_LOGRADOURO"].GetFormattedValue();} catch {REG_LOGRADOUROField = "";}
            try {REG_BAIRROField = Item["REG_BAIRRO"].GetFormattedValue();} catch {REG_BAIRROField = "";}
            try {REG_CIDADEField = Item["REG_CIDADE"].GetFormattedValue();} catch {REG_CIDADEField = "";}
            try {REG_CEPField = Item["REG_CEP"].GetFormattedValue();} catch {REG_CEPField = "";}
            try {REG_UFField = Item["REG_UF"].GetFormattedValue();} catch {REG_UFField = "";}
            try {REG_REFERENCIAField = Item["REG_REFERENCIA"].GetFormattedValue();} catch {REG_REFERENCIAField = "";}
            try {REG_NATUREZA_FINALField = Item["REG_NATUREZA_FINAL"].GetFormattedValue();} catch {REG_NATUREZA_FINALField = "";}
            try {REG_RESUMOField = Item["REG_RESUMO"].GetFormattedValue();} catch {REG_RESUMOField = "";}
            try {REG_HISTORICOField = Item["REG_HISTORICO"].GetFormattedValue();} catch {REG_HISTORICOField = "";}
            try {REG_HISTORICO_FINALField = Item["REG_HISTORICO_FINAL"].GetFormattedValue();} catch {REG_HISTORICO_FINALField = "";}
            try {REG_DATA_FINALField = DateTime.Parse(Item["REG_DATA_FINAL"].GetFormattedValue());} catch {REG_DATA_FINALField = null;}
            // The aliases are added only after every field has been parsed, so each one carries
            // the final, defaulted value.
            PageProvider.AliasVariables.Add("ID_REG_OCORField", ID_REG_OCORField);
            PageProvider.AliasVariables.Add("REG_NUM_TALAOField", REG_NUM_TALAOField);
            PageProvider.AliasVariables.Add("REG_VIATURAField", REG_VIATURAField);
            PageProvider.AliasVariables.Add("REG_DATAField", REG_DATAField);
            PageProvider.AliasVariables.Add("REG_NATUREZAField", REG_NATUREZAField);
            PageProvider.AliasVariables.Add("REG_ATENDENTEField", REG_ATENDENTEField);
            PageProvider.AliasVariables.Add("REG_PRIORIDADEField", REG_PRIORIDADEField);
            PageProvider.AliasVariables.Add("REG_STATUSField", REG_STATUSField);
            PageProvider.AliasVariables.Add("REG_SOLICITANTEField", REG_SOLICITANTEField);
            PageProvider.AliasVariables.Add("REG_TELEFONEField", REG_TELEFONEField);
            PageProvider.AliasVariables.Add("REG_TIPO_LOGRADOUROField", REG_TIPO_LOGRADOUROField);
            PageProvider.AliasVariables.Add("REG_LOGRADOUROField", REG_LOGRADOUROField);
            PageProvider.AliasVariables.Add("REG_BAIRROField", REG_BAIRROField);
            PageProvider.AliasVariables.Add("REG_CIDADEField", REG_CIDADEField);
            PageProvider.AliasVariables.Add("REG_CEPField", REG_CEPField);
            PageProvider.AliasVariables.Add("REG_UFField", REG_UFField);
            PageProvider.AliasVariables.Add("REG_REFERENCIAField", REG_REFERENCIAField);
            PageProvider.AliasVariables.Add("REG_NATUREZA_FINALField", REG_NATUREZA_FINALField);
            PageProvider.AliasVariables.Add("REG_RESUMOField", REG_RESUMOField);
            PageProvider.AliasVariables.Add("REG_HISTORICOField", REG_HISTORICOField);
            PageProvider.AliasVariables.Add("REG_HISTORICO_FINALField", REG_HISTORICO_FINALField);
            PageProvider.AliasVariables.Add("REG_DATA_FINALField", REG_DATA_FINALField);
            // Exposes the page instance itself to code that reads the aliases.
            PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        #region Grid

        /// <summary>
        /// Server commands are handled locally with the same arguments.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        /// <summary>
        /// Only "Grid1" is handled; any other GridId returns null. It reuses the grid provider's
        /// current item, or creates one when that item is null. Relation fields are applied first,
        /// and then every column is copied from GridData under the same key name. The copied values
        /// can therefore override relation values set just before. Aliases are refreshed from the
        /// filled item before the optional validation, so validation sees current aliases.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
        {
            GeneralDataProviderItem Item = null;
            switch (GridId)
            {
                case  "Grid1":
            if (PageProvider.Registros_Em_Atendimento_Grid1Provider.DataProvider.Item == null)
            {
                Item = PageProvider.Registros_Em_Atendimento_Grid1Provider.GetDataProviderItem();
            }
            else
            {
                Item = PageProvider.Registros_Em_Atendimento_Grid1Provider.DataProvider.Item;
            }
            // Relation fields are raised before the column copy so that values present in GridData
            // take precedence.
            PageProvider.Registros_Em_Atendimento_Grid1Provider.RaiseSetRelationFields(PageProvider.Registros_Em_Atendimento_Grid1Provider, Item);
            Item.SetFieldValue(Item["ID_REG_OCOR"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["ID_REG_OCOR"]);
            Item.SetFieldValue(Item["REG_NUM_TALAO"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_NUM_TALAO"]);
            Item.SetFieldValue(Item["REG_VIATURA"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_VIATURA"]);
            Item.SetFieldValue(Item["REG_DATA"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_DATA"]);
            Item.SetFieldValue(Item["REG_NATUREZA"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_NATUREZA"]);
            Item.SetFieldValue(Item["REG_ATENDENTE"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_ATENDENTE"]);
            Item.SetFieldValue(Item["REG_PRIORIDADE"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_PRIORIDADE"]);
            Item.SetFieldValue(Item["REG_STATUS"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_STATUS"]);
            Item.SetFieldValue(Item["REG_SOLICITANTE"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_SOLICITANTE"]);
            Item.SetFieldValue(Item["REG_TELEFONE"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_TELEFONE"]);
            Item.SetFieldValue(Item["REG_TIPO_LOGRADOURO"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_TIPO_LOGRADOURO"]);
            Item.SetFieldValue(Item["REG_LOGRADOURO"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_LOGRADOURO"]);
            Item.SetFieldValue(Item["REG_BAIRRO"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_BAIRRO"]);
            Item.SetFieldValue(Item["REG_CIDADE"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_CIDADE"]);
            Item.SetFieldValue(Item["REG_CEP"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_CEP"]);
            Item.SetFieldValue(Item["REG_UF"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_UF"]);
            Item.SetFieldValue(Item["REG_REFERENCIA"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_REFERENCIA"]);
            Item.SetFieldValue(Item["REG_NATUREZA_FINAL"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_NATUREZA_FINAL"]);
            Item.SetFieldValue(Item["REG_RESUMO"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_RESUMO"]);
            Item.SetFieldValue(Item["REG_HISTORICO"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_HISTORICO"]);
            Item.SetFieldValue(Item["REG_HISTORICO_FINAL"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_HISTORICO_FINAL"]);
            Item.SetFieldValue(Item["REG_DATA_FINAL"], PageProvider.Registros_Em_Atendimento_Grid1Provider.GridData["REG_DATA_FINAL"]);
            // The grid provider's aliases are rebuilt from the fully filled item.
            PageProvider.Registros_Em_Atendimento_Grid1Provider.InitializeAlias(Item);
            if (EnableValidation) {
                PageProvider.Registros_Em_Atendimento_Grid1Provider.Validate(Item);
            }
                    break;
            }
            return Item;
        }
        
        /// <summary>
        /// Hides grid controls the user may not use. With no insert right, the command bar
        /// disappears. With no update right, column 0 is hidden if it is the edit command column.
        /// With no delete right, the last column is hidden if it is a button column whose command
        /// is "Delete".
        /// </summary>
        public override void setGridPerm()
        {
            if (this.PageOperations.AllowInsert == false)
            {
                this.Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
            }
            if ((this.Grid1.Columns[0] is GridEditCommandColumn) && this.PageOperations.AllowUpdate == false)
            {
                this.Grid1.Columns[0].Visible = false;
            }
            // The Delete check requires both the button column type and the exact CommandName
            // "Delete", so other button columns in last place stay visible.
            if (this.Grid1.Columns.Count > 0 && (this.Grid1.Columns[(this.Grid1.Columns.Count - 1)] is GridButtonColumn) && (this.Grid1.Columns[(this.Grid1.Columns.Count - 1)] as GridButtonColumn).CommandName == "Delete" && this.PageOperations.AllowDelete == false)
            {
                this.Grid1.Columns[(this.Grid1.Columns.Count - 1)].Visible = false;
            }
        }
        
        /// <summary>
        /// Runs only for an editable row in edit mode. It sets widths, input masks, blur handlers
        /// and client validation attributes on each editor, finding the editors by their
        /// GridColumnN ids, and then turns on the jQuery validation engine for the grid. The
        /// "isGrid" attribute marks inputs inside the grid for the client mask code.
        /// </summary>
        protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
        {
            if ((e.Item is GridEditableItem) && e.Item.IsInEditMode)
            {
                if (this.Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && this.PageOperations.AllowUpdate)
                {
                    // Toggles the edit column width: when it is 20 px and visible it becomes 70
                    // px, and any other width or a hidden column resets it to 20 px. Example:
                    // first row created at 20 px goes to 70; the next call sees 70 and goes back
                    // to 20.
                    if (this.Grid1.Columns[0].HeaderStyle.Width == System.Web.UI.WebControls.Unit.Pixel(20) && this.Grid1.Columns[0].Visible)
                    {
                        this.Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(70);
                    }
                    else
                    {
                        this.Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(20);
                    }
                }
                GridEditableItem editableItem = ((GridEditableItem)(e.Item));
                // The record id editor gets a numeric mask but no data-validation-engine
                // attribute, so the client does not flag it as empty.
                TextBox GridTb_ID_REG_OCOR = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn1")).TextBoxControl;
                GridTb_ID_REG_OCOR.Width = System.Web.UI.WebControls.Unit.Pixel(51);
                // "9999999999" with length 10 accepts up to ten digits; the same mask is used for
                // the talão, viatura, prioridade and status editors.
                Mask.SetMask(GridTb_ID_REG_OCOR, "9999999999", 10, true);
                GridTb_ID_REG_OCOR.Attributes.Add("onblur", "OnMaskBlur();");
                 GridTb_ID_REG_OCOR.Attributes.Add("isGrid", "true");
                ApplyMasks(GridTb_ID_REG_OCOR);
                TextBox GridTb_REG_NUM_TALAO = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn2")).TextBoxControl;
                GridTb_REG_NUM_TALAO.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // The funcCall name must match a client function GridColumn2_Validation, and the
                // message is shown when that function rejects the value; each GridColumnN editor
                // below follows the same pattern.
                GridTb_REG_NUM_TALAO.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn2_Validation]]");
                 GridTb_REG_NUM_TALAO.Attributes.Add("data-validation-message", "REG_NUM_TALAO não pode ser vazio!");
                Mask.SetMask(GridTb_REG_NUM_TALAO, "9999999999", 10, true);
                GridTb_REG_NUM_TALAO.Attributes.Add("onblur", "OnMaskBlur();");
                 GridTb_REG_NUM_TALAO.Attributes.Add("isGrid", "true");
                ApplyMasks(GridTb_REG_NUM_TALAO);
                TextBox GridTb_REG_VIATURA = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn3")).TextBoxControl;
                GridTb_REG_VIATURA.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_VIATURA.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn3_Validation]]");
                 GridTb_REG_VIATURA.Attributes.Add("data-validation-message", "REG_VIATURA não pode ser vazio!");
                Mask.SetMask(GridTb_REG_VIATURA, "9999999999", 10, true);
                GridTb_REG_VIATURA.Attributes.Add("onblur", "OnMaskBlur();");
                 GridTb_REG_VIATURA.Attributes.Add("isGrid", "true");
                ApplyMasks(GridTb_REG_VIATURA);
                RadDatePicker GridDt_REG_DATA = ((GridDateTimeColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn4")).PickerControl;
                GridDt_REG_DATA.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // The date mask has 19 characters, and the length argument 19 matches it:
                // dd/MM/yyyy is 10, the space is 1 and HH:mm:ss is 8.
                Mask.SetMask(GridDt_REG_DATA.DateInput, "dd/MM/yyyy HH:mm:ss", 19, false);
                GridDt_REG_DATA.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                GridDt_REG_DATA.DateInput.Attributes.Add("isGrid", "true");
                ApplyMasks(GridDt_REG_DATA.DateInput);
                // Free-text editors such as natureza and atendente get a required-value rule but
                // no mask.
                TextBox GridTb_REG_NATUREZA = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn5")).TextBoxControl;
                GridTb_REG_NATUREZA.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_NATUREZA.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn5_Validation]]");
                 GridTb_REG_NATUREZA.Attributes.Add("data-validation-message", "REG_NATUREZA não pode ser vazio!");
                TextBox GridTb_REG_ATENDENTE = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn6")).TextBoxControl;
                GridTb_REG_ATENDENTE.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_ATENDENTE.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn6_Validation]]");
                 GridTb_REG_ATENDENTE.Attributes.Add("data-validation-message", "REG_ATENDENTE não pode ser vazio!");
                TextBox GridTb_REG_PRIORIDADE = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn7")).TextBoxControl;
                GridTb_REG_PRIORIDADE.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_PRIORIDADE.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn7_Validation]]");
                 GridTb_REG_PRIORIDADE.Attributes.Add("data-validation-message", "REG_PRIORIDADE não pode ser vazio!");
                Mask.SetMask(GridTb_REG_PRIORIDADE, "9999999999", 10, true);
                GridTb_REG_PRIORIDADE.Attributes.Add("onblur", "OnMaskBlur();");
                 GridTb_REG_PRIORIDADE.Attributes.Add("isGrid", "true");
                ApplyMasks(GridTb_REG_PRIORIDADE);
                TextBox GridTb_REG_STATUS = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn8")).TextBoxControl;
                GridTb_REG_STATUS.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_STATUS.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn8_Validation]]");
                 GridTb_REG_STATUS.Attributes.Add("data-validation-message", "REG_STATUS não pode ser vazio!");
                Mask.SetMask(GridTb_REG_STATUS, "9999999999", 10, true);
                GridTb_REG_STATUS.Attributes.Add("onblur", "OnMaskBlur();");
                 GridTb_REG_STATUS.Attributes.Add("isGrid", "true");
                ApplyMasks(GridTb_REG_STATUS);
                TextBox GridTb_REG_SOLICITANTE = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn9")).TextBoxControl;
                GridTb_REG_SOLICITANTE.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_SOLICITANTE.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn9_Validation]]");
                 GridTb_REG_SOLICITANTE.Attributes.Add("data-validation-message", "REG_SOLICITANTE não pode ser vazio!");
                TextBox GridTb_REG_TELEFONE = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn10")).TextBoxControl;
                GridTb_REG_TELEFONE.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_TELEFONE.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn10_Validation]]");
                 GridTb_REG_TELEFONE.Attributes.Add("data-validation-message", "REG_TELEFONE não pode ser vazio!");
                // The phone mask "(99) 99999-9999" is 15 characters long, which matches the length
                // argument 15.
                Mask.SetMask(GridTb_REG_TELEFONE, "(99) 99999-9999", 15, false);
                GridTb_REG_TELEFONE.Attributes.Add("onblur", "OnMaskBlur();");
                 GridTb_REG_TELEFONE.Attributes.Add("isGrid", "true");
                ApplyMasks(GridTb_REG_TELEFONE);
                TextBox GridTb_REG_TIPO_LOGRADOURO = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn11")).TextBoxControl;
                GridTb_REG_TIPO_LOGRADOURO.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_TIPO_LOGRADOURO.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn11_Validation]]");
                 GridTb_REG_TIPO_LOGRADOURO.Attributes.Add("data-validation-message", "REG_TIPO_LOGRADOURO não pode ser vazio!");
                TextBox GridTb_REG_LOGRADOURO = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn12")).TextBoxControl;
                GridTb_REG_LOGRADOURO.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_LOGRADOURO.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn12_Validation]]");
                 GridTb_REG_LOGRADOURO.Attributes.Add("data-validation-message", "REG_LOGRADOURO não pode ser vazio!");
                TextBox GridTb_REG_BAIRRO = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn13")).TextBoxControl;
                GridTb_REG_BAIRRO.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_BAIRRO.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn13_Validation]]");
                 GridTb_REG_BAIRRO.Attributes.Add("data-validation-message", "REG_BAIRRO não pode ser vazio!");
                TextBox GridTb_REG_CIDADE = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn14")).TextBoxControl;
                GridTb_REG_CIDADE.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_CIDADE.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn14_Validation]]");
                 GridTb_REG_CIDADE.Attributes.Add("data-validation-message", "REG_CIDADE não pode ser vazio!");
                TextBox GridTb_REG_CEP = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn15")).TextBoxControl;
                GridTb_REG_CEP.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_CEP.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn15_Validation]]");
                 GridTb_REG_CEP.Attributes.Add("data-validation-message", "REG_CEP não pode ser vazio!");
                TextBox GridTb_REG_UF = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn16")).TextBoxControl;
                GridTb_REG_UF.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                GridTb_REG_UF.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn16_Validation]]");
                 GridTb_REG_UF.Attributes.Add("data-validation-message", "REG_UF não pode ser vazio!");
                // Referência, natureza final, resumo and both histórico editors only get a width,
                // with no mask or validation attribute.
                TextBox GridTb_REG_REFERENCIA = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn17")).TextBoxControl;
                GridTb_REG_REFERENCIA.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                TextBox GridTb_REG_NATUREZA_FINAL = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn18")).TextBoxControl;
                GridTb_REG_NATUREZA_FINAL.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                TextBox GridTb_REG_RESUMO = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn19")).TextBoxControl;
                GridTb_REG_RESUMO.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                TextBox GridTb_REG_HISTORICO = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn20")).TextBoxControl;
                GridTb_REG_HISTORICO.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                TextBox GridTb_REG_HISTORICO_FINAL = ((GridTextBoxColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn21")).TextBoxControl;
                GridTb_REG_HISTORICO_FINAL.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // The final date editor uses the same 19-character date mask as REG_DATA.
                RadDatePicker GridDt_REG_DATA_FINAL = ((GridDateTimeColumnEditor)editableItem.EditManager.GetColumnEditor("GridColumn22")).PickerControl;
                GridDt_REG_DATA_FINAL.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                Mask.SetMask(GridDt_REG_DATA_FINAL.DateInput, "dd/MM/yyyy HH:mm:ss", 19, false);
                GridDt_REG_DATA_FINAL.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                GridDt_REG_DATA_FINAL.DateInput.Attributes.Add("isGrid", "true");
                ApplyMasks(GridDt_REG_DATA_FINAL.DateInput);
                // Queued after all editor attributes are set, so the validation engine picks up
                // every data-validation-engine rule in Grid1.
                this.AjaxPanel.ResponseScripts.Add("jQuery(\"#Grid1\").validationEngine();");
                 // Hands the row to the shared post-creation step once the local setup is done.
                 GridItemCreatedFinished(sender, e);
            }
        }
                    
        /// <summary>
        /// For pager rows it hides the page-size combo and its label, so the page size set on the
        /// grid cannot be changed. For the insert row it moves focus into the first control of
        /// column index 1.
        /// </summary>
        protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridPagerItem)
            {
                GridPagerItem pager = ((GridPagerItem)(e.Item));
                RadComboBox PageSizeComboBox = ((RadComboBox)(pager.FindControl("PageSizeComboBox")));

                PageSizeComboBox.Visible = false;
                Label ChangePageSizeLabel = ((Label)(pager.FindControl("ChangePageSizeLabel")));

                ChangePageSizeLabel.Visible = false;
            }
            if (e.Item is GridDataInsertItem && e.Item.OwnerTableView.IsItemInserted)
            {
                GridDataInsertItem item = ((GridDataInsertItem)(e.Item));
                // Focus is only set when the cell actually has a control.
                if (this.Grid1.Columns.Count > 0 && item[this.Grid1.Columns[1]].Controls.Count > 0)
                {
                    item[this.Grid1.Columns[1]].Controls[0].Focus();
                }
            }
        }
        
        /// <summary>
        /// Keeps the grid in one editing mode at a time. Starting an insert closes open edit rows,
        /// and starting an edit closes the insert row. Expanding a row collapses every other
        /// expanded row on the same table view. Exports turn off paging so that every row, not just
        /// the current page, is written out, and the file opens in a new window.
        /// </summary>
        protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
        {
            RadGrid rgSource = ((RadGrid)(source));
            if (e.CommandName == RadGrid.InitInsertCommandName)
            {
                rgSource.MasterTableView.ClearEditItems();
            }
            if (e.CommandName == RadGrid.EditCommandName)
            {
                e.Item.OwnerTableView.IsItemInserted = false;
            }
            if (e.CommandName == RadGrid.ExpandCollapseCommandName)
            {
                foreach (GridItem item in e.Item.OwnerTableView.Items)
                {
                    if (item.Expanded && item != e.Item)
                    {
                        item.Expanded = false;
                    }
                }
            }
            if (e.CommandName == RadGrid.ExportToWordCommandName || e.CommandName == RadGrid.ExportToPdfCommandName || e.CommandName == RadGrid.ExportToExcelCommandName || e.CommandName == RadGrid.ExportToCsvCommandName)
            {
                rgSource.AllowPaging = false;
                rgSource.ExportSettings.IgnorePaging = true;
                rgSource.ExportSettings.OpenInNewWindow = true;
            }
        }
        
        /// <summary>
        /// Closes any open edit or insert form when the page moves to another record, so a form
        /// does not stay open against a different record.
        /// </summary>
        public override void RefreshOnNavigation()
        {
            Grid1.MasterTableView.ClearEditItems();
            Grid1.MasterTableView.IsItemInserted = false;
        }
        
        /// <summary>
        /// Removes the Between and NotBetween choices from the grid's filter menu. The index
        /// advances only when nothing was removed, because RemoveAt shifts the following items
        /// down. Example: [EqualTo, Between, NotBetween] keeps EqualTo at 0, removes Between at 1,
        /// then finds NotBetween at 1 and removes it too.
        /// </summary>
        protected void Grid_Init(object sender, EventArgs e)
        {
            RadGrid g = ((RadGrid)sender);
            GridFilterMenu menu = g.FilterMenu;
            int i = 0;
            while (i < menu.Items.Count)
            {
                if ((menu.Items[i].Value == "Between") || (menu.Items[i].Value == "NotBetween"))
                {
                    menu.Items.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }
        
        /// <summary>
        /// Supplies one page of rows on demand. When sort expressions exist, they become the
        /// provider's OrderBy. Each field name is passed through PoeColAspas and followed by its
        /// sort order and ", ", and the trailing ", " is then cut off. Example: REG_DATA descending
        /// and REG_STATUS ascending give the quoted REG_DATA then " DESC, ", then the quoted
        /// REG_STATUS then " ASC". With no sort expressions, OrderBy keeps whatever value it
        /// already had.
        /// </summary>
        protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            int count = 0;
            RadGrid g = ((RadGrid)(source));
            if (g.MasterTableView.SortExpressions.Count > 0) {
                string orderexpression = "";
                foreach (GridSortExpression oexp in g.MasterTableView.SortExpressions)
                {
                    orderexpression = orderexpression + GetGridProvider(g).DataProvider.Dao.PoeColAspas(oexp.FieldName) + " " + oexp.SortOrderAsString() + ", ";
                }
                GetGridProvider(g).DataProvider.OrderBy = orderexpression.Remove(orderexpression.Length - 2);
            }
            // SelectItems returns only the rows for CurrentPageIndex and PageSize and puts the
            // total row count in count. VirtualItemCount lets the pager show every page while only
            // one page is loaded.
            g.DataSource = GetGridProvider(g).DataProvider.SelectItems(g.CurrentPageIndex, g.PageSize, out count);
            g.VirtualItemCount = count;
        }
        
        /// <summary>
        /// FillGridValues returns the edited values with the data keys in Item1 and the same keys
        /// under provider field keys in Item2. Item1 goes through DefineGridInsertValues before the
        /// update. If the provider reports errors, the command is cancelled so the edit form stays
        /// open, and the errors go to PageErrors. Otherwise the grid reloads from the provider and
        /// the current record is shown again.
        /// </summary>
        protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem editableItem = ((GridEditableItem)(e.Item));
            RadGrid Grid = ((RadGrid)(source));

                Tuple<Hashtable, Hashtable> dicValues = FillGridValues(editableItem, Grid);
                GetGridProvider(Grid).UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, dicValues.Item1), dicValues.Item2);
                if (GetGridProvider(Grid).PageErrors != null) {
                    e.Canceled = true;
                    this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
                }
                else {
                    Grid.DataSource = null;
                    Grid.Rebind();
                    PageShow(FormPositioningEnum.CurrentRecord, true, false, false);
                }

        }
        
        /// <summary>
        /// Only the values typed into the insert form are extracted; no data keys are added, since
        /// the row does not exist yet. Errors cancel the command and keep the insert form open;
        /// success refreshes the current record.
        /// </summary>
        protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem editableItem = ((GridEditableItem)(e.Item));
            RadGrid Grid = ((RadGrid)(source));
            Hashtable dicValues = new Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(dicValues, editableItem);
            GetGridProvider(Grid).InsertItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, dicValues));
            if (GetGridProvider(Grid).PageErrors != null) {
                e.Canceled = true;
                this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else
                PageShow(FormPositioningEnum.CurrentRecord, true, false, false);
        }
        
        /// <summary>
        /// Deletes just the clicked row, and then handles errors or the refresh the same way as
        /// insert and update.
        /// </summary>
        protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            RadGrid Grid = ((RadGrid)(source));
            DeleteGrid(Grid, false, (GridEditableItem)e.Item);
            if (GetGridProvider(Grid).PageErrors != null) {
                e.Canceled = true;
                this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else
                PageShow(FormPositioningEnum.CurrentRecord, true, false, false);
        }

        public override void DeleteChildItens()
        {
            base.DeleteChildItens();
        }

        /// <summary>
        /// In single mode it deletes the row at SingleItem's index once and stops. In delete-all
        /// mode it reloads from page 0, deletes every row on that page, reloads page 0 again, and
        /// repeats while rows remain. Both modes stop as soon as PageErrors holds any error, and
        /// nothing is deleted if it already does.
        /// </summary>
        public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
        {
            int Index = 0;
            if (DeleteAllItems == false)
                Index = SingleItem.ItemIndex;
            else {
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }
            // MasterTableView.Items stays fixed until Rebind, so the inner loop can move forward
            // through the loaded rows while deleting them.
            while (Grid.Items.Count != 0 && this.PageErrors.Count == 0)
            {
                for (int i = Index; Grid.MasterTableView.Items.Count > i; i++)
                {
                    Tuple<Hashtable, Hashtable> dicValues = FillGridValues(Grid.MasterTableView.Items[i], Grid);
                    GetGridProvider(Grid).DeleteItem(this, Grid.ID, dicValues.Item1, dicValues.Item2);
                    if (GetGridProvider(Grid).PageErrors != null)
                        this.PageErrors.Add(GetGridProvider(Grid).PageErrors);
                    // Single mode deletes one row and leaves the for loop.
                    if (DeleteAllItems == false)
                        break;
                }
                Grid.DataSource = null;
                if (DeleteAllItems)
                    Grid.CurrentPageIndex = 0;
                // Items.Count is still the count from before the delete. Example: with one row
                // left on page index 2, deleting it moves to page 1 so the grid does not show an
                // empty page.
                if (DeleteAllItems == false && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0)
                    Grid.CurrentPageIndex -= 1;
                Grid.Rebind();

                if (DeleteAllItems == false)
                    break;
            }
        }

        /// <summary>
        /// Item1 holds the extracted values plus any data key not already present, under the grid's
        /// key names. Item2 starts as a shallow copy and then stores each data key value under the
        /// provider field key whose field Name equals the key name, replacing any value already
        /// there. Each data key name must match the Name of a field in the provider's current item,
        /// and that item must be non-null.
        /// </summary>
        private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid) {
            Hashtable dicValues = new Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(dicValues, editableItem);
            Hashtable dicValuesAux = (dicValues.Clone() as Hashtable);
            string key;
            foreach (string keyName in Grid.MasterTableView.DataKeyNames)
            {
                key = GetGridProvider(Grid).DataProvider.Item.Fields.Where((f) => f.Value.Name == keyName).Select((f) => f.Key).FirstOrDefault();
                // In Item1 an extracted value wins over the data key value; in Item2 the data key
                // value always wins.
                if (!dicValues.ContainsKey(keyName))
                    dicValues.Add(keyName, editableItem.GetDataKeyValue(keyName));
                if (!dicValuesAux.ContainsKey(key))
                {
                    dicValuesAux.Add(key, editableItem.GetDataKeyValue(keyName));
                }
                else
                {
                    dicValuesAux[key] = editableItem.GetDataKeyValue(keyName);
                }
            }
            return new Tuple<Hashtable, Hashtable>(dicValues, dicValuesAux);
        }
        
        /// <summary>
        /// Maps a grid's ID to its provider. "Grid1" is the only ID known here, and any other ID
        /// gives null.
        /// </summary>
        public override GeneralGridProvider GetGridProvider(RadGrid Grid)
        {
            switch (Grid.ID)
            {
                case  "Grid1":
            return PageProvider.Registros_Em_Atendimento_Grid1Provider;
            }
            return null;
        }
        #endregion

    }
}
