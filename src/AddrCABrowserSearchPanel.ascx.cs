/*
 * Declares the code-behind for the search panel user control, which holds nine EditBox fields for
 * street number, pre-direction, street name, suffix, post-direction, sub-designation, city,
 * province and postal code. Its field names match the IDs that AddrCABrowserSearchApplet's
 * ConfigureSearchField looks up and renames when a manual search is configured.
 */
namespace Welririx.Property {
    
    
    public class AddrCABrowserSearchPanel : System.Web.UI.UserControl {
        
        /// <summary>
        /// SearchEdit_ebStNum control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_ebStNum;
        
        /// <summary>
        /// SearchEdit_ebPreDir control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_ebPreDir;
        
        /// <summary>
        /// SearchEdit_ebStName control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_ebStName;
        
        /// <summary>
        /// SearchEdit_ebSuffix control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_ebSuffix;
        
        /// <summary>
        /// SearchEdit_ebPostDir control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_ebPostDir;
        
        /// <summary>
        /// SearchEdit_ebStSub control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_ebStSub;
        
        /// <summary>
        /// SearchEdit_ebCity control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_ebCity;
        
        /// <summary>
        /// SearchEdit_ebProvince control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_ebProvince;
        
        /// <summary>
        /// SearchEdit_ebPostalCode control.
        /// </summary>
        protected global::Welririx.UI.Web.Controls.EditBox SearchEdit_ebPostalCode;

        /// <summary>
        /// Does nothing; it exists only as the target of the Load subscription made in
        /// InitializeComponent.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected override void OnInit(System.EventArgs e)
        {
            // The handler is attached before base.OnInit raises the Init event, so it is in place
            // well before Load fires.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(Page_Load);
        }
    }
}
