using System;
using System.Data;
using System.Web.UI.WebControls;
using zentatro.DataProviders;

namespace zentatro
{
	/// <summary>
	/// Pages a list: the buttons of the pager panel are first, previous, the numbered ones, next and last.
	/// </summary>
	public static class RepeaterPagerControler
	{
		/// <summary>
		/// Returns the rows of the page PageNumber (-1 or past the end: the last page) and numbers the
		/// buttons around it; the numbered buttons with no page are hidden.
		/// </summary>
		public static DataView ControlPagesButtons(Panel Pager, int NumberedButtons, int PageSize, ref int PageNumber, bool ShowFirstLast, bool ShowPreviousNext, GeneralDataProvider Provider)
		{
			int Total;
			DataTable Rows = Provider.SelectItems(Math.Max(PageNumber, 0), PageSize, out Total);
			int LastPage = Math.Max((Total - 1) / PageSize, 0);
			if (PageNumber < 0 || PageNumber > LastPage)
			{
				PageNumber = LastPage;
				Rows = Provider.SelectItems(PageNumber, PageSize, out Total);
			}
			Button[] Buttons = new Button[NumberedButtons + 4];
			for (int i = 0; i < Buttons.Length; i++)
				Buttons[i] = (Button)Pager.FindControl("__" + Pager.ID + "__Button" + (i + 1));
			Buttons[0].Visible = Buttons[Buttons.Length - 1].Visible = ShowFirstLast;
			Buttons[1].Visible = Buttons[Buttons.Length - 2].Visible = ShowPreviousNext;
			int First = Math.Max(Math.Min(PageNumber - NumberedButtons / 2, LastPage - NumberedButtons + 1), 0);
			for (int i = 0; i < NumberedButtons; i++)
			{
				Button Numbered = Buttons[i + 2];
				Numbered.CommandArgument = (First + i).ToString();
				Numbered.Text = (First + i + 1).ToString();
				Numbered.Visible = First + i <= LastPage;
				Numbered.Enabled = First + i != PageNumber;
			}
			return Rows.DefaultView;
		}
	}
}
