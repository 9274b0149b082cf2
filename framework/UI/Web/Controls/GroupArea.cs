using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>A titled area that lays out its child controls.</summary>
	[ParseChildren(false), PersistChildren(true)]
	public class GroupArea : WebControl, IWindowObject
	{
		public enum AutoLayoutStyle { HORIZONTAL, Flow, FixedColumn }

		public GroupArea() : base(HtmlTextWriterTag.Div) { }

		public string Title { get; set; }
		public string IconUrl { get; set; }
		public bool IndentAutoLayout { get; set; }
		public bool FollowsBottomEdge { get; set; }
		public AutoLayoutStyle LayoutStyle { get; set; }

		public object WindowState
		{
			get { return Title; }
			set { Title = (string)value; }
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (!string.IsNullOrEmpty(Title))
				writer.Write("<h4>" + HttpUtility.HtmlEncode(Title) + "</h4>");
			base.RenderContents(writer);
		}
	}

	/// <summary>A labelled check box; a click posts Rule, when it has one.</summary>
	public class CheckBox : WebControl, IPostedControl, IBoundControl, IWindowObject
	{
		public CheckBox() { Bind = ""; }

		public string Bind { get; set; }
		public string LabelText { get; set; }
		public string Rule { get; set; }
		public bool Checked { get; set; }

		public object Value
		{
			get { return Checked; }
			set { Checked = Welririx.Core.Converter.CastToBool(value); }
		}

		public object WindowState
		{
			get { return new object[] { Checked, Bind }; }
			set { Checked = (bool)((object[])value)[0]; Bind = (string)((object[])value)[1]; }
		}

		/// <summary>A check box posts only when checked; on a postback its value is whether it is.</summary>
		public object GetPostedValue(HttpRequest request, string sourceId, string argument)
		{
			if (Enabled)
				Checked = request.Form[UniqueID] != null;
			return Value;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<span class=\"wx-field\"><input type=\"checkbox\" name=\"" + UniqueID + "\" id=\"" + ClientID + "\" value=\"Y\""
				+ (Checked ? " checked=\"checked\"" : "") + (Enabled ? "" : " disabled=\"disabled\""));
			if (!string.IsNullOrEmpty(Rule))
				writer.Write(" onclick=\"" + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, Rule, "")) + "\"");
			writer.Write(" /> <label for=\"" + ClientID + "\">" + HttpUtility.HtmlEncode(LabelText) + "</label></span>");
		}
	}

	/// <summary>A text made from a template: {0} stands for the controls it holds; {img:…} for an image, not shown.</summary>
	public class TextTemplate : WebControl
	{
		public string Template { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			string template = System.Text.RegularExpressions.Regex.Replace(Template ?? "{0}", "\\{img:[^}]*\\}", "");
			int at = template.IndexOf("{0}");
			writer.Write("<span id=\"" + ClientID + "\">" + HttpUtility.HtmlEncode(at < 0 ? template : template.Substring(0, at)));
			RenderChildren(writer);
			writer.Write(HttpUtility.HtmlEncode(at < 0 ? "" : template.Substring(at + 3)) + "</span>");
		}
	}
}

namespace Welririx.UI.Web.Controls
{
	/// <summary>The page of a record viewer.</summary>
	public class InfoViewerPage : Page
	{
	}
}
