using Welririx.Core;

namespace Welririx.UI.Web.Events
{
	/// <summary>A callback that a child applet, a message box or a control runs with its values.</summary>
	public delegate Result EventDelegate(params object[] args);
}
