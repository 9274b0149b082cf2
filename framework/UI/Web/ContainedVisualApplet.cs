using Welririx.Core;
using Welririx.UI.Web.Controls;

namespace Welririx.UI.Web
{
	/// <summary>An applet shown in a container (UserControlContainer) of its parent's view.</summary>
	public abstract class ContainedVisualApplet : VisualApplet
	{
		/// <summary>Starts in the container with its bound value; the view shown there is PageUrl.</summary>
		public virtual Result InitViewEx(object key, UserControlContainer ucc)
		{
			Instance.Bind = ucc.Bind ?? "";
			return InitViewEx(key, ucc.ClientID);
		}

		/// <summary>Starts in the container of that ID.</summary>
		public virtual Result InitViewEx(object key, string uccId)
		{
			Instance.Container = uccId;
			Instance.View = PageUrl;
			return Result.Success;
		}

		/// <summary>The script by which the container's form tells that nothing was entered.</summary>
		protected virtual string IsEmptyScript { get { return "return false;"; } }

		/// <summary>Puts the applet's columns into a grid in place of the column at index; the locale applets add theirs.</summary>
		public virtual Result InsertColumns(Grid grid, int index, string mode)
		{
			return Result.Success;
		}
	}

	/// <summary>An applet opened as a dialog of its parent, with the standard Save, OK and Cancel buttons.</summary>
	public abstract class ChildVisualApplet : VisualApplet
	{
		/// <summary>Save checks the applets contained in the dialog.</summary>
		public virtual Result DefaultSaveRule() { return ValidateChildApplets(); }

		/// <summary>OK saves; a dialog whose save closes it closes.</summary>
		public virtual Result DefaultOKRule() { return DefaultSaveRule(); }

		/// <summary>Cancel closes the dialog, handing nothing back.</summary>
		public virtual Result DefaultCancelRule() { return CloseModalView(); }
	}
}
