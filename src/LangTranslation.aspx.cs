/*
 * Code-behind for a modal translation page that only declares its server controls; ASP.NET binds
 * each protected field to the markup control with the same ID. The grid and both edit boxes are
 * filled from outside the page, by ID, so no loading logic lives here.
 */
namespace Welririx.Core
{
	#region using directives

    using System;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using global::Welririx.CorporateLibrary;
    using global::Welririx.Core.BMO.Pricing;
    using global::Welririx.Core.Business;
    using global::Welririx.Core.Utils;
    using global::Welririx.Core.Vdk;
    using global::Welririx.Data;
    using global::Welririx.Utilities;
    using global::Welririx.Utility.InternationalizationUtil;
    using global::Welririx.UI.Web;
    using global::Welririx.UI.Web.Controls;
	#endregion

	/// <summary>LangTranslation - Language Translations</summary>
	public class LangTranslation : Welririx.UI.Web.Controls.Page
	{
        #region Member Variables

        protected System.Web.UI.HtmlControls.HtmlForm frmLangTrans;
        protected Welririx.UI.Web.Controls.NavigationBar navBarLangTrans;
        /// <summary>
        /// The field names must match the IDs that code elsewhere uses to set these values, or the
        /// binding is lost.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox ebEnglishText;
        protected Welririx.UI.Web.Controls.EditBox ebFullQualType;
        protected Welririx.UI.Web.Controls.GroupBox gbLangTrans;
        /// <summary>
        /// Receives its translation rows as a data source set from outside the page, by this ID.
        /// </summary>
        protected Welririx.UI.Web.Controls.Grid gdTranslate;
        protected Welririx.UI.Web.Controls.GridColumn gcTranslatedText;
        protected Welririx.UI.Web.Controls.GridColumn gcTransLanguage;
        protected Welririx.UI.Web.Controls.GridColumn gcTranslationKey;

        #endregion Member Variables
        /// <summary>Page Load event</summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>Initializes the ASPX page</summary>
        /// <param name="e">EventArgs object</param>
        protected override void OnInit(EventArgs e)
        {
            // Runs before base.OnInit so anything it wires up exists when the Init event is
            // raised.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            // No Additional Code Needed
        }
    }
}
