using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Welririx.Core;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// A place in a view that shows another view: the view of its own applet (Moniker, started
	/// with the value of Bind) or the one its page's applet swapped into it.
	/// </summary>
	public class UserControlContainer : WebControl, INamingContainer, IWindowObject
	{
		public UserControlContainer() : base(HtmlTextWriterTag.Div) { EnableViewState = false; }

		public string Bind { get; set; }
		public string Moniker { get; set; }
		public bool Required { get; set; }
		public bool DisabledCanEdit { get; set; }
		public bool FollowsBottomEdge { get; set; }
		public bool FollowsRightEdge { get; set; }
		public bool ResizesToContent { get; set; }

		public object WindowState
		{
			get { return Bind; }
			set { Bind = (string)value; }
		}

		/// <summary>The applet shown here on this request.</summary>
		internal VisualApplet Applet { get; set; }

		/// <summary>The view loaded into the container.</summary>
		public Control Content { get; private set; }

		/// <summary>How many times a view was loaded into it on this request.</summary>
		internal int Loads { get; private set; }

		/// <summary>Replaces what the container shows with the view at path.</summary>
		public Result LoadContent(string path)
		{
			Controls.Clear();
			Content = null;
			Loads++;
			if (string.IsNullOrEmpty(path))
				return Result.Success;
			while (path.Contains("//"))
				path = path.Replace("//", "/");
			try
			{
				Content = Page.LoadControl(path);
				Content.ID = "v";
				Controls.Add(Content);
				return Result.Success;
			}
			catch (Exception ex)
			{
				return new Result(AppletRuntime.RuleFailed, ResultSeverity.Error, "The view " + path + " could not be shown: " + ex.Message);
			}
		}
	}

	/// <summary>A container for an address applet; how the address may be entered is its Type.</summary>
	public class AddressControlBase : UserControlContainer
	{
		public enum ControlType { STREET, STREETGISONLY, Search, Simple }

		public AddressControlBase() { Type = ControlType.Search; }

		public ControlType Type { get; set; }
		public bool EnforceSearchPrefix { get; set; }
		public int LeftLabelOffset { get; set; }
		public string GroupTitle { get; set; }

		/// <summary>Gives the edit boxes the "SearchEdit_" prefix that search pages read criteria by.</summary>
		public static void RenameChildControls(ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				if (control is EditBox && control.ID != null && !control.ID.StartsWith("SearchEdit_"))
					control.ID = "SearchEdit_" + control.ID;
				RenameChildControls(control.Controls);
			}
		}
	}

	public class AddressControl : AddressControlBase
	{
	}
}
