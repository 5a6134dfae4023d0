namespace Welririx.Core
{
	#region using directives

    using System;
    using System.Collections;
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

	/// <summary>Encapsulating Application Services, validation, subscriptions, initiation, command handling.</summary>
	public class LangTranslationApplet : ChildVisualApplet
	{
        private const int WindowWidth = 600;
        private const int WindowHeight = 500;
        private const string WindowTitle = "Text Translation";

        /// <summary>Gets the Page Url</summary>
        protected override string PageUrl 
        { 
            get { return PagePath + "/LangTranslation.aspx"; }
        }

        private const string _CurrentComp = "LangTrans";

        private const string _ebEnglishTextId = "ebEnglishText";
        private const string _ebFullQualTypeId = "ebFullQualType";

        private const string _fullQualTypeStateId = "FullQualType";
        private const string _engTextStateId = "EnglishText";
        private const string _languageStateId = "PrefLang";

        private const string _gridTranslateId = "gdTranslate";

        private string _fullQualType;
        private string _englishText;
        private int _language;

        /// <summary>Initializes the view for loading.</summary>
        /// <param name="fullQualType"></param>
        /// <param name="englishText">The English text.</param>
        /// <returns>Result</returns>
        public Result InitView(string fullQualType, string englishText)
        {
            // Without a language, NullDefault.IntDefault is passed and the fetch is not narrowed
            // to one language.
            return LoadForInit(fullQualType, englishText, NullDefault.IntDefault, WindowWidth, WindowHeight, WindowTitle);
        }
        /// <summary>Initializes the view for loading.</summary>
        /// <param name="fullQualType"></param>
        /// <param name="englishText">The English text.</param>
        /// <param name="winWidth">Width of the window.</param>
        /// <param name="winHeight">Height of the window.</param>
        /// <param name="winTitle">The Title of the window.</param>
        /// <returns>Result</returns>
        public Result InitView(string fullQualType, string englishText, int winWidth, int winHeight, string winTitle)
        {
            return LoadForInit(fullQualType, englishText, NullDefault.IntDefault, winWidth, winHeight, winTitle);
        }
        /// <summary>Initializes the view for loading.</summary>
        /// <param name="fullQualType"></param>
        /// <param name="englishText">The English text.</param>
        /// <param name="language"></param>
        /// <param name="winWidth">Width of the window.</param>
        /// <param name="winHeight">Height of the window.</param>
        /// <param name="winTitle">The Title of the window.</param>
        /// <returns>Result</returns>
        public Result InitView(string fullQualType, string englishText, int language, int winWidth, int winHeight, string winTitle)
        {
            return LoadForInit( fullQualType, englishText, language, winWidth, winHeight, winTitle); 
        }

        /// <summary>
        /// Inital loading of the page, prepopulates the window on application open
        /// </summary>
        /// <returns>Success If load succeeded, Failure otherwise</returns>
        protected override Result InitialLoad()
        {
            Result res = Result.Success;

            res = base.InitialLoad();

            // The component comes from CompList under "LangTrans", so LoadForInit must have run
            // first to add it.
            ILanguageTranslationCollection langTransColl = CompList[_CurrentComp] as ILanguageTranslationCollection;
            // The result of the base load is overwritten, so only the result of fetching
            // translations is returned.
            res = langTransColl.GetTranslations(_fullQualType, _englishText, _language, ref langTransColl);
            SetGridDataSource(_gridTranslateId, langTransColl);

            SetControlValue(_ebEnglishTextId, _englishText);
            SetControlValue(_ebFullQualTypeId, _fullQualType);

            return res;
        }

        /// <summary>
        /// Executes the loading of the component for initialization.
        /// </summary>
        /// <param name="fullQualType"></param>
        /// <param name="engText">The English Text.</param>
        /// <param name="language"></param>
        /// <param name="winWidth">The window's width.</param>
        /// <param name="winHeight">The window's height.</param>
        /// <param name="winTitle">The window's title.</param>
        /// <returns>Success if load succeeded, Failure otherwise</returns>
        private Result LoadForInit(string fullQualType, string engText, int language, int winWidth, int winHeight, string winTitle)
        {
            Result res = Result.Success;

            // Fields are set before the window opens so InitialLoad and SaveStateSettings see the
            // values.
            _fullQualType = fullQualType;
            _englishText = engText;
            _language = language;

            ILanguageTranslationCollection langTrans = (ILanguageTranslationCollection) ServerApplication.NewComponent(
                "Welririx.Core.LanguageTranslationCollection", CurrentUser );
            // Adding under a fixed key means a second load on the same applet reuses that key in
            // CompList.
            CompList.Add(_CurrentComp, langTrans);

            // Results are summed with += so a failed window open is reported along with the
            // earlier result.
            res += OpenModalWindow(PageUrl, winWidth, winHeight, winTitle);

            return res;
        }
		
	    /// <summary>
        /// Adds Records to the grids on the page.  Is called on a GridAddRecordsEvent.
        /// </summary>
        /// <param name="grid">The Grid State.</param>
        /// <returns>Success if adding records is valid and succeeded, Failure otherwise</returns>
        protected override Result AddGridRows(GridState grid)
        {
            Result res = Result.Success;

            ILanguageTranslationCollection langTransColl = (ILanguageTranslationCollection) grid.DataSource;
            bool anyErr = true;

            // With no data source there is no transaction, and res stays Success.
            if (langTransColl != null)
            {
                res = BeginTransaction(langTransColl);
                if (res.IsSuccess)
                {
                    try
                    {
                        ComponentList editRows = new ComponentList(((Context) VContext).CurrentUser);
                        res = BindGridData(grid, langTransColl, grid.AddedRows.GetEnumerator(), true, editRows, out anyErr);

                        // Rows are added only when BindGridData succeeded with no error; anyErr starts
                        // true so a skipped bind never counts as clean.
                        if (!anyErr && res.IsSuccess)
                        {
                            IDictionaryEnumerator rowEnum = (IDictionaryEnumerator) editRows.GetEnumerator();
                            // The loop stops at the first failed Add, and the failure then rolls
                            // back every row added before it.
                            while (res.IsSuccess && rowEnum.MoveNext())
                            {
                                ILanguageTranslation langTrans = rowEnum.Value as ILanguageTranslation;
                                // Each new row takes the text and type of the open window, so the
                                // grid only supplies language and translated text.
                                langTrans.EnglishText = this._englishText;
                                langTrans.FullQualType = this._fullQualType;
                                res = langTrans.Add();
                            }
                        }

                        // Commit, AcceptEdits and IsClean run only when every row succeeded, so
                        // the grid keeps its pending rows after a rollback.
                        if (res.IsSuccess)
                        {
                            Commit(langTransColl);
                            
                            grid.AcceptEdits();
                            grid.Refresh(true);
                            this.IsClean = true;
                        }
                        else
                            Rollback(langTransColl);
                    }
                    catch (Exception ex)
                    {
                        // Any exception also rolls back, and the Result keeps the exception for
                        // the message shown below.
                        res = new Result(30138, ResultSeverity.Debug, "Exception adding grid data", ex);
                        Rollback(langTransColl);
                    }
                }
            }
            // A result code of 6011 from Add is shown as a duplicate warning, and the message box
            // result then replaces it, so HasFailed below is tested against that message result.
            if (res.Code == 6011)
            {
                res = OpenMessageBox("The translation for this text in the specified language already exists");
            }
            if (res.HasFailed)
                res = OpenMessageBox("Error while adding a grid row " + res.Description);

            return res;
        }

        /// <summary>
		/// Saves the state settings when the applet is finished
		/// </summary>
        /// <param name="final">Final</param>
		protected override void SaveStateSettings(bool final)
		{
			base.SaveStateValue(_fullQualTypeStateId, _fullQualType);
			base.SaveStateValue(_engTextStateId, _englishText);
			// The language is saved too, because RetrieveStateSettings casts it back to int and a
			// missing value would make that cast fail.
			base.SaveStateValue(_languageStateId, _language);
			
			base.SaveStateSettings(final);
		}

		/// <summary>
		/// Retrives the State Settings when the applet is resumed
		/// </summary>
		protected override Result RetrieveStateSettings()
		{
            Result res = base.RetrieveStateSettings();
			// These keys must match the ones used in SaveStateSettings and CleanUpStateSettings.
			_fullQualType = (string)base.GetStateValue(_fullQualTypeStateId);
			_englishText = (string)base.GetStateValue(_engTextStateId);
			_language = (int)base.GetStateValue(_languageStateId);
		    return res;
		}

		/// <summary>
		/// Cleans up the State Settings created - Called on Subscriber Detach
		/// </summary>
		protected override void CleanUpStateSettings()
		{
			// Remove entire State Settings.
			base.ClearStateValue(_fullQualTypeStateId);
			base.ClearStateValue(_engTextStateId);
			base.ClearStateValue(_languageStateId);

			base.CleanUpStateSettings();
		}
	}
}
