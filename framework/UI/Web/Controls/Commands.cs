using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Welririx.UI.Web.Controls
{
	/// <summary>Sets an attribute of a control of the page: enabled, Visible, Required, RequiredAppearance, value or any other.</summary>
	public class CmdSetControlAttribute : IPageCommand
	{
		private readonly string m_id;
		private readonly string m_attribute;
		private readonly object m_value;

		public CmdSetControlAttribute(string controlId, string attribute, object value)
		{
			m_id = controlId;
			m_attribute = attribute;
			m_value = value;
		}

		public void Apply(Page page)
		{
			WebControl control = VisualApplet.Find(page, m_id) as WebControl;
			if (control is IBoundControl && m_attribute == "value")
				((IBoundControl)control).Value = m_value;
			if (control is Label && m_attribute == "value")
				((Label)control).Text = Convert.ToString(m_value);
			if (control is CheckBox && m_attribute == "checked")
				((CheckBox)control).Checked = Convert.ToBoolean(m_value);
			if (control == null || m_attribute == "value")
				return;
			switch (m_attribute.ToLowerInvariant())
			{
				case "enabled": control.Enabled = Convert.ToBoolean(m_value); break;
				case "visible": control.Visible = Convert.ToBoolean(m_value); break;
				case "required":
				case "requiredappearance":
					if (control is EditBox) ((EditBox)control).Required = Convert.ToBoolean(m_value);
					break;
				default: control.Attributes[m_attribute] = Convert.ToString(m_value); break;
			}
		}
	}

	/// <summary>Shows a message beside a box; for a grid's column (grid + "!column"), at the top of the page.</summary>
	public class CmdSetValidationMsg : IPageCommand
	{
		private readonly string m_id;
		private readonly string m_message;

		public CmdSetValidationMsg(string controlId, string message)
		{
			m_id = controlId;
			m_message = message;
		}

		public void Apply(Page page)
		{
			EditBox box = VisualApplet.Find(page, m_id) as EditBox;
			if (box != null)
				box.ValidationMessage = m_message;
			else
				page.ShowMessage(m_message);
		}
	}

	/// <summary>Retitles a GroupBox (or a GroupArea).</summary>
	public class CmdSetGroupTitle : IPageCommand
	{
		private readonly string m_id;
		private readonly string m_title;

		public CmdSetGroupTitle(string groupBoxId, string title)
		{
			m_id = groupBoxId;
			m_title = title;
		}

		public void Apply(Page page)
		{
			Control control = VisualApplet.Find(page, m_id);
			if (control is GroupBox)
				((GroupBox)control).GroupBoxTitle = m_title;
			if (control is GroupArea)
				((GroupArea)control).Title = m_title;
		}
	}

	/// <summary>What SwapView loaded: the view's controls.</summary>
	public class CmdSwapView
	{
		public CmdSwapView() { Content = new Control(); }

		public Control Content { get; internal set; }
	}

	/// <summary>
	/// A message at the top of the page; with a callback, a box whose buttons post the answer
	/// ("Yes"/"No", or "OK") to that method of the applet that opened it.
	/// </summary>
	public class CmdShowMessageBox : IPageCommand
	{
		public enum MessageBoxType { Ok, OK = Ok, OKOnly = Ok, Information = Ok, YesNo, YESNO = YesNo }

		public enum MessageBoxButton { No, BUTTON_NO = No, Yes, YesNo }

		private readonly VisualApplet m_owner;
		private readonly string m_message;
		private readonly string m_callback;
		private readonly MessageBoxType m_type;

		public CmdShowMessageBox(VisualApplet owner, string message, string callback, MessageBoxType type)
		{
			m_owner = owner;
			m_message = message;
			m_callback = callback;
			m_type = type;
		}

		public void Apply(Page page)
		{
			if (m_callback == null)
			{
				page.ShowMessage(m_message);
				return;
			}
			string html = HttpUtility.HtmlEncode(m_message).Replace("\n", "<br />") + "<div>";
			foreach (string answer in m_type == MessageBoxType.YesNo ? new[] { "Yes", "No" } : new[] { "OK" })
				html += "<input type=\"button\" value=\"" + answer + "\" onclick=\"" + HttpUtility.HtmlAttributeEncode(AnswerScript(answer)) + "\" /> ";
			page.ShowHtml(html + "</div>");
		}

		/// <summary>The script of an answer's button: it posts the answer to the callback of the applet that opened the box.</summary>
		public string AnswerScript(string answer)
		{
			Control container = m_owner.ViewRoot as UserControlContainer;
			return Page.PostScript(container == null ? "" : container.UniqueID, m_callback, answer);
		}
	}

	/// <summary>Tells the user the record was saved.</summary>
	public class CmdUpdateRecordSuccess : IPageCommand
	{
		public void Apply(Page page) { page.ShowMessage("Saved."); }
	}

	/// <summary>Shows or hides a button of the page.</summary>
	public class CmdSetInternalButtonVisible : CmdSetControlAttribute
	{
		public CmdSetInternalButtonVisible(string buttonName, bool visible) : base(buttonName, "visible", visible) { }
	}

	/// <summary>Disables or enables a button of the page.</summary>
	public class CmdSetInternalButtonDisabled : CmdSetControlAttribute
	{
		public CmdSetInternalButtonDisabled(string buttonName, bool disabled) : base(buttonName, "enabled", !disabled) { }
	}

	/// <summary>Puts the cursor in the first field of the page that takes text.</summary>
	public class CmdSetFocusFirst : IPageCommand
	{
		public void Apply(Page page)
		{
			foreach (EditBox box in Page.Descendants<EditBox>(page))
				if (box.Visible && box.Enabled)
				{
					page.SetFocus(box);
					return;
				}
		}
	}
}
