namespace Welririx.Core.Tests
{
	#region using directives

    using System.Collections;
    using System.Linq;
    using global::Welririx.CorporateLibrary;
    using global::Welririx.Data;
    using global::Welririx.UI.Web;
    using global::Welririx.Utilities;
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

		/// <summary>Rows added through the grid's event are stored under the window's text and type.</summary>
		[Fact]
		public void AddedRowsAreStoredUnderTheTextAndType()
		{
			LangTranslationApplet applet = Open(new Context("tester"), "Amount");
			GridState grid = AddRows(applet, "1=Betrag", "2=Importo");
			Assert.Equal(new[] { "1 Betrag", "2 Importo" }, Stored("Amount"));
			Assert.Equal(2, grid.Rows.Count);
			Assert.Empty(grid.AddedRows);
			Assert.True(applet.IsClean);
		}

		/// <summary>A duplicate, or a row that can't be bound, stores nothing of its batch and says why.</summary>
		[Fact]
		public void AFailedBatchStoresNothing()
		{
			LangTranslationApplet applet = Open(new Context("tester"), "Tax");
			GridState grid = AddRows(applet, "1=Steuer", "3=Imposta", "1=Abgabe");
			Assert.Equal("The translation for this text in the specified language already exists", applet.Messages[0]);
			Assert.Empty(Stored("Tax"));
			Assert.Equal(3, grid.AddedRows.Count);
			Assert.False(applet.IsClean);

			grid.AddedRows.Clear();
			AddRows(applet, "x=Steuer");
			Assert.StartsWith("Error while adding a grid row Cannot set Language to 'x'", (string)applet.Messages[1]);
			Assert.Empty(Stored("Tax"));
		}

		/// <summary>A resumed applet stores rows under the first one's text and type; detach clears the state.</summary>
		[Fact]
		public void AResumedAppletKeepsTheTextAndType()
		{
			Context context = new Context("tester");
			Open(context, "Discount").Suspend(true);
			LangTranslationApplet resumed = new LangTranslationApplet { VContext = context };
			resumed.Resume();
			AddRows(resumed, "1=Rabatt");
			Assert.Equal(new[] { "1 Rabatt" }, Stored("Discount"));
			resumed.Detach();
			Assert.Empty(context);
		}

		private static LangTranslationApplet Open(Context context, string englishText)
		{
			LangTranslationApplet applet = new LangTranslationApplet { VContext = context };
			applet.InitView("Invoice", englishText);
			return applet;
		}

		/// <summary>Adds rows "language=text" to the grid and raises its add-records event.</summary>
		private static GridState AddRows(LangTranslationApplet applet, params string[] rows)
		{
			GridState grid = (GridState)applet.Grids["gdTranslate"];
			foreach (string row in rows)
				grid.AddedRows.Add(new Hashtable { { "Language", row.Split('=')[0] }, { "TranslatedText", row.Split('=')[1] } });
			applet.RaiseGridAddRecords("gdTranslate");
			return grid;
		}

		private static string[] Stored(string englishText)
		{
			ILanguageTranslationCollection coll = new LanguageTranslationCollection();
			coll.GetTranslations("Invoice", englishText, NullDefault.IntDefault, ref coll);
			return ((IEnumerable)coll).Cast<LanguageTranslation>().Select(row => row.Language + " " + row.TranslatedText).ToArray();
		}
	}
}
