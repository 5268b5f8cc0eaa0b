using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zentatro.Tests
{
	/// <summary>
	/// A browser on one page of the started site (scripts/start.sh): it posts back every field of the
	/// form as it was rendered, with the values the user typed.
	/// </summary>
	public class Site
	{
		public static readonly string Url = Environment.GetEnvironmentVariable("ZENTATRO_URL") ?? "http://127.0.0.1:8080/";
		private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
		private readonly string Page;
		public HttpResponseMessage Response;
		public string Html;

		public Site(string Page)
		{
			this.Page = Page;
			Send(new HttpRequestMessage(HttpMethod.Get, Url + Page));
		}

		/// <summary>
		/// Posts back as __doPostBack(target, argument) does; Typed gives fields by the end of their name.
		/// </summary>
		public Site PostBack(string Target, string Argument = "", Dictionary<string, string> Typed = null)
		{
			Dictionary<string, string> Form = new Dictionary<string, string>();
			foreach (Match Input in Regex.Matches(Html, "<input[^>]*>"))
			{
				string Name = Attribute(Input.Value, "name"), Type = Attribute(Input.Value, "type");
				if (Name != null && Type != "submit" && Type != "button")
					Form[Name] = Attribute(Input.Value, "value") ?? "";
			}
			foreach (KeyValuePair<string, string> Field in Typed ?? new Dictionary<string, string>())
				Form[Form.Keys.Single(k => k == Field.Key || k.EndsWith("$" + Field.Key))] = Field.Value;
			Form["__EVENTTARGET"] = Target;
			Form["__EVENTARGUMENT"] = Argument;
			Send(new HttpRequestMessage(HttpMethod.Post, Url + Page) { Content = new FormUrlEncodedContent(Form) });
			return this;
		}

		/// <summary>
		/// Clicks the first link or button of the page whose postback argument starts with Argument.
		/// </summary>
		public Site Click(string Argument, Dictionary<string, string> Typed = null)
		{
			Match Link = Regex.Matches(WebUtility.HtmlDecode(Html), "__doPostBack\\('([^']*)','([^']*)'\\)").Cast<Match>().First(m => m.Groups[2].Value.StartsWith(Argument));
			return PostBack(Link.Groups[1].Value, Link.Groups[2].Value, Typed);
		}

		/// <summary>
		/// The text of the page's error label.
		/// </summary>
		public string ErrorLabel()
		{
			return WebUtility.HtmlDecode(Regex.Match(Html, "<span id=\"labError\"[^>]*>(.*?)</span>").Groups[1].Value);
		}

		private void Send(HttpRequestMessage Request)
		{
			Response = Client.SendAsync(Request).Result;
			Html = Response.Content.ReadAsStringAsync().Result;
			Assert.True(Response.StatusCode == HttpStatusCode.OK || Response.StatusCode == HttpStatusCode.Found, Html);
		}

		private static string Attribute(string Tag, string Name)
		{
			Match Found = Regex.Match(Tag, "\\s" + Name + "=\"([^\"]*)\"");
			return Found.Success ? WebUtility.HtmlDecode(Found.Groups[1].Value) : null;
		}
	}

	/// <summary>
	/// The database gcm, for the tests' own data.
	/// </summary>
	public static class Db
	{
		private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=gcm;Username=gcm;Password=gcm";

		public static object Scalar(string Sql, params object[] Parameters)
		{
			using (NpgsqlConnection Connection = new NpgsqlConnection(ConnectionString))
			{
				Connection.Open();
				NpgsqlCommand Command = new NpgsqlCommand(Sql, Connection);
				for (int i = 0; i < Parameters.Length; i++)
					Command.Parameters.AddWithValue("p" + i, Parameters[i]);
				return Command.ExecuteScalar();
			}
		}

		public static long Count(string Table, string Condition = "true", params object[] Parameters)
		{
			return (long)Scalar("SELECT COUNT(*) FROM " + Table + " WHERE " + Condition, Parameters);
		}
	}
}
