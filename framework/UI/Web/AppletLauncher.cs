using System;
using System.Web;
using System.Web.SessionState;
using Welririx.Core;

namespace Welririx.UI.Web
{
	/// <summary>
	/// Applet.ashx?moniker=…[&amp;arg=…]: starts an applet in this browser session and sends the
	/// browser to the view it chose. Numeric and true/false args are passed as int and bool.
	/// </summary>
	public class AppletLauncher : IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable { get { return true; } }

		public void ProcessRequest(HttpContext context)
		{
			AppletRuntime.Redirect = null;
			string[] raw = context.Request.QueryString.GetValues("arg") ?? new string[0];
			object[] args = Array.ConvertAll(raw, ParseArg);
			VisualApplet applet;
			Result result = AppletRuntime.Start(context.Request.QueryString["moniker"], null, null, args, out applet);
			if (result.IsSuccess && applet.Instance.View != null)
			{
				context.Response.Redirect(AppletRuntime.ViewUrl(applet.Instance), false);
				return;
			}
			context.Response.StatusCode = result.IsSuccess ? 200 : 404;
			context.Response.ContentType = "text/html";
			context.Response.Write("<html><body><div class=\"wx-message\">"
				+ HttpUtility.HtmlEncode(result.IsSuccess ? "The applet opened no view." : result.Description)
				+ "</div><a href=\"" + VirtualPathUtility.ToAbsolute("~/Default.aspx") + "\">Start</a></body></html>");
		}

		private static object ParseArg(string value)
		{
			int i;
			bool b;
			if (int.TryParse(value, out i)) return i;
			if (bool.TryParse(value, out b)) return b;
			return value;
		}
	}
}
