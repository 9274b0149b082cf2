/*
 * Declares a three-value enumeration in Welririx.Property for an address requirement status. The
 * values have no explicit numbers or behavior here, so they take the defaults 0, 1 and 2 in
 * declaration order.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Welririx.Core;
using Welririx.UI.Web;
using Welririx.Core.Business;
using Welririx.Core.Business.Users;
using Welririx.Container;
using Welririx.Permits;
using Welririx.Permits.HourShift;
using Welririx.Core.Data;
using Welririx.Property;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Search;
using Welririx.Property.CrossComponents;
using Welririx.UI.Web.GenericExceptions;

namespace Welririx.Property
{
    public enum AddressRequiredStatus
    {
        RequiredOnSubmit,
        RequiredAppearance,
        NotRequired
    }
}
