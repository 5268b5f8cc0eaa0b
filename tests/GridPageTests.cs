/*
 * Runs the same seven theories against both grid pages, each described by a GridPage record giving
 * its page, table, key and text columns, the editor inputs to fill and the SQL that seeds it.
 * Every test starts from Open, which empties the table, restarts its identity so the keys run 1 to
 * 25 again, seeds it and loads the page in a fresh Site. The test then clicks grid commands and
 * checks the returned HTML, or checks the table through Db. The expected texts follow from the
 * seed formula and from the ten rows a page that the paging test shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace zentatro.Tests
{
	/// <summary>
	/// The jobs of both grid pages, each over 25 records whose text column reads "Atendente 01" to "Atendente 25"
	/// in another order than the keys: keys 1 to 10 hold 08, 15, 22, 04, 11, 18, 25, 07, 14 and 21.
	/// </summary>
	public class GridPageTests
	{
		public class GridPage
		{
			/// <summary>
			/// Page is the .aspx to load and Table and Key are the table and its identity column.
			/// TextEditor is the input that writes TextColumn. FirstRequired is the field named in
			/// the refusal message when the first Required entry is blanked.
			/// </summary>
			public string Page, Table, Key, TextColumn, TextEditor, Seed, FirstRequired;
			// The required editors with a valid value; the first one is left empty in the refused add.
			public Dictionary<string, string> Required;
			/// <summary>
			/// xUnit shows theory arguments through ToString, so each case is listed under its page
			/// name.
			/// </summary>
			public override string ToString() { return Page; }
		}

		/// <summary>
		/// g runs from 1 to 25, and 7 * g % 25 + 1 reaches every number from 1 to 25 once, since 7
		/// and 25 share no factor. For example, g = 1 gives 08, g = 2 gives 15, g = 11 gives 03 and
		/// g = 25 gives 01.
		/// </summary>
		public static readonly GridPage Boletins = new GridPage
		{
			Page = "Boletins_Em_Atendimento.aspx", Table = "boletins_em_atendimento", Key = "BOL_OCOR_ID",
			TextColumn = "BOL_ATENDENTE", TextEditor = "GridColumn2", FirstRequired = "BOL_DATA",
			Seed = "INSERT INTO boletins_em_atendimento (\"BOL_ATENDENTE\", \"BOL_DATA\", \"BOL_NUM_TALAO\", \"BOL_VIATURA\") "
				+ "SELECT 'Atendente ' || lpad((7 * g % 25 + 1)::text, 2, '0'), timestamp '2026-12-01 08:00:00', g, 100 + g FROM generate_series(1, 25) g",
			Required = new Dictionary<string, string> { { "GridColumn20$dateInput", "14/12/2026 10:30:00" }, { "GridColumn21", "77" }, { "GridColumn23", "12" } }
		};

		/// <summary>
		/// Uses the same attendant formula as Boletins, so both pages share every expected text
		/// below.
		/// </summary>
		public static readonly GridPage Registros = new GridPage
		{
			Page = "Registros_Em_Atendimento.aspx", Table = "registros_em_atendimento", Key = "ID_REG_OCOR",
			TextColumn = "REG_ATENDENTE", TextEditor = "GridColumn6", FirstRequired = "REG_NUM_TALAO",
			Seed = "INSERT INTO registros_em_atendimento (\"REG_NUM_TALAO\", \"REG_VIATURA\", \"REG_NATUREZA\", \"REG_ATENDENTE\", \"REG_PRIORIDADE\", "
				+ "\"REG_STATUS\", \"REG_SOLICITANTE\", \"REG_TELEFONE\", \"REG_TIPO_LOGRADOURO\", \"REG_LOGRADOURO\", \"REG_BAIRRO\", \"REG_CIDADE\", \"REG_CEP\", \"REG_UF\") "
				+ "SELECT g, 100 + g, 'Furto', 'Atendente ' || lpad((7 * g % 25 + 1)::text, 2, '0'), 1, 1, 'Maria', '(11) 98765-4321', 'Rua', 'Flores', 'Centro', 'Santos', '11010-000', 'SP' "
				+ "FROM generate_series(1, 25) g",
			Required = new Dictionary<string, string> { { "GridColumn2", "77" }, { "GridColumn3", "12" }, { "GridColumn5", "Furto" }, { "GridColumn7", "2" },
				{ "GridColumn8", "1" }, { "GridColumn9", "Maria" }, { "GridColumn10", "(11) 98765-4321" }, { "GridColumn11", "Rua" }, { "GridColumn12", "Flores" },
				{ "GridColumn13", "Centro" }, { "GridColumn14", "Santos" }, { "GridColumn15", "11010-000" }, { "GridColumn16", "SP" } }
		};

		public static IEnumerable<object[]> Pages() { yield return new object[] { Boletins }; yield return new object[] { Registros }; }

		private static Site Open(GridPage Grid)
		{
			// RESTART IDENTITY makes the seeded rows take keys 1 to 25 in seed order, which the
			// key checks rely on: key 1 is the first row and key 100 is free.
			Db.Scalar("TRUNCATE " + Grid.Table + " RESTART IDENTITY");
			Db.Scalar(Grid.Seed);
			return new Site(Grid.Page);
		}

		private static Dictionary<string, string> Typed(GridPage Grid, string Text)
		{
			// Builds a new copy on each call, so a test can change it without touching the shared
			// Required. Adding TextEditor would throw if Required already held that key.
			return new Dictionary<string, string>(Grid.Required) { { Grid.TextEditor, Text } };
		}

		[Theory, MemberData(nameof(Pages))]
		public void BrowsesPageByPage(GridPage Grid)
		{
			Site Site = Open(Grid);
			// Page one holds keys 1 to 10, and key 1 reads 08, while 03 belongs to key 11.
			Assert.Contains("Atendente 08", Site.Html);
			Assert.DoesNotContain("Atendente 03", Site.Html);
			Site.Click("Page$Next");
			// Page two holds keys 11 to 20: 03 is key 11, and 16 is key 20 (7 * 20 % 25 + 1 = 16).
			Assert.Contains("Atendente 03", Site.Html);
			Assert.Contains("Atendente 16", Site.Html);
			Assert.DoesNotContain("Atendente 08", Site.Html);
		}

		[Theory, MemberData(nameof(Pages))]
		public void SortsByAColumnBothWays(GridPage Grid)
		{
			Site Site = Open(Grid);
			Site.Click("Sort$" + Grid.TextColumn);
			// Ascending by text puts 01 to 10 on page one, so 11 is not shown.
			Assert.True(Site.Html.IndexOf("Atendente 01") < Site.Html.IndexOf("Atendente 02"));
			Assert.Contains("Atendente 10", Site.Html);
			Assert.DoesNotContain("Atendente 11", Site.Html);
			Site.Click("Sort$" + Grid.TextColumn);
			// The second click turns the sort to descending: 25 down to 16 fill page one, and 04
			// falls on page three.
			Assert.True(Site.Html.IndexOf("Atendente 25") < Site.Html.IndexOf("Atendente 24"));
			Assert.Contains("Atendente 16", Site.Html);
			Assert.DoesNotContain("Atendente 04", Site.Html);
		}

		[Theory, MemberData(nameof(Pages))]
		public void AddsARecord(GridPage Grid)
		{
			Site Site = Open(Grid).Click("InitInsert");
			Site.Click("PerformInsert", Typed(Grid, "Novo atendente"));
			Assert.Equal(1, Db.Count(Grid.Table, "\"" + Grid.TextColumn + "\" = 'Novo atendente'"));
			// After a successful insert the insert row is closed, so no PerformInsert control is
			// left on the page.
			Assert.DoesNotContain("PerformInsert", Site.Html);
		}

		[Theory, MemberData(nameof(Pages))]
		public void RefusesAnAddWithAnEmptyRequiredFieldAndKeepsItOpen(GridPage Grid)
		{
			Site Site = Open(Grid).Click("InitInsert");
			Dictionary<string, string> Values = Typed(Grid, "Recusado");
			// Blanks the first entry, which is the first of Required as long as the copy
			// enumerates in the order it was filled; FirstRequired has to name that same field.
			Values[Values.Keys.First()] = "";
			Site.Click("PerformInsert", Values);
			Assert.Equal(Grid.FirstRequired + " não pode ser vazio!", Site.ErrorLabel());
			// The typed text comes back as the input's value, which shows the insert row stayed
			// open, and the count shows no row was added.
			Assert.Contains("value=\"Recusado\"", Site.Html);
			Assert.Equal(25, Db.Count(Grid.Table));
		}

		[Theory, MemberData(nameof(Pages))]
		public void EditsARecordFoundByItsOriginalKey(GridPage Grid)
		{
			// GridColumn1 changes the key from 1 to 100. Finding the new text under key 100, none
			// under key 1 and still 25 rows shows the update found the row by its old key and did
			// not add one.
			Site Site = Open(Grid).Click("Edit");
			Site.Click("Update", new Dictionary<string, string> { { "GridColumn1", "100" }, { Grid.TextEditor, "Editado" } });
			Assert.Equal("Editado", Db.Scalar("SELECT \"" + Grid.TextColumn + "\" FROM " + Grid.Table + " WHERE \"" + Grid.Key + "\" = 100"));
			Assert.Equal(0, Db.Count(Grid.Table, "\"" + Grid.Key + "\" = 1"));
			Assert.Equal(25, Db.Count(Grid.Table));
		}

		[Theory, MemberData(nameof(Pages))]
		public void DeletesARecord(GridPage Grid)
		{
			// The assertions expect the first row, key 1, to be the one removed.
			Open(Grid).Click("Delete");
			Assert.Equal(24, Db.Count(Grid.Table));
			Assert.Equal(0, Db.Count(Grid.Table, "\"" + Grid.Key + "\" = 1"));
		}

		[Theory, MemberData(nameof(Pages))]
		public void ExportsEveryRecordToEachFormat(GridPage Grid)
		{
			Site Csv = Open(Grid).Click("ExportToCsv");
			// Paging does not limit the export: one header line plus all 25 rows gives 26 lines.
			Assert.Equal(26, Csv.Html.Trim().Split('\n').Length);
			foreach (string Format in new[] { "ExportToExcel", "ExportToWord" })
			{
				Site Export = new Site(Grid.Page).Click(Format);
				// 01 belongs to key 25 on page three and 25 to key 7 on page one, so finding both
				// shows every page was exported.
				Assert.Contains("Atendente 01", Export.Html);
				Assert.Contains("Atendente 25", Export.Html);
			}
			// Reads the PDF as bytes, joins the text of all its pages through PdfPig and makes the
			// same two checks.
			byte[] Pdf = new Site(Grid.Page).Click("ExportToPdf").Response.Content.ReadAsByteArrayAsync().Result;
			using (UglyToad.PdfPig.PdfDocument Document = UglyToad.PdfPig.PdfDocument.Open(Pdf))
			{
				string Text = string.Join(" ", Document.GetPages().Select(p => p.Text));
				Assert.Contains("Atendente 01", Text);
				Assert.Contains("Atendente 25", Text);
			}
		}
	}
}
