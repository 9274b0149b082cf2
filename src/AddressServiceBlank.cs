/*
 * An ASP.NET user control whose code-behind adds no behaviour: its only member is an empty
 * Page_Load, so anything it shows comes from its markup or base class.
 */
namespace Welririx.Property
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	using Welririx.Common;
	using Welririx.Core;
	using Welririx.BusinessObject;
	using Welririx.Common.BusinessObjects;
	using Welririx.Process;
	using Welririx.Query;
	using Welririx.User;
	using Welririx.Foundation;
	using e = Welririx.Property;
	using Welririx.UI.Foundation;
	using Welririx.UI.Web.UIC;


	public class AddressServiceBlank : System.Web.UI.UserControl
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
