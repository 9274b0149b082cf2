using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>A button that posts Rule back to its applet.</summary>
	public class Button : WebControl
	{
		private readonly ArrayList m_contextMenu = new ArrayList();

		public string Text { get; set; }
		public string Rule { get; set; }
		public int ViewAccessId { get; set; }
		public ArrayList ContextMenu { get { return m_contextMenu; } }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<input type=\"button\" id=\"" + ClientID + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Text ?? ID) + "\"" + (Enabled ? "" : " disabled=\"disabled\""));
			if (!string.IsNullOrEmpty(Rule))
				writer.Write(" onclick=\"" + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, Rule, "")) + "\"");
			writer.Write(" />");
		}
	}

	/// <summary>A text.</summary>
	public class Label : WebControl
	{
		public string Text { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<span id=\"" + ClientID + "\">" + HttpUtility.HtmlEncode(Text) + "</span>");
		}
	}

	/// <summary>A titled box that shows a text.</summary>
	public class SubProcessBox : WebControl
	{
		public string Title { get; set; }
		public string Inner { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<fieldset id=\"" + ClientID + "\"><legend>" + HttpUtility.HtmlEncode(Title) + "</legend><div>" + HttpUtility.HtmlEncode(Inner) + "</div></fieldset>");
		}
	}

	/// <summary>The frame of a search view: its criteria and its result grid.</summary>
	[ParseChildren(false), PersistChildren(true)]
	public class SearchGridLayout : WebControl
	{
		public SearchGridLayout() : base(HtmlTextWriterTag.Div) { }
	}

	/// <summary>Tabs that show their pages for one record, the ReferenceValue.</summary>
	[ParseChildren(false), PersistChildren(true)]
	public class TabPane : WebControl
	{
		public TabPane() : base(HtmlTextWriterTag.Div) { }

		public object ReferenceValue { get; set; }
	}
}
