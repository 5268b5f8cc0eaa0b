/*
 * Lists tb_autuacao records in a paged Repeater1, filtered by the text in txtPesquisa, and sends
 * the user on to a record or filter page. OnInit wires the Ajax panel, the error label and
 * DataPage_Load. On a postback, DataPage_Load finds which repeater row raised the event and moves
 * the repeater's data provider onto that record, so the button handlers read that row's
 * ID_AUTUACAO. OnLoadComplete then runs StartListControls, which rebuilds the filter, fetches one
 * page and rebinds. While binding, each row's key is stored in Repeater1Index in ViewState, and
 * the next postback's DataPage_Load reads it back. InitializeAlias copies the search text and the
 * current item's columns into page fields and into PageProvider.AliasVariables.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using COMPONENTS.Data;
using zentatro;
using zentatro.DataProviders;

namespace zentatro.DataPages {
	/// <summary>
	/// Page class for Page TB_AUTUACAO_Repeater.
	/// </summary>
	public partial class TB_AUTUACAO_Repeater : GeneralDataPage {
		#region Public Pages Properties
		/// <summary>
		/// Search text used by StartListControls in every LIKE pattern; InitializeAlias fills it
		/// from txtPesquisa.Text. An empty value leaves each pattern as just the two wildcards
		/// around nothing.
		/// </summary>
		public string PesquisaValorField = "";
		public override string FormID {
			get {
				return "28561";
			}
		}
		public override string TableName {
			get {
				return "tb_autuacao";
			}
		}
		public override string DatabaseName {
			get {
				return "gcm";
			}
		}
		public override string PageName {
			get {
				return "TB_AUTUACAO_Repeater.aspx";
			}
		}
		public override string ProjectID {
			get {
				return "1E7059CF";
			}
		}
		/// <summary>
		/// Per-column copies of the current record, set by InitializeAlias; each one falls back to
		/// 0, "" or null when its value can't be read or parsed.
		/// </summary>
		public long ID_AUTUACAOField = 0L;
		public string AUT_NUM_AUTUACAOField = "";
		public DateTime? AUT_DATAField;
		public string AUT_TIPO_LOGRADOUROField = "";
		public string AUT_LOGRADOUROField = "";
		public long AUT_N_LOGRADOUROField = 0L;
		public string AUT_BAIRROField = "";
		public string AUT_CIDADEField = "";
		public string AUT_UFField = "";
		public string AUT_CEPField = "";
		public string AUT_TIPO_ESTABELECIMENTOField = "";
		public string AUT_NOME_ESTABELECIMENTOField = "";
		public string AUT_PROPRIETARIOField = "";
		public string AUT_RESPONSAVELField = "";
		public string AUT_CPFField = "";
		public long AUT_AGENTE_FISCALIZADORField = 0L;
		public string AUT_CNPJField = "";
		public override string TableParameters {
			get {
				return "false";
			}
		}
		/// <summary>
		/// With PageInsert false, OnInit and ClearFields (in Normal state) both take the
		/// DisableEnableContros(false) path.
		/// </summary>
		public override bool PageInsert {
			get {
				return false;
			}
		}
		/// <summary>
		/// The edit, insert and delete permissions are worked out again by the validation methods
		/// each time they are read.
		/// </summary>
		public override bool CanEdit {
			get {
				return UpdateValidation();
			}
		}
		public override bool CanInsert {
			get {
				return InsertValidation();
			}
		}
		public override bool CanDelete {
			get {
				return DeleteValidation();
			}
		}
		public override bool CanView {
			get {
				return true;
			}
		}
		public override bool OpenInEditMode {
			get {
				return false;
			}
		}
		#endregion
		public override void CreateProvider() {
			// PageProvider supplies Repeater1RepeaterProvider, whose DataProvider every list, sync
			// and navigation step in this class works on.
			this.PageProvider = new TB_AUTUACAO_RepeaterPageProvider(this);
		}
		
		private void InitializePageContent() {
			
		}
		protected override void OnInit(EventArgs e) {
			// AjaxPanel and ErrorLabel are set before base.OnInit so the base page has them from
			// the start of its own init work.
			AjaxPanel = MainAjaxPanel;
			if (Page.IsPostBack) {
				// On every postback the client is asked to run InitializeClient again 100 ms after
				// the Ajax response is applied.
				AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}
			
			ErrorLabel = labError;
			if (!this.PageInsert)
				this.DisableEnableContros(false);
			// DataPage_Load must be attached here so it runs during Load, before postback events
			// and before OnLoadComplete rebinds the list.
			Load += new System.EventHandler(this.DataPage_Load);
			base.OnInit(e);
		}
		#region Auxiliar Functions
		#region Repeater Functions
		/// <summary>
		/// Builds the filter, fetches the current page and binds Repeater1; OnLoadComplete calls
		/// it. Repeater1Index is replaced with an empty table first, so only rows bound now get
		/// keys; DataPage_Load has already read the previous request's keys by this point.
		/// </summary>
		private void StartListControls() {
			Repeater1Index = new System.Collections.Hashtable();
			// The select and count commands are prepared before FiltroAtual is set, and
			// ControlPagesButtons then runs them.
			PageProvider.Repeater1RepeaterProvider.DataProvider.PrepareSelectCountCommands();
			if (!Utility.CheckAllowView(this)) {
				// "1 = 2" matches no row, so a user without view permission still gets the list
				// and pager, only empty.
				PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
			} else 
				try {
					// ORs a LIKE test over eight columns: AUT_NUM_AUTUACAO, AUT_LOGRADOURO,
					// AUT_BAIRRO, AUT_TIPO_ESTABELECIMENTO, AUT_NOME_ESTABELECIMENTO,
					// AUT_PROPRIETARIO, AUT_RESPONSAVEL and AUT_CPF. The seven opening brackets
					// each close after one of the first seven tests. For a search of 12, every
					// column is tested against the value Dao.ToSql makes from %12%.
					PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "(((((((" + Dao.PoeColAspas("AUT_NUM_AUTUACAO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.Varchar) + " ) or  " + Dao.PoeColAspas("AUT_LOGRADOURO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.Varchar) + " ) or  " + Dao.PoeColAspas("AUT_BAIRRO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.Varchar) + " ) or  " + Dao.PoeColAspas("AUT_TIPO_ESTABELECIMENTO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.Varchar) + " ) or  " + Dao.PoeColAspas("AUT_NOME_ESTABELECIMENTO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.Varchar) + " ) or  " + Dao.PoeColAspas("AUT_PROPRIETARIO") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.Varchar) + " ) or  " + Dao.PoeColAspas("AUT_RESPONSAVEL") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.Varchar) + " ) or  " + Dao.PoeColAspas("AUT_CPF") + " LIKE " + Dao.ToSql("%" + PesquisaValorField + "%", COMPONENTS.Data.FieldType.Varchar);
				} catch {
					// If building the filter throws, the list falls back to showing no rows and
					// does not fail the request.
					PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
				}
				// The else governs only the try/catch above, so paging and binding from here on
				// run whether or not view is allowed.
				int i = Repeater1_PageNumber;
				// The page number goes in by ref and ControlPagesButtons may write it back, for
				// example after the -1 set by the L pager button. The value written back is what
				// is kept, and the returned DataView holds only that page's rows.
				System.Data.DataView dw = RepeaterPagerControler.ControlPagesButtons(Pager1, 5, 15, ref i, true, true, PageProvider.Repeater1RepeaterProvider.DataProvider);
				Repeater1_PageNumber = i;
				Repeater1.DataSource = dw;
				// The handler must be attached before DataBind, because it fills each row's labels
				// and its Repeater1Index entry while binding runs.
				Repeater1.ItemDataBound += new RepeaterItemEventHandler(Repeater1_ItemDataBound);
				Repeater1.DataBind();
		}
		/// <summary>
		/// Current pager page, kept in ViewState so it survives postbacks; it reads 0 until first
		/// set.
		/// </summary>
		public int Repeater1_PageNumber {
			set {
				ViewState["Repeater1_PageNumber"] = value; 
			}
			get {
				if (ViewState["Repeater1_PageNumber"] != null)
					return ((int)(ViewState["Repeater1_PageNumber"]));
				else
					return 0;
			}
		}

		/// <summary>
		/// CommandArgument is upper-cased first, so f and F both go to the first page. P steps back
		/// only while above 0, N adds one and L stores -1. Any other argument that parses as an
		/// integer, such as 3, becomes the page; anything else leaves the page unchanged.
		/// StartListControls applies the result in OnLoadComplete.
		/// </summary>
		public void __Pager1__Click(object sender, System.EventArgs e) {
			switch (((Button)sender).CommandArgument.ToUpper()) {
				case "F":
					Repeater1_PageNumber = 0;
					break;
				case "P":
					if (Repeater1_PageNumber > 0)
						Repeater1_PageNumber--;
					break;
				case "N":
					Repeater1_PageNumber++;
					break;
				case "L":
					Repeater1_PageNumber = -1;
					break;
				default:
					int i = 0;
					if (Int32.TryParse(((Button)sender).CommandArgument, out i))
						Repeater1_PageNumber = i;
					break;
			}
		}
		/// <summary>
		/// Maps each repeater item's UniqueID to a key string such as ID_AUTUACAO=42. It lives in
		/// ViewState so the next postback can find the row that was clicked, and it reads null
		/// until StartListControls first sets it.
		/// </summary>
		public Hashtable Repeater1Index {
			get {
				if (ViewState["Repeater1Index"] != null) {
					return (Hashtable)ViewState["Repeater1Index"];
				} else
					return null;
			}
			set {
				ViewState["Repeater1Index"] = value;
			}
		}
		
		/// <summary>
		/// Header items carry no data row, so dw stays null for them and they get no index entry
		/// and no labels.
		/// </summary>
		private void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e) {
			
			Object dataItem = e.Item.DataItem;
			// Rows from a DataView come as DataRowView, and unwrapping them lets the DataRow path
			// below handle both shapes.
			if (dataItem is DataRowView)
				dataItem = ((DataRowView)(dataItem)).Row;
			DataRow dw = dataItem as DataRow;
			if (dw != null) {
				// Moves the provider onto this row as it is bound, so the provider's current
				// record matches the row being drawn.
				DataListProviderSinc(dw, null, PageProvider.Repeater1RepeaterProvider.DataProvider);
				// One name=value pair per row. DataListProviderSinc splits on § and on the first
				// =, so ID_AUTUACAO=42 later becomes the search {ID_AUTUACAO: 42}.
				Repeater1Index[e.Item.UniqueID] = "ID_AUTUACAO=" + dw["ID_AUTUACAO"].ToString();
			}
			
			// Item and AlternatingItem fill separate label sets (Label3, 6, 9… against Label4, 7,
			// 10…) with the same columns, escaping and masks.
			switch(e.Item.ItemType) {
				case ListItemType.Header:
					break;
					
				case ListItemType.Item:
					if (dw != null) {
						Telerik.Web.UI.RadLabel labRepeater1Label3;
						labRepeater1Label3 = e.Item.FindControl("Label3") as Telerik.Web.UI.RadLabel;
						labRepeater1Label3.Text = dw["ID_AUTUACAO"].ToString();
						// Only < and > are replaced, and this happens before the mask so ApplyMask
						// works on the escaped text.
						labRepeater1Label3.Text = labRepeater1Label3.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label3.Text = zentatro.Mask.ApplyMask(labRepeater1Label3.Text, "9999999999", "NUMBER");
						Telerik.Web.UI.RadLabel labRepeater1Label6;
						labRepeater1Label6 = e.Item.FindControl("Label6") as Telerik.Web.UI.RadLabel;
						labRepeater1Label6.Text = dw["AUT_NUM_AUTUACAO"].ToString();
						labRepeater1Label6.Text = labRepeater1Label6.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label6.Text = zentatro.Mask.ApplyMask(labRepeater1Label6.Text, "99999/9", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label9;
						labRepeater1Label9 = e.Item.FindControl("Label9") as Telerik.Web.UI.RadLabel;
						// DateField reparses the column's text and formats it day first with a
						// 24-hour clock, for example 05/03/2021 14:30:00; no mask is applied after
						// escaping.
						labRepeater1Label9.Text = new COMPONENTS.Data.DateField("", dw["AUT_DATA"].ToString()).GetFormattedValue("dd/MM/yyyy HH:mm:ss");
						labRepeater1Label9.Text = labRepeater1Label9.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						Telerik.Web.UI.RadLabel labRepeater1Label12;
						labRepeater1Label12 = e.Item.FindControl("Label12") as Telerik.Web.UI.RadLabel;
						labRepeater1Label12.Text = dw["AUT_LOGRADOURO"].ToString();
						labRepeater1Label12.Text = labRepeater1Label12.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label12.Text = zentatro.Mask.ApplyMask(labRepeater1Label12.Text, "@!", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label15;
						labRepeater1Label15 = e.Item.FindControl("Label15") as Telerik.Web.UI.RadLabel;
						labRepeater1Label15.Text = dw["AUT_BAIRRO"].ToString();
						labRepeater1Label15.Text = labRepeater1Label15.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label15.Text = zentatro.Mask.ApplyMask(labRepeater1Label15.Text, "@!", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label21;
						labRepeater1Label21 = e.Item.FindControl("Label21") as Telerik.Web.UI.RadLabel;
						labRepeater1Label21.Text = dw["AUT_NOME_ESTABELECIMENTO"].ToString();
						labRepeater1Label21.Text = labRepeater1Label21.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label21.Text = zentatro.Mask.ApplyMask(labRepeater1Label21.Text, "@!", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label24;
						labRepeater1Label24 = e.Item.FindControl("Label24") as Telerik.Web.UI.RadLabel;
						labRepeater1Label24.Text = dw["AUT_PROPRIETARIO"].ToString();
						labRepeater1Label24.Text = labRepeater1Label24.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label24.Text = zentatro.Mask.ApplyMask(labRepeater1Label24.Text, "@!", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label30;
						labRepeater1Label30 = e.Item.FindControl("Label30") as Telerik.Web.UI.RadLabel;
						labRepeater1Label30.Text = dw["AUT_CPF"].ToString();
						labRepeater1Label30.Text = labRepeater1Label30.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label30.Text = zentatro.Mask.ApplyMask(labRepeater1Label30.Text, "999.999.999-99", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label33;
						labRepeater1Label33 = e.Item.FindControl("Label33") as Telerik.Web.UI.RadLabel;
						labRepeater1Label33.Text = dw["AUT_AGENTE_FISCALIZADOR"].ToString();
						labRepeater1Label33.Text = labRepeater1Label33.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label33.Text = zentatro.Mask.ApplyMask(labRepeater1Label33.Text, "9999999999", "NUMBER");
					}
					break;
					
				case ListItemType.AlternatingItem:
					if (dw != null) {
						Telerik.Web.UI.RadLabel labRepeater1Label4;
						labRepeater1Label4 = e.Item.FindControl("Label4") as Telerik.Web.UI.RadLabel;
						labRepeater1Label4.Text = dw["ID_AUTUACAO"].ToString();
						labRepeater1Label4.Text = labRepeater1Label4.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label4.Text = zentatro.Mask.ApplyMask(labRepeater1Label4.Text, "9999999999", "NUMBER");
						Telerik.Web.UI.RadLabel labRepeater1Label7;
						labRepeater1Label7 = e.Item.FindControl("Label7") as Telerik.Web.UI.RadLabel;
						labRepeater1Label7.Text = dw["AUT_NUM_AUTUACAO"].ToString();
						labRepeater1Label7.Text = labRepeater1Label7.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label7.Text = zentatro.Mask.ApplyMask(labRepeater1Label7.Text, "99999/9", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label10;
						labRepeater1Label10 = e.Item.FindControl("Label10") as Telerik.Web.UI.RadLabel;
						labRepeater1Label10.Text = new COMPONENTS.Data.DateField("", dw["AUT_DATA"].ToString()).GetFormattedValue("dd/MM/yyyy HH:mm:ss");
						labRepeater1Label10.Text = labRepeater1Label10.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						Telerik.Web.UI.RadLabel labRepeater1Label13;
						labRepeater1Label13 = e.Item.FindControl("Label13") as Telerik.Web.UI.RadLabel;
						labRepeater1Label13.Text = dw["AUT_LOGRADOURO"].ToString();
						labRepeater1Label13.Text = labRepeater1Label13.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label13.Text = zentatro.Mask.ApplyMask(labRepeater1Label13.Text, "@!", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label16;
						labRepeater1Label16 = e.Item.FindControl("Label16") as Telerik.Web.UI.RadLabel;
						labRepeater1Label16.Text = dw["AUT_BAIRRO"].ToString();
						labRepeater1Label16.Text = labRepeater1Label16.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label16.Text = zentatro.Mask.ApplyMask(labRepeater1Label16.Text, "@!", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label22;
						labRepeater1Label22 = e.Item.FindControl("Label22") as Telerik.Web.UI.RadLabel;
						labRepeater1Label22.Text = dw["AUT_NOME_ESTABELECIMENTO"].ToString();
						labRepeater1Label22.Text = labRepeater1Label22.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label22.Text = zentatro.Mask.ApplyMask(labRepeater1Label22.Text, "@!", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label25;
						labRepeater1Label25 = e.Item.FindControl("Label25") as Telerik.Web.UI.RadLabel;
						labRepeater1Label25.Text = dw["AUT_PROPRIETARIO"].ToString();
						labRepeater1Label25.Text = labRepeater1Label25.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label25.Text = zentatro.Mask.ApplyMask(labRepeater1Label25.Text, "@!", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label31;
						labRepeater1Label31 = e.Item.FindControl("Label31") as Telerik.Web.UI.RadLabel;
						labRepeater1Label31.Text = dw["AUT_CPF"].ToString();
						labRepeater1Label31.Text = labRepeater1Label31.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label31.Text = zentatro.Mask.ApplyMask(labRepeater1Label31.Text, "999.999.999-99", "TEXT");
						Telerik.Web.UI.RadLabel labRepeater1Label34;
						labRepeater1Label34 = e.Item.FindControl("Label34") as Telerik.Web.UI.RadLabel;
						labRepeater1Label34.Text = dw["AUT_AGENTE_FISCALIZADOR"].ToString();
						labRepeater1Label34.Text = labRepeater1Label34.Text.Replace("<", "&lt;").Replace(">", "&gt;");
						labRepeater1Label34.Text = zentatro.Mask.ApplyMask(labRepeater1Label34.Text, "9999999999", "NUMBER");
					}
					break;
					
			}
			
		}
		
		public override void ResetRepeaterList() {
			// Sends the list back to its first page on the next bind.
			Repeater1_PageNumber = 0;
		}
		
		#endregion
		
		/// <summary>
		/// The only work done here is refreshing the alias values from Item.
		/// </summary>
		public override void UpdateItemFromControl(GeneralDataProviderItem Item) {
			if ((this.PageState != FormStateEnum.Normal) && (this.IsPostBack)) {
			}
			this.InitializeAlias(Item);
		}
		/// <summary>
		/// In Normal state the item is replaced by the main provider's record at PageNumber.
		/// Otherwise it stays the provider's own item, and validation first refreshes aliases (plus
		/// auxiliary tables when inserting). Item errors go into PageErrors only when an item
		/// exists.
		/// </summary>
		public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
			GeneralDataProviderItem Item = this.PageProvider.GetDataProviderItem(this.DataProvider);
			if (!(PageState == FormStateEnum.Normal)) {
			} else {
				Item = this.PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.CurrentRecord);
			}
			if (EnableValidation) {
				this.InitializeAlias(Item);
				if (this.PageState == FormStateEnum.Insert) {
					this.FillAuxiliarTables();
				}
				this.PageProvider.Validate(Item);
			}
			if (Item != null)
				this.PageErrors.Add(Item.Errors);
			return Item;
		}
		
		public override void DefineMask() {
		}
		public override void DefineStartScripts() {
			Utility.SetControlTabOnEnter(this.txtPesquisa); 
		}
		public override void DisableEnableContros(bool Action) {
		}
		public override void ClearFields(bool ShouldClearFields) {
			if (ShouldClearFields) {
			}
			// Controls are turned on unless the page is in Normal state with inserts off.
			if (!PageInsert && PageState == FormStateEnum.Normal)
				DisableEnableContros(false);
			else
				DisableEnableContros(true);
		}
		public override void ShowInitialValues() {
		}
		public override void PageEdit() {
			DisableEnableContros(true);
			base.PageEdit();
		}
		
		public override void ShowFormulas() {
			// Label1's text is escaped for < and > the same way as the repeater labels.
			this.Label1.Text = this.Label1.Text.Replace("<", "&lt;");
			this.Label1.Text = this.Label1.Text.Replace(">", "&gt;");
		}
		public override void DefinePageContent(GeneralDataProviderItem Item) {
			this.ApplyMasks(this.txtPesquisa);
			this.InitializePageContent();
			base.DefinePageContent(Item);
		}
		
		/// <summary>
		/// Rebuilds AliasVariables from scratch on every call. Each column is read in its own try,
		/// so one bad value sets only that field to its default; for example, an empty or
		/// non-numeric AUT_N_LOGRADOURO gives 0.
		/// </summary>
		public override void InitializeAlias(GeneralDataProviderItem Item) {
			
			PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();
			try {
				this.PesquisaValorField = this.txtPesquisa.Text;
			} catch {
				this.PesquisaValorField = "";
			}
			try {
				// Numbers and dates are parsed with the current culture, the same way
				// GetFormattedValue is expected to produce them.
				this.ID_AUTUACAOField = long.Parse(Item["ID_AUTUACAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			} catch {
				this.ID_AUTUACAOField = 0L;
			}
			try {
				this.AUT_NUM_AUTUACAOField = Item["AUT_NUM_AUTUACAO"].GetFormattedValue();
			} catch {
				this.AUT_NUM_AUTUACAOField = "";
			}
			try {
				this.AUT_DATAField = DateTime.Parse(Item["AUT_DATA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			} catch {
				this.AUT_DATAField = null;
			}
			try {
				this.AUT_TIPO_LOGRADOUROField = Item["AUT_TIPO_LOGRADOURO"].GetFormattedValue();
			} catch {
				this.AUT_TIPO_LOGRADOUROField = "";
			}
			try {
				this.AUT_LOGRADOUROField = Item["AUT_LOGRADOURO"].GetFormattedValue();
			} catch {
				this.AUT_LOGRADOUROField = "";
			}
			try {
				this.AUT_N_LOGRADOUROField = long.Parse(Item["AUT_N_LOGRADOURO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			} catch {
				this.AUT_N_LOGRADOUROField = 0L;
			}
			try {
				this.AUT_BAIRROField = Item["AUT_BAIRRO"].GetFormattedValue();
			} catch {
				this.AUT_BAIRROField = "";
			}
			try {
				this.AUT_CIDADEField = Item["AUT_CIDADE"].GetFormattedValue();
			} catch {
				this.AUT_CIDADEField = "";
			}
			try {
				this.AUT_UFField = Item["AUT_UF"].GetFormattedValue();
			} catch {
				this.AUT_UFField = "";
			}
			try {
				this.AUT_CEPField = Item["AUT_CEP"].GetFormattedValue();
			} catch {
				this.AUT_CEPField = "";
			}
			try {
				this.AUT_TIPO_ESTABELECIMENTOField = Item["AUT_TIPO_ESTABELECIMENTO"].GetFormattedValue();
			} catch {
				this.AUT_TIPO_ESTABELECIMENTOField = "";
			}
			try {
				this.AUT_NOME_ESTABELECIMENTOField = Item["AUT_NOME_ESTABELECIMENTO"].GetFormattedValue();
			} catch {
				this.AUT_NOME_ESTABELECIMENTOField = "";
			}
			try {
				this.AUT_PROPRIETARIOField = Item["AUT_PROPRIETARIO"].GetFormattedValue();
			} catch {
				this.AUT_PROPRIETARIOField = "";
			}
			try {
				this.AUT_RESPONSAVELField = Item["AUT_RESPONSAVEL"].GetFormattedValue();
			} catch {
				this.AUT_RESPONSAVELField = "";
			}
			try {
				this.AUT_CPFField = Item["AUT_CPF"].GetFormattedValue();
			} catch {
				this.AUT_CPFField = "";
			}
			try {
				this.AUT_AGENTE_FISCALIZADORField = long.Parse(Item["AUT_AGENTE_FISCALIZADOR"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
			} catch {
				this.AUT_AGENTE_FISCALIZADORField = 0L;
			}
			try {
				this.AUT_CNPJField = Item["AUT_CNPJ"].GetFormattedValue();
			} catch {
				this.AUT_CNPJField = "";
			}

			// Each key is added once to a fresh dictionary, so Add can't hit a duplicate here;
			// BasePage gives alias users a reference to this page.
			PageProvider.AliasVariables.Add("PesquisaValorField", this.PesquisaValorField);
			PageProvider.AliasVariables.Add("ID_AUTUACAOField", this.ID_AUTUACAOField);
			PageProvider.AliasVariables.Add("AUT_NUM_AUTUACAOField", this.AUT_NUM_AUTUACAOField);
			PageProvider.AliasVariables.Add("AUT_DATAField", this.AUT_DATAField);
			PageProvider.AliasVariables.Add("AUT_TIPO_LOGRADOUROField", this.AUT_TIPO_LOGRADOUROField);
			PageProvider.AliasVariables.Add("AUT_LOGRADOUROField", this.AUT_LOGRADOUROField);
			PageProvider.AliasVariables.Add("AUT_N_LOGRADOUROField", this.AUT_N_LOGRADOUROField);
			PageProvider.AliasVariables.Add("AUT_BAIRROField", this.AUT_BAIRROField);
			PageProvider.AliasVariables.Add("AUT_CIDADEField", this.AUT_CIDADEField);
			PageProvider.AliasVariables.Add("AUT_UFField", this.AUT_UFField);
			PageProvider.AliasVariables.Add("AUT_CEPField", this.AUT_CEPField);
			PageProvider.AliasVariables.Add("AUT_TIPO_ESTABELECIMENTOField", this.AUT_TIPO_ESTABELECIMENTOField);
			PageProvider.AliasVariables.Add("AUT_NOME_ESTABELECIMENTOField", this.AUT_NOME_ESTABELECIMENTOField);
			PageProvider.AliasVariables.Add("AUT_PROPRIETARIOField", this.AUT_PROPRIETARIOField);
			PageProvider.AliasVariables.Add("AUT_RESPONSAVELField", this.AUT_RESPONSAVELField);
			PageProvider.AliasVariables.Add("AUT_CPFField", this.AUT_CPFField);
			PageProvider.AliasVariables.Add("AUT_AGENTE_FISCALIZADORField", this.AUT_AGENTE_FISCALIZADORField);
			PageProvider.AliasVariables.Add("AUT_CNPJField", this.AUT_CNPJField);
			PageProvider.AliasVariables.Add("BasePage", this);
		}
		
		/// <summary>
		/// Opens the record page for the clicked row. DataPage_Load has already moved the
		/// provider's Item to that row. An ID outside the int range makes Convert.ToInt32 throw,
		/// and the outer catch shows that message in the error label.
		/// </summary>
		protected void ___Button3_OnClick(object sender, EventArgs e) {
			string[] array;
			Exception exc;
			try {
				try {
					array = new string[1] {
							"TB_AUTUACAO.aspx?Param_ID_AUTUACAO=" + Convert.ToInt32(PageProvider.Repeater1RepeaterProvider.DataProvider.Item["ID_AUTUACAO"].GetValue()).ToString()
						};
					PageNavigate(array);
				} catch (Exception innerEx) {
					exc = innerEx;
					// The rethrow hands the error to the outer catch, which records it in
					// PageErrors and displays it.
					throw;
				}
			} catch (Exception ex) {
				exc = ex;
				PageErrors.Add("Error", exc.Message);
				ShowErrors();
			}
		}
		
		/// <summary>
		/// Same navigation as Button3, to the record page for the provider's current row.
		/// </summary>
		protected void ___Button4_OnClick(object sender, EventArgs e) {
			string[] array;
			Exception exc;
			try {
				try {
					array = new string[1] {
							"TB_AUTUACAO.aspx?Param_ID_AUTUACAO=" + Convert.ToInt32(PageProvider.Repeater1RepeaterProvider.DataProvider.Item["ID_AUTUACAO"].GetValue()).ToString()
						};
					PageNavigate(array);
				} catch (Exception innerEx) {
					exc = innerEx;
					throw;
				}
			} catch (Exception ex) {
				exc = ex;
				PageErrors.Add("Error", exc.Message);
				ShowErrors();
			}
		}
		
		protected void ___Button5_OnClick(object sender, EventArgs e) {
			string[] array;
			Exception exc;
			try {
				try {
					array = new string[1] {
							"../Filtros/Autuacao_Filtros.aspx"
						};
					// Goes to the filter page by a path relative to this page's folder.
					PageNavigate(array);
				} catch (Exception innerEx) {
					exc = innerEx;
				}
			} catch (Exception ex) {
				exc = ex;
				PageErrors.Add("Error", exc.Message);
				ShowErrors();
			}
		}

		#endregion
		/// <summary>
		/// Postback event handlers such as pager clicks run before LoadComplete, so binding here
		/// uses the page number and search text they left.
		/// </summary>
		protected override void OnLoadComplete(EventArgs e) {
			StartListControls();
			base.OnLoadComplete(e);
		}
		/// <summary>
		/// Positions Provider on one record in one of two ways. A DataRow is located directly. Any
		/// other LineIndex is looked up in Repeaterindex, and its stored string is turned into a
		/// column/value search; nothing happens when the table is empty or lacks the key.
		/// </summary>
		public void DataListProviderSinc(Object LineIndex, Hashtable Repeaterindex, GeneralDataProvider Provider) {
			if (LineIndex is DataRow) {
				Provider.LocateRecordByRow((DataRow)(LineIndex));
			} else {
				if ((Repeaterindex.Count > 0) && (Repeaterindex.ContainsKey(LineIndex))) {
					System.Collections.Generic.Dictionary<string, object> SearchArgumentsCol = new System.Collections.Generic.Dictionary<string, object>();
					foreach (string ArgStr in Repeaterindex[LineIndex].ToString().Split('§')) {
						// The split is at the first =, so a value that itself contains = stays
						// whole; for example ID_AUTUACAO=42 gives name ID_AUTUACAO and value 42.
						SearchArgumentsCol.Add(ArgStr.Substring(0, ArgStr.IndexOf("=")), ArgStr.Substring(ArgStr.IndexOf("=") + 1));
					}
					Provider.FindRecord(SearchArgumentsCol);
				}
			}
		}
		
		#region DataPageEvents
		/// <summary>
		/// On postback, works out which Repeater1 item raised the event and moves the repeater
		/// provider onto its record before any click handler runs.
		/// </summary>
		private void DataPage_Load(object sender, EventArgs e) {
			if (this.IsPostBack) {
				String ControlID = Request["__EVENTTARGET"];
				int ScriptPos;
				ScriptPos = ControlID.LastIndexOf("$");
				if (ScriptPos == -1) {
					// Ajax posts whose target has no $ carry the real control after
					// |TargetControl: in the event argument; 15 is the length of that marker.
					ControlID = Request["__EVENTARGUMENT"];
					int ScriptID = ControlID.LastIndexOf("|TargetControl:");
					if (ScriptID > -1) {
						int TerminatorIndex = ControlID.IndexOf("|", ScriptID + 1);
						if (TerminatorIndex > -1)
							ControlID = ControlID.Substring(ScriptID + 15, TerminatorIndex - ScriptID - 15);
						else
							ControlID = ControlID.Substring(ScriptID + 15, ControlID.Length - 15 - ScriptID);
					}
				}
				ScriptPos = ControlID.LastIndexOf("$");
				if (ControlID.StartsWith("Repeater1$") && (ScriptPos != -1)) {
					PageShow(FormPositioningEnum.CurrentRecord);
					// Drops the last segment, so Repeater1$ctl02$Button4 becomes Repeater1$ctl02.
					ControlID = ControlID.Substring(0, ScriptPos);
					// Deeper IDs are trimmed until one $ is left; Repeater1$ctl02$Panel becomes
					// Repeater1$ctl02, the form used as a key in Repeater1Index.
					for (; (ControlID.Count(c => c.Equals('$')) > 1); ControlID = ControlID.Substring(0, ControlID.LastIndexOf("$"))) {
					}
					DataListProviderSinc(ControlID, Repeater1Index, this.PageProvider.Repeater1RepeaterProvider.DataProvider);
				}
			}
		}
		#endregion
		
		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
			// Server commands are handled by the page's local command handling.
			this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}
		
		/// <summary>
		/// Typed views of the request context's Profile and application instance, obtained by
		/// casting.
		/// </summary>
		protected System.Web.Profile.DefaultProfile Profile {
			get {
				return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
			}
		}
		protected ASP.global_asax ApplicationInstance {
			get {
				return ((ASP.global_asax)(this.Context.ApplicationInstance));
			}
		}
	}
}
