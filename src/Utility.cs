using System.Web.UI.WebControls;
using zentatro.DataPages;

namespace zentatro
{
	public static class Utility
	{
		public static bool CheckAllowView(GeneralDataPage Page)
		{
			return Page.CanView;
		}

		/// <summary>
		/// Enter in the field moves the focus to the next field of the form instead of submitting it.
		/// </summary>
		public static void SetControlTabOnEnter(WebControl Control)
		{
			Control.Attributes["onkeydown"] = "if (event.keyCode == 13) { var f = this.form.elements, i = Array.prototype.indexOf.call(f, this); if (f[i + 1]) f[i + 1].focus(); return false; }";
		}
	}
}
