/*
 * Declares an info viewer page whose only member is an empty load handler, so all its behavior
 * comes from the base class.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;

using Welririx.Property;

namespace Welririx.Property
{
	public class ManageAddressServicePage : Welririx.UI.Web.Controls.InfoViewerPage
	{
	
	protected void Page_Load(object sender, System.EventArgs e)
	{

	}

	}
}
