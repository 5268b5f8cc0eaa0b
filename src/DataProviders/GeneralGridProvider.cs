using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using COMPONENTS.Data;
using zentatro.DataPages;

namespace zentatro.DataProviders
{
	/// <summary>
	/// A provider of a page: the data provider of its table.
	/// </summary>
	public class GeneralProvider
	{
		public GeneralDataProvider DataProvider;

		public GeneralProvider(GeneralDataProvider DataProvider)
		{
			this.DataProvider = DataProvider;
		}
	}

	/// <summary>
	/// What a page knows of its table: the main provider, the aliases and the required fields.
	/// </summary>
	public class GeneralPageProvider
	{
		public GeneralProvider MainProvider;
		public Dictionary<string, object> AliasVariables = new Dictionary<string, object>();
		public string[] RequiredFields;
		protected readonly GeneralDataPage Page;
		private readonly string TableName;
		private readonly KeyValuePair<string, FieldType>[] Columns;

		public GeneralPageProvider(GeneralDataPage Page, string TableName, string[] RequiredFields, params KeyValuePair<string, FieldType>[] Columns)
		{
			this.Page = Page;
			this.TableName = TableName;
			this.RequiredFields = RequiredFields;
			this.Columns = Columns;
			MainProvider = new GeneralProvider(NewDataProvider());
			Page.DataProvider = MainProvider.DataProvider;
		}

		protected GeneralDataProvider NewDataProvider()
		{
			return new GeneralDataProvider(Page.Dao, TableName, Columns);
		}

		protected static KeyValuePair<string, FieldType> Column(string Name, FieldType Type)
		{
			return new KeyValuePair<string, FieldType>(Name, Type);
		}

		public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return Provider.Item;
		}

		/// <summary>
		/// Records "FIELD não pode ser vazio!" for each required field left empty.
		/// </summary>
		public void Validate(GeneralDataProviderItem Item)
		{
			Item.Errors.Clear();
			foreach (string Name in RequiredFields)
				if (Item[Name].GetFormattedValue() == "")
					Item.Errors.Add(Name, Name + " não pode ser vazio!");
		}
	}

	/// <summary>
	/// The provider behind a grid: stores what the grid posts once the page's item validates.
	/// </summary>
	public class GeneralGridProvider : GeneralProvider
	{
		public Hashtable GridData;
		public NameValueCollection PageErrors;
		public Dictionary<string, object> AliasVariables = new Dictionary<string, object>();
		public event Action<GeneralGridProvider, GeneralDataProviderItem> SetRelationFields;
		private readonly GeneralPageProvider PageProvider;

		public GeneralGridProvider(GeneralPageProvider PageProvider, GeneralDataProvider DataProvider) : base(DataProvider)
		{
			this.PageProvider = PageProvider;
		}

		public GeneralDataProviderItem GetDataProviderItem()
		{
			return DataProvider.NewItem();
		}

		public void RaiseSetRelationFields(GeneralGridProvider Provider, GeneralDataProviderItem Item)
		{
			if (SetRelationFields != null) SetRelationFields(Provider, Item);
		}

		public void InitializeAlias(GeneralDataProviderItem Item)
		{
			AliasVariables = Item.Fields.ToDictionary(f => f.Key + "Field", f => f.Value.GetValue());
		}

		public void Validate(GeneralDataProviderItem Item)
		{
			PageProvider.Validate(Item);
		}

		public void InsertItem(GeneralDataPage Page, string GridId, Hashtable Values)
		{
			Store(Page, GridId, Values, Item => DataProvider.InsertItem(Item));
		}

		public void UpdateItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable KeyValues)
		{
			Store(Page, GridId, Values, Item => DataProvider.UpdateItem(Item, KeyValues[DataProvider.KeyName]));
		}

		public void DeleteItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable KeyValues)
		{
			Run(() => DataProvider.DeleteItem(KeyValues[DataProvider.KeyName]));
		}

		/// <summary>
		/// Fills GridData, takes the item from the page and stores it only when it validates.
		/// </summary>
		private void Store(GeneralDataPage Page, string GridId, Hashtable Values, Action<GeneralDataProviderItem> Operation)
		{
			Run(() =>
			{
				GridData = Values;
				GeneralDataProviderItem Item = Page.LoadItemFromGridControl(true, GridId);
				if (Item.Errors.Count > 0)
					PageErrors = new NameValueCollection(Item.Errors);
				else
					Operation(Item);
			});
		}

		/// <summary>
		/// PageErrors stays null after success and holds the messages after a refused or failed operation.
		/// </summary>
		private void Run(Action Operation)
		{
			PageErrors = null;
			try
			{
				Operation();
			}
			catch (Exception ex)
			{
				PageErrors = new NameValueCollection { { "Error", ex.Message } };
			}
		}
	}
}
