using System.Web.UI;
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>The bar at the top of a page: a way back to the start page.</summary>
	public class NavigationBar : WebControl
	{
		public NavigationBar() : base(HtmlTextWriterTag.Div) { }

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write("<a href=\"" + ResolveUrl("~/Default.aspx") + "\">Start</a>");
		}
	}
}
