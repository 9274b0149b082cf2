using System;
using System.Collections;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using Welririx.Core;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// Builds controls into a parent control at run time. What it builds is kept with the applet,
	/// as the window objects of the view, and made again on each later request of the same view
	/// (Replay), until a new DynamicGUI on the same parent starts over.
	/// </summary>
	public class DynamicGUI
	{
		public enum ControlAlignment { Default, Left, LEFT = Left, Right }

		/// <summary>The properties a made control keeps.</summary>
		private static readonly string[] Kept = { "ID", "Text", "LabelText", "LabelTip", "Template", "Html", "Bind", "Moniker", "Rule", "Title",
			"Enabled", "Visible", "Width", "Required", "TextFormat", "MaxValue", "MinValue", "IndentAutoLayout", "LayoutStyle", "ClientIDMode" };

		private readonly VisualApplet m_applet;
		private readonly Control m_root;
		private readonly ArrayList m_made;
		private Control m_parent;
		private string m_parentId;

		public DynamicGUI(Control parent)
		{
			m_root = m_parent = parent;
			m_made = new ArrayList();
			Page page = parent.Page as Page;
			m_applet = page == null ? null : page.AppletOf(parent);
			if (m_applet != null)
				m_applet.Instance.Dynamic[parent.UniqueID] = m_made;
		}

		/// <summary>Later controls go into the control of that ID under the parent.</summary>
		public Result SetParent(string controlId)
		{
			Control parent = controlId == m_root.ID ? m_root : VisualApplet.Find(m_root, controlId);
			if (parent == null)
				return new Result(AppletRuntime.RuleFailed, ResultSeverity.Error, "No control " + controlId + " to add to.");
			m_parent = parent;
			m_parentId = controlId;
			return Result.Success;
		}

		public void SetToDefaultParent()
		{
			m_parent = m_root;
			m_parentId = null;
		}

		public Result AddGroupArea(GroupArea area) { return Add(area); }

		public Result AddUserContrlContainer(UserControlContainer ucc) { return Add(ucc); }

		public Result AddTextTemplate(string id, string template, int width, bool unused, int row, int column)
		{
			return Add(new TextTemplate { ID = id, Template = template });
		}

		public Result AddTextTemplate(string id, string template, int width, bool unused)
		{
			return Add(new TextTemplate { ID = id, Template = template });
		}

		public Result AddLabel(string id, string text)
		{
			return Add(new Label { ID = id, Text = text });
		}

		public Result AddLabel(string id, string text, string css, bool unused, ControlAlignment alignment, bool unused2, int width, string tooltip, bool unused3)
		{
			return Add(new Label { ID = id, Text = text, ToolTip = tooltip });
		}

		/// <summary>A label; its text is html when isHtml.</summary>
		public Result AddLabel(string id, string text, bool isHtml, string css, string tooltip, bool unused, int width, int row, int column)
		{
			return Add(new Label { ID = id, Text = text, Html = isHtml });
		}

		/// <summary>
		/// An edit box with its value, bind, format and range; a change posts onChangeRule. The
		/// component property it is bound to starts with the same value.
		/// </summary>
		public Result AddEditBox(string id, string value, bool unused, int maxLength, string moniker, string bind, EditBox.TextFormats format,
			bool unused2, bool unused3, int width, string maxValue, string minValue, string onChangeRule, string unused4, string unused5,
			string tooltip, int unused6, bool unused7, int unused8, int row, int column)
		{
			if (m_applet != null && !string.IsNullOrEmpty(value))
				Page.WriteBind(m_applet, bind, value);
			return Add(new EditBox
			{
				ID = id, Text = value, Moniker = moniker, Bind = bind, TextFormat = format, MaxValue = maxValue, MinValue = minValue,
				Rule = string.IsNullOrEmpty(onChangeRule) ? null : onChangeRule, LabelTip = tooltip, LabelText = ""
			});
		}

		private Result Add(Control control)
		{
			m_parent.Controls.Add(control);
			Hashtable made = new Hashtable();
			foreach (string name in Kept)
			{
				PropertyInfo property = control.GetType().GetProperty(name);
				if (property != null)
					made[name] = property.GetValue(control, null);
			}
			m_made.Add(new object[] { m_parentId, control.GetType(), made });
			return Result.Success;
		}

		/// <summary>Makes again, under root, the controls made there on an earlier request of the view.</summary>
		internal static void Replay(VisualApplet applet, Control root, Hashtable done)
		{
			foreach (DictionaryEntry entry in applet.Instance.Dynamic)
			{
				Control parent = done.ContainsKey(entry.Key) ? null : root.UniqueID == (string)entry.Key ? root : FindUnique(root, (string)entry.Key);
				if (parent == null)
					continue;
				done[entry.Key] = true;
				foreach (object[] made in (ArrayList)entry.Value)
				{
					Control into = made[0] == null ? parent : VisualApplet.Find(parent, (string)made[0]);
					Control control = (Control)Activator.CreateInstance((Type)made[1]);
					foreach (DictionaryEntry property in (Hashtable)made[2])
						control.GetType().GetProperty((string)property.Key).SetValue(control, property.Value, null);
					if (into != null)
						into.Controls.Add(control);
				}
			}
		}

		private static Control FindUnique(Control parent, string uniqueId)
		{
			foreach (Control child in parent.Controls)
			{
				if (child.ID != null && child.UniqueID == uniqueId)
					return child;
				Control found = FindUnique(child, uniqueId);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
