using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>A button that posts Rule back to its applet.</summary>
	public class Button : WebControl, IWindowObject
	{
		private readonly ArrayList m_contextMenu = new ArrayList();

		public string Text { get; set; }
		public string Rule { get; set; }
		public int ViewAccessId { get; set; }
		public ArrayList ContextMenu { get { return m_contextMenu; } }

		public object WindowState
		{
			get { return new object[] { Text, Enabled, new ArrayList(m_contextMenu) }; }
			set
			{
				Text = (string)((object[])value)[0];
				Enabled = (bool)((object[])value)[1];
				m_contextMenu.Clear();
				m_contextMenu.AddRange((ArrayList)((object[])value)[2]);
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<input type=\"button\" id=\"" + ClientID + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Text ?? ID) + "\"" + (Enabled ? "" : " disabled=\"disabled\""));
			if (!string.IsNullOrEmpty(Rule))
				writer.Write(" onclick=\"" + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, Rule, "")) + "\"");
			writer.Write(" />");
			// The context menu's commands show as buttons beside it.
			foreach (MenuCommand command in m_contextMenu)
				writer.Write(" <input type=\"button\" id=\"" + ClientID + "_" + command.Rule + "\" value=\"" + HttpUtility.HtmlAttributeEncode(command.Text) + "\" onclick=\""
					+ HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, command.Rule, "")) + "\" />");
		}
	}

	/// <summary>A text; its value is the text it shows.</summary>
	public class Label : WebControl, IPostedControl, IWindowObject
	{
		public string Text { get; set; }

		/// <summary>The text is html (built by the applet), not plain text.</summary>
		public bool Html { get; set; }

		public object WindowState
		{
			get { return Text; }
			set { Text = (string)value; }
		}

		/// <summary>Its value is the text it shows: an html text without its tags.</summary>
		public object GetPostedValue(HttpRequest request, string sourceId, string argument)
		{
			return Html ? System.Text.RegularExpressions.Regex.Replace(Text ?? "", "<[^>]*>", "") : Text;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<span id=\"" + ClientID + "\">" + (Html ? Text : HttpUtility.HtmlEncode(Text)) + "</span>");
		}
	}

	/// <summary>A titled box that shows a text.</summary>
	public class SubProcessBox : WebControl, IWindowObject
	{
		public string Title { get; set; }
		public string Inner { get; set; }

		public object WindowState
		{
			get { return new[] { Title, Inner }; }
			set { Title = ((string[])value)[0]; Inner = ((string[])value)[1]; }
		}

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
}
