namespace Welririx.Core
{
	#region using directives

    using global::Welririx.Utilities;
	#endregion

	/// <summary>The translations of an English text of a type.</summary>
	public interface ILanguageTranslationCollection
	{
		/// <summary>Selects the translations of a text and type, of one language unless language is NullDefault.IntDefault.</summary>
		/// <param name="fullQualType">The full name of the type.</param>
		/// <param name="englishText">The English text.</param>
		/// <param name="language">The language, or NullDefault.IntDefault for all.</param>
		/// <param name="coll">The collection that holds the selection.</param>
		/// <returns>Result</returns>
		Result GetTranslations(string fullQualType, string englishText, int language, ref ILanguageTranslationCollection coll);
	}

	/// <summary>A translation of an English text of a type.</summary>
	public interface ILanguageTranslation
	{
		/// <summary>Gets or sets the full name of the type.</summary>
		string FullQualType { get; set; }

		/// <summary>Gets or sets the English text.</summary>
		string EnglishText { get; set; }

		/// <summary>Stores the translation within the open transaction.</summary>
		/// <returns>Success, or code 6011 where the translation exists already</returns>
		Result Add();
	}
}
