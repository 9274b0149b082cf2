namespace Welririx.Property
{
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Welririx.UI.Web;
    using Welririx.UI.Web.Events;
    using Welririx.UI.Web.Controls;
    using Welririx.Core;
    using Welririx.Core.Data;
    using Welririx.Workflow;
    using Welririx.UI.Curo;
    

    /// <summary>
    /// Selects an address
    /// </summary>
    public partial class AddressPopupApplet : ChildVisualApplet
    {
    }
}
