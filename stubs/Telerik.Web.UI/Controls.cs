// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), a commercial library not available here:
// only the members the zentatro pages use.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    // A div around its content (not a naming container). After the content it writes a script that runs the
    // ResponseScripts, in order, once the window has loaded.
    public class RadAjaxPanel : Panel
    {
        private readonly List<string> responseScripts = new List<string>();

        public string LoadingPanelID { get; set; }
        public List<string> ResponseScripts { get { return responseScripts; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            base.RenderContents(writer);
            if (responseScripts.Count == 0) return;
            writer.Write("<script type=\"text/javascript\">\n(function(){var run=function(){\n");
            foreach (string s in responseScripts) writer.Write("try{" + s + "}catch(e){if(window.console)console.error(e);}\n");
            writer.Write("};if(document.readyState==='complete')run();else window.addEventListener('load',run);})();\n</script>");
        }
    }

    // Shows nothing: postbacks here are full-page ones.
    public class RadAjaxLoadingPanel : WebControl
    {
        protected override void Render(HtmlTextWriter writer) { }
    }

    public class RadLabel : Label { }

    public class RadTextBox : TextBox { }

    public class RadDateInput : TextBox { }

    public class RadComboBox : WebControl { }

    // A span holding its text input DateInput (id "<picker>_dateInput"); the picker's Width goes to the input.
    public class RadDatePicker : WebControl, INamingContainer
    {
        private readonly RadDateInput dateInput = new RadDateInput { ID = "dateInput" };

        public RadDatePicker() { Controls.Add(dateInput); }

        public RadDateInput DateInput { get { return dateInput; } }

        protected override void OnPreRender(System.EventArgs e)
        {
            if (!Width.IsEmpty) dateInput.Width = Width;
            base.OnPreRender(e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
        }
    }
}
