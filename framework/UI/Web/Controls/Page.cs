using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.UI;
using Welririx.Core;

namespace Welririx.UI.Web.Controls
{
	/// <summary>A command for the page, applied to its server controls before they render.</summary>
	public interface IPageCommand
	{
		void Apply(Page page);
	}

	/// <summary>A control whose posted value the page hands to the applet in VContext.ControlValues.</summary>
	public interface IPostedControl
	{
		object GetPostedValue(HttpRequest request, string sourceId, string argument);
	}

	/// <summary>
	/// A view page. It finds its applet from the query string ("aid"), calls InitialLoad on the
	/// first render, and on a postback reads the posted control values and runs the rule that
	/// the control raised. Then it saves the applet and shows what went wrong, if anything.
	/// </summary>
	public class Page : System.Web.UI.Page
	{
		public const string RuleField = "__WXRULE";
		public const string SourceField = "__WXSOURCE";
		public const string ArgumentField = "__WXARG";

		private readonly ArrayList m_commands = new ArrayList();
		private readonly ArrayList m_messages = new ArrayList();

		/// <summary>The applet of this view.</summary>
		public VisualApplet Applet { get; private set; }

		public string HeaderTitle { get; set; }

		public string ViewPage { get { return VirtualPathUtility.GetFileName(Request.Path); } }

		public Result AddCommand(object cmd)
		{
			m_commands.Add(cmd);
			return Result.Success;
		}

		/// <summary>Shows a text at the top of the page.</summary>
		public void ShowMessage(string text)
		{
			if (!string.IsNullOrEmpty(text))
				m_messages.Add(text);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			AppletRuntime.Redirect = null;
			VisualApplet applet;
			Result result = AppletRuntime.Load(Request.QueryString["aid"], out applet);
			if (result.IsSuccess)
			{
				Applet = applet;
				applet.Page = this;
				string rule = Request.Form[RuleField];
				if (rule == null)
				{
					result = applet.InitialLoad();
				}
				else
				{
					string source = Request.Form[SourceField];
					string argument = Request.Form[ArgumentField];
					applet.VContext.SourceID = source;
					ReadControlValues(this, applet.VContext.ControlValues, source, argument);
					// The control's argument (a row key, a tab) goes to rules that take one.
					result = string.IsNullOrEmpty(argument) ? null : AppletRuntime.Invoke(applet, rule, new object[] { argument });
					if (result == null || result.Code == AppletRuntime.UnknownRule)
						result = AppletRuntime.Invoke(applet, rule, new object[0]);
				}
				applet.SaveStateSettings(true);
			}
			if (!result.IsSuccess)
				ShowMessage(result.Description);
			if (AppletRuntime.Redirect != null && AppletRuntime.Redirect != Request.RawUrl)
				Response.Redirect(AppletRuntime.Redirect, false);
		}

		private void ReadControlValues(Control parent, Hashtable values, string source, string argument)
		{
			foreach (Control child in parent.Controls)
			{
				IPostedControl posted = child as IPostedControl;
				if (posted != null && child.ID != null)
					values[child.ID] = posted.GetPostedValue(Request, source, argument);
				ReadControlValues(child, values, source, argument);
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			foreach (object cmd in m_commands)
			{
				IPageCommand pageCommand = cmd as IPageCommand;
				if (pageCommand != null)
					pageCommand.Apply(this);
			}
			if (!string.IsNullOrEmpty(HeaderTitle))
				Title = HeaderTitle;
			ClientScript.RegisterHiddenField(RuleField, "");
			ClientScript.RegisterHiddenField(SourceField, "");
			ClientScript.RegisterHiddenField(ArgumentField, "");
			ClientScript.RegisterClientScriptBlock(typeof(Page), "wxPost",
				"function wxPost(source, rule, arg) { var f = document.forms[0]; f." + RuleField + ".value = rule; f."
				+ SourceField + ".value = source; f." + ArgumentField + ".value = arg; f.submit(); }", true);
			if (m_messages.Count > 0 && Form != null)
			{
				StringBuilder html = new StringBuilder();
				foreach (string text in m_messages)
					html.Append("<div class=\"wx-message\">").Append(HttpUtility.HtmlEncode(text)).Append("</div>");
				Form.Controls.AddAt(0, new LiteralControl(html.ToString()));
			}
		}

		/// <summary>The JavaScript that posts a rule back with its source control and argument.</summary>
		public static string PostScript(string sourceId, string rule, object argument)
		{
			return "wxPost('" + HttpUtility.JavaScriptStringEncode(sourceId) + "','" + HttpUtility.JavaScriptStringEncode(rule)
				+ "','" + HttpUtility.JavaScriptStringEncode(Convert.ToString(argument)) + "')";
		}
	}
}
