/*
 * Checks the citation list page against a fixed table. The constructor, which xUnit runs before
 * every test, empties tb_autuacao, restarts its keys and inserts 20 rows with numbered shop names,
 * CPFs and one shared timestamp. Each test loads the page in a new Site, posts back buttons by
 * name and reads the HTML, the redirect target or the error label. RowButtons counts the rows on
 * screen through their per-row buttons.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace zentatro.Tests
{
	/// <summary>
	/// TB_AUTUACAO_Repeater.aspx over 20 citations: the list, its pager, the search and the buttons.
	/// </summary>
	public class ListPageTests
	{
		private const string Page = "TB_AUTUACAO_Repeater.aspx";

		public ListPageTests()
		{
			Db.Scalar("TRUNCATE tb_autuacao RESTART IDENTITY");
			// Row g gets a number such as 000001 from lpad, the name Loja g and the CPF 1234567890
			// followed by g % 10, so row 1 reads 12345678901.
			Db.Scalar("INSERT INTO tb_autuacao (\"AUT_NUM_AUTUACAO\", \"AUT_NOME_ESTABELECIMENTO\", \"AUT_CPF\", \"AUT_DATA\") "
				+ "SELECT lpad(g::text, 6, '0'), 'Loja ' || g, '1234567890' || (g % 10), timestamp '2018-03-05 14:07:09' FROM generate_series(1, 20) g");
		}

		private static string[] RowButtons(Site Site)
		{
			// Each row yields one Button3 or Button4 name, so the array length is the row count
			// and its order is the row order.
			return Regex.Matches(Site.Html, "name=\"(Repeater1\\$ctl\\d+\\$Button[34])\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		}

		[Fact]
		public void ListShowsFifteenRowsAPageWithTheirMasksAndThePagerReachesTheLastPage()
		{
			Site Site = new Site(Page);
			Assert.Equal(15, RowButtons(Site).Length);
			// Row 1 is shown through the page's masks: 000001 as 00000/1, the CPF as
			// 123.456.789-01, the date as day/month/year and the name in capitals. The trailing <
			// keeps LOJA 1 from matching LOJA 10.
			Assert.Contains("00000/1", Site.Html);
			Assert.Contains("05/03/2018 14:07:09", Site.Html);
			Assert.Contains("LOJA 1<", Site.Html);
			Assert.Contains("123.456.789-01", Site.Html);

			Site.PostBack("__Pager1__Button9");
			// 20 rows at 15 a page leave 5 on the last page, which holds LOJA 20.
			Assert.Equal(5, RowButtons(Site).Length);
			Assert.Contains("LOJA 20<", Site.Html);
			// Next from the last page stays on the last page.
			Site.PostBack("__Pager1__Button8");
			Assert.Equal(5, RowButtons(Site).Length);
			Site.PostBack("__Pager1__Button1");
			Assert.Equal(15, RowButtons(Site).Length);
			Assert.DoesNotContain("LOJA 20<", Site.Html);
		}

		[Fact]
		public void SearchFiltersTheListAndTakesAQuoteAsText()
		{
			Db.Scalar("INSERT INTO tb_autuacao (\"AUT_PROPRIETARIO\") VALUES ('O''Brien')");
			Site Site = new Site(Page);
			Site.PostBack("Button1", "", new Dictionary<string, string> { { "txtPesquisa", "Loja 7" } });
			// No other name contains Loja 7, since Loja 17 has a 1 after the space, so exactly one
			// row matches.
			Assert.Single(RowButtons(Site));
			Assert.Contains("LOJA 7<", Site.Html);
			// The count behind the pager is taken under the filter too: one page, no second button.
			Assert.DoesNotContain("name=\"__Pager1__Button4\"", Site.Html);
			Site.PostBack("Button1", "", new Dictionary<string, string> { { "txtPesquisa", "O'Brien" } });
			Assert.Single(RowButtons(Site));
			// The check starts after the apostrophe, so it holds however the quote is written in
			// the HTML.
			Assert.Contains("BRIEN<", Site.Html);
		}

		[Fact]
		public void RowButtonsOpenTheFormOfTheirCitation()
		{
			string[] Buttons = RowButtons(new Site(Page));
			Assert.EndsWith("TB_AUTUACAO.aspx?Param_ID_AUTUACAO=1", new Site(Page).PostBack(Buttons[0]).Response.Headers.Location.ToString());
			Assert.EndsWith("TB_AUTUACAO.aspx?Param_ID_AUTUACAO=2", new Site(Page).PostBack(Buttons[1]).Response.Headers.Location.ToString());
			Assert.Contains("Button4", Buttons[1]);
			// A key that the form's parameter cannot take is shown as an error, not dropped.
			Db.Scalar("UPDATE tb_autuacao SET \"ID_AUTUACAO\" = 3000000000 WHERE \"ID_AUTUACAO\" = 20");
			Site Site = new Site(Page).PostBack("__Pager1__Button9");
			Site.PostBack(RowButtons(Site).Last());
			// A missing Location header means the page did not redirect.
			Assert.Null(Site.Response.Headers.Location);
			Assert.NotEqual("", Site.ErrorLabel());
		}

		[Fact]
		public void FiltersButtonOpensTheFiltersPage()
		{
			Assert.EndsWith("Filtros/Autuacao_Filtros.aspx", new Site(Page).PostBack("Button5").Response.Headers.Location.ToString());
		}
	}
}
