using System.Collections;
using System.Web;
using System.Web.UI;
using Welririx.Core;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// Tabs for one record (ReferenceValue). A click on a tab posts its page's Rule with the page's
	/// ID; the rule fills the page (FillTab), which is then the one shown.
	/// </summary>
	[ParseChildren(false), PersistChildren(true)]
	public class TabPane : System.Web.UI.WebControls.WebControl, IWindowObject
	{
		private readonly ArrayList m_pages = new ArrayList();

		public TabPane() : base(HtmlTextWriterTag.Div) { }

		public object ReferenceValue { get; set; }

		/// <summary>The ID of the page shown.</summary>
		public string ActivePage { get; set; }

		/// <summary>The pages offered; a page removed from it is not shown.</summary>
		public ArrayList Pages { get { return m_pages; } }

		public object WindowState
		{
			get { return new object[] { ActivePage, ReferenceValue }; }
			set { ActivePage = (string)((object[])value)[0]; ReferenceValue = ((object[])value)[1]; }
		}

		/// <summary>Only pages are children.</summary>
		protected override void AddParsedSubObject(object obj)
		{
			TabPage page = obj as TabPage;
			if (page != null)
			{
				m_pages.Add(page);
				base.AddParsedSubObject(obj);
			}
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write("<div class=\"wx-tabs\">");
			foreach (TabPage page in m_pages)
				if (page.Visible)
					writer.Write("<a href=\"#\" onclick=\"" + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, page.Rule, page.ID)) + "; return false;\">"
						+ (page.ID == ActivePage ? "<b>" + HttpUtility.HtmlEncode(page.Text) + "</b>" : HttpUtility.HtmlEncode(page.Text)) + "</a> | ");
			writer.Write("</div>");
			foreach (TabPage page in m_pages)
				if (page.Visible && page.ID == ActivePage)
					page.RenderControl(writer);
		}
	}

	/// <summary>A tab of a TabPane: a container the tab's view is filled into.</summary>
	public class TabPage : UserControlContainer
	{
		public string Text { get; set; }
		public string Rule { get; set; }
		public object AppletId { get; set; }
	}

	/// <summary>An item of a button's context menu: it posts its rule.</summary>
	[System.Serializable]
	public class MenuCommand
	{
		public MenuCommand(string text, string rule)
		{
			Text = text;
			Rule = rule;
		}

		public string Text { get; private set; }
		public string Rule { get; private set; }
	}

	/// <summary>Removes a tab from a TabPane.</summary>
	public class CmdRemoveTab : IPageCommand
	{
		private readonly string m_pane;
		private readonly string m_page;

		public CmdRemoveTab(string tabPaneId, string tabPageId)
		{
			m_pane = tabPaneId;
			m_page = tabPageId;
		}

		public void Apply(Page page)
		{
			TabPane pane = VisualApplet.Find(page, m_pane) as TabPane;
			Control tab = pane == null ? null : VisualApplet.Find(pane, m_page);
			if (tab != null)
			{
				tab.Visible = false;
				pane.Pages.Remove(tab);
			}
		}
	}
}
