using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using COMPONENTS.Data;
using Telerik.Web.UI;
using zentatro.DataProviders;

namespace zentatro.DataPages
{
	public enum FormStateEnum { Normal, Edit, Insert, Copy }

	/// <summary>
	/// What the user may do on the page.
	/// </summary>
	public class PageOperations
	{
		public bool AllowInsert;
		public bool AllowUpdate;
		public bool AllowDelete;
	}

	/// <summary>
	/// Base of every data page: builds the provider, positions the main provider on the current
	/// record on every request and shows the page's errors.
	/// </summary>
	public abstract class GeneralDataPage : System.Web.UI.Page
	{
		public abstract string FormID { get; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public abstract string PageName { get; }
		public abstract string ProjectID { get; }
		public abstract string TableParameters { get; }
		public abstract bool PageInsert { get; }
		public abstract bool CanEdit { get; }
		public abstract bool CanInsert { get; }
		public abstract bool CanDelete { get; }
		public abstract bool CanView { get; }
		public abstract bool OpenInEditMode { get; }

		public RadAjaxPanel AjaxPanel;
		public Label ErrorLabel;
		public GeneralDataProvider DataProvider;
		public DataAccessObject Dao;
		public NameValueCollection PageErrors;
		public PageOperations PageOperations;

		public FormStateEnum PageState
		{
			get { return ViewState["PageState"] == null ? FormStateEnum.Normal : (FormStateEnum)ViewState["PageState"]; }
			set { ViewState["PageState"] = value; }
		}

		public int PageNumber
		{
			get { return ViewState["PageNumber"] == null ? 0 : (int)ViewState["PageNumber"]; }
			set { ViewState["PageNumber"] = value; }
		}

		protected override void OnInit(EventArgs e)
		{
			PageErrors = new NameValueCollection();
			Dao = new DataAccessObject(DatabaseName);
			CreateProvider();
			// The sign-in and user rights of the larger program are not part of these pages.
			PageOperations = new PageOperations { AllowInsert = CanInsert, AllowUpdate = CanEdit, AllowDelete = CanDelete };
			base.OnInit(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!IsPostBack) PageState = FormStateEnum.Normal;
			DefineMask();
			DefineStartScripts();
			PageShow(FormPositioningEnum.CurrentRecord);
			setGridPerm();
			base.OnLoad(e);
		}

		protected override void OnPreRenderComplete(EventArgs e)
		{
			ShowErrors();
			base.OnPreRenderComplete(e);
		}

		public bool UpdateValidation() { return true; }
		public bool InsertValidation() { return true; }
		public bool DeleteValidation() { return true; }

		public abstract void CreateProvider();
		public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);
		public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
		public abstract void DefineMask();
		public abstract void DefineStartScripts();
		public abstract void DisableEnableContros(bool Action);
		public abstract void ClearFields(bool ShouldClearFields);
		public abstract void ShowInitialValues();
		public abstract void ShowFormulas();
		public abstract void InitializeAlias(GeneralDataProviderItem Item);
		public abstract void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters);

		public virtual void PageEdit()
		{
			if (PageState == FormStateEnum.Normal) PageState = FormStateEnum.Edit;
		}

		public virtual void DefinePageContent(GeneralDataProviderItem Item) { }

		// Hooks of the larger program that no path of these pages reaches.
		public virtual void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters) { }
		public virtual void GridItemCreatedFinished(object sender, GridItemEventArgs e) { }
		public virtual void RefreshOnNavigation() { }
		public virtual void DeleteChildItens() { }
		public virtual void ResetRepeaterList() { }
		public virtual void FillAuxiliarTables() { }

		public virtual void GridRebind() { }
		public virtual void setGridPerm() { }
		public virtual GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) { return null; }
		public virtual GeneralGridProvider GetGridProvider(RadGrid Grid) { return null; }

		public Hashtable DefineGridInsertValues(string GridId, Hashtable Values)
		{
			return Values;
		}

		public void PageShow(FormPositioningEnum Position)
		{
			PageShow(Position, false, false, true);
		}

		/// <summary>
		/// Shows the current record: loads it, defines the content, takes the controls' values when
		/// asked, clears the fields when asked and rebinds the grid when asked.
		/// </summary>
		public void PageShow(FormPositioningEnum Position, bool ShouldClearFields, bool RebindGrid, bool UpdateFromControls)
		{
			GeneralDataProviderItem Item = LoadItemFromControl(false);
			DefinePageContent(Item);
			if (UpdateFromControls) UpdateItemFromControl(Item);
			ClearFields(ShouldClearFields);
			ShowFormulas();
			if (RebindGrid) GridRebind();
		}

		public void PageNavigate(string[] Arguments)
		{
			Response.Redirect(Arguments[0]);
		}

		public void ShowErrors()
		{
			ErrorLabel.Text = string.Join("<br />", PageErrors.AllKeys.SelectMany(k => PageErrors.GetValues(k)).Select(HttpUtility.HtmlEncode));
		}

		/// <summary>
		/// Has the browser apply the control's mask (see Mask.SetMask).
		/// </summary>
		public void ApplyMasks(TextBox Control)
		{
			AjaxPanel.ResponseScripts.Add("ApplyMask('" + Control.ClientID + "');");
		}
	}
}
