/*
 * Renders a labelled select list whose options come from DropDownItem children parsed from markup
 * or added by code. The choice is read back from the form field named by the control's UniqueID,
 * and a change can post Rule back to the applet. WindowState keeps the selection, the enabled
 * flag, the bind and the options as text/value pairs, and restoring it rebuilds the options as new
 * DropDownItems.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>A labelled drop-down of its DropDownItems; a change posts Rule, when it has one.</summary>
	[ParseChildren(false), PersistChildren(true)]
	public class DropDownBox : WebControl, IPostedControl, IBoundControl, IWindowObject
	{
		private readonly List<DropDownItem> m_items = new List<DropDownItem>();

		public DropDownBox() { SelectedValue = ""; }

		public string Bind { get; set; }
		public string ListBindEnum { get; set; }
		public string LabelText { get; set; }
		public bool DisabledCanEdit { get; set; }
		public string SelectedValue { get; set; }
		public string Rule { get; set; }

		public List<DropDownItem> Items { get { return m_items; } }

		public void AddItem(DropDownItem item) { m_items.Add(item); }

		public object WindowState
		{
			// Slots are 0 selection, 1 enabled, 2 options, 3 bind; the setter reads the same
			// indexes, so both sides must change together.
			get { return new object[] { SelectedValue, Enabled, m_items.ConvertAll(i => new[] { i.Text, i.Value }), Bind }; }
			set
			{
				object[] kept = (object[])value;
				SelectedValue = (string)kept[0];
				Enabled = (bool)kept[1];
				Bind = (string)kept[3];
				m_items.Clear();
				// The cast matches the List<string[]> built by ConvertAll in the getter.
				foreach (string[] item in (List<string[]>)kept[2])
					m_items.Add(new DropDownItem(item[0], item[1], null));
			}
		}

		/// <summary>
		/// Items declared in markup join the list used by Render and WindowState; other children
		/// only reach the base class.
		/// </summary>
		protected override void AddParsedSubObject(object obj)
		{
			DropDownItem item = obj as DropDownItem;
			if (item != null)
				m_items.Add(item);
			base.AddParsedSubObject(obj);
		}

		public object Value
		{
			get { return SelectedValue; }
			// An enum is stored as its integer, so a member worth 3 selects the option valued "3".
			set { SelectedValue = value is Enum ? Convert.ToInt32(value).ToString() : Convert.ToString(value); }
		}

		public object GetPostedValue(HttpRequest request, string sourceId, string argument)
		{
			// A missing field gives null and leaves the selection as it was; browsers do not post
			// a disabled select.
			string posted = request.Form[UniqueID];
			if (posted != null)
				SelectedValue = posted;
			return posted;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<span class=\"wx-field\"><label for=\"" + ClientID + "\">" + HttpUtility.HtmlEncode(LabelText ?? ID) + "</label> <select name=\""
				+ UniqueID + "\" id=\"" + ClientID + "\"" + (Enabled ? "" : " disabled=\"disabled\""));
			if (!string.IsNullOrEmpty(Rule))
				writer.Write(" onchange=\"" + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, Rule, "")) + "\"");
			writer.Write(">");
			// An option is marked selected only on an exact, case-sensitive match with
			// SelectedValue.
			foreach (DropDownItem item in m_items)
				writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Value) + "\"" + (item.Value == SelectedValue ? " selected=\"selected\"" : "")
					+ ">" + HttpUtility.HtmlEncode(item.Text) + "</option>");
			writer.Write("</select></span>");
		}
	}

	/// <summary>An entry of a DropDownBox: the text shown and the value posted.</summary>
	public class DropDownItem : Control, IComparable
	{
		public DropDownItem() { }

		public DropDownItem(string text, string value, string unused)
		{
			Text = text;
			Value = value;
		}

		public string Text { get; set; }
		public string Value { get; set; }

		public int CompareTo(object other) { return string.Compare(Text, ((DropDownItem)other).Text, StringComparison.CurrentCulture); }

		/// <summary>
		/// Writes nothing, because DropDownBox renders each option itself.
		/// </summary>
		protected override void Render(HtmlTextWriter writer) { }
	}

	/// <summary>The posted value of an extended drop-down.</summary>
	public class DropDownExtendedValue
	{
		public object DisplayValue { get; set; }
	}
}
