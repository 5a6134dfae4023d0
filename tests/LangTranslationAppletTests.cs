namespace Welririx.Core.Tests
{
	#region using directives

    using global::Welririx.CorporateLibrary;
    using global::Welririx.Data;
    using Xunit;
	#endregion

	/// <summary>The Text Translation window, driven as the host drives it.</summary>
	public class LangTranslationAppletTests
	{
		/// <summary>The window shows the text, the type and their translations, of one language where given.</summary>
		[Fact]
		public void InitViewShowsTheTranslationsOfTheText()
		{
			Database.BeginTransaction();
			new LanguageTranslation { FullQualType = "Invoice", EnglishText = "Net", Language = 1, TranslatedText = "Netto" }.Add();
			new LanguageTranslation { FullQualType = "Invoice", EnglishText = "Net", Language = 2, TranslatedText = "Netti" }.Add();
			Database.Commit();

			string page = Open(new Context("tester"), "Net").RenderWindow();
			Assert.Contains("value=\"Net\"", page);
			Assert.Contains("value=\"Invoice\"", page);
			Assert.Contains("<td>Netto</td><td>1</td>", page);
			Assert.Contains("<td>Netti</td><td>2</td>", page);

			LangTranslationApplet applet = new LangTranslationApplet { VContext = new Context("tester") };
			applet.InitView("Invoice", "Net", 2, 600, 500, "Text Translation");
			page = applet.RenderWindow();
			Assert.DoesNotContain("Netto", page);
			Assert.Contains("<td>Netti</td>", page);
		}

		private static LangTranslationApplet Open(Context context, string englishText)
		{
			LangTranslationApplet applet = new LangTranslationApplet { VContext = context };
			applet.InitView("Invoice", englishText);
			return applet;
		}
	}
}
