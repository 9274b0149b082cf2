/*
 * Declares a user control with an empty load handler and no other members.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace  Welririx.Property
{
	public class MeterReadingGrid : System.Web.UI.UserControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
		}
}
}
