/*
 * Renders its child controls inside a fieldset whose legend is GroupBoxTitle, and keeps only that
 * title as its window state between requests.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>A titled frame around its child controls.</summary>
	[ParseChildren(false), PersistChildren(true)]
	public class GroupBox : WebControl, IWindowObject
	{
		public GroupBox() : base(HtmlTextWriterTag.Fieldset) { }

		public string GroupBoxTitle { get; set; }

		public object WindowState
		{
			get { return GroupBoxTitle; }
			set { GroupBoxTitle = (string)value; }
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			// A null or empty title writes no legend, leaving a bare fieldset.
			if (!string.IsNullOrEmpty(GroupBoxTitle))
				writer.Write("<legend>" + HttpUtility.HtmlEncode(GroupBoxTitle) + "</legend>");
			base.RenderContents(writer);
		}
	}
}
