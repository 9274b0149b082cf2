namespace Welririx.Property
{
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.UI.Web;

    /// <summary>
    /// Applet for Address Positions
    /// </summary>
    public partial class AddressPositionPopupApplet : ChildVisualApplet
    {
    }
}
