using System.Linq;
using System.Text;
using System.Web.UI.WebControls;

namespace zentatro
{
	/// <summary>
	/// Input masks: "9" takes a digit, "@!" upper-cases, the letters of a date mask take digits, and
	/// every other character is written as it stands.
	/// </summary>
	public static class Mask
	{
		/// <summary>
		/// Sets the field's maximum length and the mask that the browser applies (Scripts/zentatro.js).
		/// </summary>
		public static void SetMask(TextBox Control, string MaskText, int MaxLength, bool IsNumber)
		{
			Control.MaxLength = MaxLength;
			Control.Attributes["data-mask"] = MaskText;
			Control.Attributes["data-mask-kind"] = IsNumber ? "NUMBER" : "TEXT";
		}

		/// <summary>
		/// Formats a value for display: "12345678901" under "999.999.999-99" reads "123.456.789-01".
		/// A NUMBER mask shows the number as it is; text that does not fit the mask is shown as it came.
		/// </summary>
		public static string ApplyMask(string Text, string MaskText, string Kind)
		{
			if (MaskText == "@!") return Text.ToUpper();
			if (Kind == "NUMBER" || Text.Length != MaskText.Count(c => c == '9') || !Text.All(char.IsDigit)) return Text;
			StringBuilder Result = new StringBuilder();
			int Next = 0;
			foreach (char c in MaskText)
				Result.Append(c == '9' ? Text[Next++] : c);
			return Result.ToString();
		}
	}
}
