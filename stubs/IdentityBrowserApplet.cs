// Stand-in: the identity browser of the core module. It shows the contact record whose key it
// is given and closes back to its caller.
using Welririx.Core.Business;
using Welririx.UI.Web;

namespace Welririx.Core
{
	public class IdentityBrowserApplet : ChildVisualApplet
	{
		public Result InitView(string type, string key)
		{
			IComponent contact = NewComponent("Welririx.Resources.Contact");
			contact.SetProperty("ContactKey", int.Parse(key));
			CompList.Add(contact, "Contact");
			return contact.LoadByKey() + OpenModalWindow("~/stubs/IdentityBrowser.aspx", 600, 400, type);
		}

		public Result Close() { return CloseModalView(); }
	}
}
