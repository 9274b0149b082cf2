/*
 * Renders a labelled text input, reads it back on a postback and checks its text against a numeric
 * format and range. On a postback the page calls GetPostedValue, which raises TextChanged when the
 * posted text differs and then stores it. Before rendering, the page sets Value from Bind. Render
 * then writes the label, the input with an onchange that posts Rule through Page.PostScript, and
 * any ValidationMessage. WindowState carries the text, label, required and enabled flags and Bind
 * between requests.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>A labelled text box; a change posts Rule, when it has one.</summary>
	public class EditBox : WebControl, IPostedControl, IBoundControl, IWindowObject
	{
		public enum TextFormats { Text, Integer, IntegerNN, MoneyWholeNumber, Money, Decimal, Date, DateTime }

		public EditBox() { Text = ""; Bind = ""; }

		public string Text { get; set; }
		public string Bind { get; set; }
		public string Moniker { get; set; }
		public string LabelText { get; set; }
		public string LabelTip { get; set; }
		public Unit LabelOffset { get; set; }
		public string Left { get; set; }
		public bool Required { get; set; }
		public bool DisabledCanEdit { get; set; }
		public string Rule { get; set; }
		public string ValidationMessage { get; set; }
		public TextFormats TextFormat { get; set; }
		public string MaxValue { get; set; }
		public string MinValue { get; set; }

		/// <summary>What is wrong with the text: required and empty, not a number of its format, or out of its range; null when right.</summary>
		public string Check()
		{
			// Text that is only whitespace counts as empty, so a blank field that is not Required
			// passes whatever its format.
			if (Text.Trim().Length == 0)
				return Required ? "Required" : null;
			if (TextFormat == TextFormats.Text || TextFormat == TextFormats.Date || TextFormat == TextFormats.DateTime)
				return null;
			double number;
			// Only Money and Decimal allow fractions: "2.5" fails as Integer or MoneyWholeNumber
			// because 2.5 != Math.Floor(2.5), and "-1" fails only as IntegerNN.
			if (!double.TryParse(Text, out number) || TextFormat != TextFormats.Money && TextFormat != TextFormats.Decimal && number != Math.Floor(number)
				|| TextFormat == TextFormats.IntegerNN && number < 0)
				return "Not a valid number";
			double limit;
			// A limit that does not parse, such as a null MinValue, is not checked; with MinValue
			// "1" and MaxValue "10", "12" fails.
			if (double.TryParse(MinValue, out limit) && number < limit || double.TryParse(MaxValue, out limit) && number > limit)
				return "Must be from " + MinValue + " to " + MaxValue;
			return null;
		}

		public event EventHandler TextChanged;

		public object WindowState
		{
			get { return new object[] { Text, LabelText, Required, Enabled, Bind }; }
			set
			{
				// These indexes must match the order of the array the getter builds.
				object[] kept = (object[])value;
				Text = (string)kept[0];
				LabelText = (string)kept[1];
				Required = (bool)kept[2];
				Enabled = (bool)kept[3];
				Bind = (string)kept[4];
			}
		}

		/// <summary>The text of a value; a date never set (MinValue) shows empty.</summary>
		public object Value
		{
			get { return Text; }
			// An enum becomes its number, so an underlying value of 3 gives "3"; any other value
			// is converted to a string and trimmed.
			set { Text = value is Enum ? Convert.ToInt32(value).ToString() : value is DateTime && (DateTime)value == DateTime.MinValue ? "" : Convert.ToString(value).Trim(); }
		}

		public object GetPostedValue(HttpRequest request, string sourceId, string argument)
		{
			string posted = request.Form[UniqueID];
			// TextChanged fires before Text takes the posted value, so a handler still reads the
			// old text.
			if (posted != null && posted != Text && TextChanged != null)
				TextChanged(this, EventArgs.Empty);
			// A null post, as from a disabled input that browsers do not submit, keeps the current
			// text.
			if (posted != null)
				Text = posted;
			return posted;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<span class=\"wx-field\"><label for=\"" + ClientID + "\" title=\"" + HttpUtility.HtmlAttributeEncode(LabelTip) + "\""
				+ (LabelOffset.IsEmpty ? "" : " style=\"display:inline-block;width:" + LabelOffset + "\"") + ">"
				+ HttpUtility.HtmlEncode(LabelText ?? ID) + (Required ? " *" : "") + "</label> <input type=\"text\" name=\"" + UniqueID
				+ "\" id=\"" + ClientID + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Text) + "\"" + (Enabled ? "" : " disabled=\"disabled\""));
			if (!string.IsNullOrEmpty(Rule))
				writer.Write(" onchange=\"" + HttpUtility.HtmlAttributeEncode(Welririx.UI.Web.Controls.Page.PostScript(UniqueID, Rule, "")) + "\"");
			writer.Write(" />");
			if (!string.IsNullOrEmpty(ValidationMessage))
				writer.Write(" <span class=\"wx-invalid\">" + HttpUtility.HtmlEncode(ValidationMessage) + "</span>");
			writer.Write("</span>");
		}
	}
}
