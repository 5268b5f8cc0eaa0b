/*
 * Declares the providers of three pages. Each passes its table name, its required fields and its
 * typed column list to GeneralPageProvider, whose constructor builds the main data provider and
 * makes it the page's DataProvider before the derived constructor body runs. Each body then builds
 * one more data provider over the same table and columns through NewDataProvider, so Page.Dao must
 * already be set, as GeneralDataPage.OnInit does before CreateProvider. The two grid providers
 * receive this page provider, so their Validate checks the page's required fields; the repeater's
 * provider is a plain GeneralProvider.
 */
using COMPONENTS.Data;
using zentatro.DataPages;

namespace zentatro.DataProviders
{
	public class Boletins_Em_AtendimentoPageProvider : GeneralPageProvider
	{
		public GeneralGridProvider Boletins_Em_Atendimento_Grid1Provider;

		/// <summary>
		/// A required field counts as empty when its formatted value is "". If BOL_DATA,
		/// BOL_NUM_TALAO or BOL_VIATURA is left null, Validate puts a message for that field under
		/// its own key in Item.Errors, and GeneralGridProvider.Store then stores nothing and copies
		/// the messages into PageErrors.
		/// </summary>
		public Boletins_Em_AtendimentoPageProvider(GeneralDataPage Page) : base(Page, "boletins_em_atendimento",
			new[] { "BOL_DATA", "BOL_NUM_TALAO", "BOL_VIATURA" },
			Column("BOL_OCOR_ID", FieldType.BigInt), Column("BOL_ATENDENTE", FieldType.Varchar), Column("BOL_PRIORIDADE", FieldType.BigInt),
			Column("BOL_STATUS", FieldType.BigInt), Column("BOL_SOLICITANTE", FieldType.Varchar), Column("BOL_TELEFONE", FieldType.Varchar),
			Column("BOL_TIPO_LOGRADOURO", FieldType.Varchar), Column("BOL_LOGRADOURO", FieldType.Varchar), Column("BOL_BAIRRO", FieldType.Varchar),
			Column("BOL_CIDADE", FieldType.Varchar), Column("BOL_CEP", FieldType.Varchar), Column("BOL_UF", FieldType.Varchar),
			Column("BOL_REFERENCIA", FieldType.Varchar), Column("BOL_NATUREZA", FieldType.Varchar), Column("BOL_NATUREZA_FINAL", FieldType.Varchar),
			Column("BOL_RESUMO", FieldType.Varchar), Column("BOL_HISTORICO", FieldType.Varchar), Column("BOL_HISTORICO_FINAL", FieldType.Varchar),
			Column("BOL_NUMERO", FieldType.Varchar), Column("BOL_DATA", FieldType.DateTime), Column("BOL_NUM_TALAO", FieldType.BigInt),
			Column("BOL_DATA_FIM", FieldType.DateTime), Column("BOL_VIATURA", FieldType.BigInt))
		{
			// This is a provider instance separate from MainProvider, so Page.DataProvider stays
			// the main one while the grid's inserts, updates and deletes go through this one.
			Boletins_Em_Atendimento_Grid1Provider = new GeneralGridProvider(this, NewDataProvider());
		}
	}

	public class Registros_Em_AtendimentoPageProvider : GeneralPageProvider
	{
		public GeneralGridProvider Registros_Em_Atendimento_Grid1Provider;

		/// <summary>
		/// Fourteen of the 22 columns are required. ID_REG_OCOR, REG_DATA, REG_REFERENCIA and the
		/// five final, summary and history columns are not, so a grid row missing only those still
		/// validates.
		/// </summary>
		public Registros_Em_AtendimentoPageProvider(GeneralDataPage Page) : base(Page, "registros_em_atendimento",
			new[] { "REG_NUM_TALAO", "REG_VIATURA", "REG_NATUREZA", "REG_ATENDENTE", "REG_PRIORIDADE", "REG_STATUS", "REG_SOLICITANTE",
				"REG_TELEFONE", "REG_TIPO_LOGRADOURO", "REG_LOGRADOURO", "REG_BAIRRO", "REG_CIDADE", "REG_CEP", "REG_UF" },
			Column("ID_REG_OCOR", FieldType.BigInt), Column("REG_NUM_TALAO", FieldType.BigInt), Column("REG_VIATURA", FieldType.BigInt),
			Column("REG_DATA", FieldType.DateTime), Column("REG_NATUREZA", FieldType.Varchar), Column("REG_ATENDENTE", FieldType.Varchar),
			Column("REG_PRIORIDADE", FieldType.BigInt), Column("REG_STATUS", FieldType.BigInt), Column("REG_SOLICITANTE", FieldType.Varchar),
			Column("REG_TELEFONE", FieldType.Varchar), Column("REG_TIPO_LOGRADOURO", FieldType.Varchar), Column("REG_LOGRADOURO", FieldType.Varchar),
			Column("REG_BAIRRO", FieldType.Varchar), Column("REG_CIDADE", FieldType.Varchar), Column("REG_CEP", FieldType.Varchar),
			Column("REG_UF", FieldType.Varchar), Column("REG_REFERENCIA", FieldType.Varchar), Column("REG_NATUREZA_FINAL", FieldType.Varchar),
			Column("REG_RESUMO", FieldType.Varchar), Column("REG_HISTORICO", FieldType.Varchar), Column("REG_HISTORICO_FINAL", FieldType.Varchar),
			Column("REG_DATA_FINAL", FieldType.DateTime))
		{
			Registros_Em_Atendimento_Grid1Provider = new GeneralGridProvider(this, NewDataProvider());
		}
	}

	public class TB_AUTUACAO_RepeaterPageProvider : GeneralPageProvider
	{
		public GeneralProvider Repeater1RepeaterProvider;

		/// <summary>
		/// With an empty required list, Validate on an item of this page only clears Item.Errors
		/// and never adds a message.
		/// </summary>
		public TB_AUTUACAO_RepeaterPageProvider(GeneralDataPage Page) : base(Page, "tb_autuacao", new string[0],
			Column("ID_AUTUACAO", FieldType.BigInt), Column("AUT_NUM_AUTUACAO", FieldType.Varchar), Column("AUT_DATA", FieldType.DateTime),
			Column("AUT_TIPO_LOGRADOURO", FieldType.Varchar), Column("AUT_LOGRADOURO", FieldType.Varchar), Column("AUT_N_LOGRADOURO", FieldType.BigInt),
			Column("AUT_BAIRRO", FieldType.Varchar), Column("AUT_CIDADE", FieldType.Varchar), Column("AUT_UF", FieldType.Varchar),
			Column("AUT_CEP", FieldType.Varchar), Column("AUT_TIPO_ESTABELECIMENTO", FieldType.Varchar), Column("AUT_NOME_ESTABELECIMENTO", FieldType.Varchar),
			Column("AUT_PROPRIETARIO", FieldType.Varchar), Column("AUT_RESPONSAVEL", FieldType.Varchar), Column("AUT_CPF", FieldType.Varchar),
			Column("AUT_AGENTE_FISCALIZADOR", FieldType.BigInt), Column("AUT_CNPJ", FieldType.Varchar))
		{
			// This is a plain GeneralProvider, not a grid provider: it keeps no reference to this
			// page provider, so nothing here runs its items through Validate.
			Repeater1RepeaterProvider = new GeneralProvider(NewDataProvider());
		}
	}
}
