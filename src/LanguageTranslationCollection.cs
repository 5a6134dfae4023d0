namespace Welririx.Core
{
	#region using directives

    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using global::Welririx.Data;
    using global::Welririx.Utilities;
	#endregion

	/// <summary>The translations of an English text of a type, as read from the LanguageTranslation table.</summary>
	public class LanguageTranslationCollection : ILanguageTranslationCollection, IEnumerable
	{
		private string _fullQualType;
		private string _englishText;
		private int _language;

		/// <summary>Gets the LanguageTranslation table, made in the database on first use.</summary>
		internal static DataTable Table
		{
			get
			{
				DataTable table = Database.Data.Tables["LanguageTranslation"];
				if (table == null)
				{
					table = Database.Data.Tables.Add("LanguageTranslation");
					DataColumn key = table.Columns.Add("TranslationKey", typeof(int));
					key.AutoIncrement = true;
					key.AutoIncrementSeed = 1;
					table.Columns.Add("FullQualType", typeof(string));
					table.Columns.Add("EnglishText", typeof(string));
					table.Columns.Add("Language", typeof(int));
					table.Columns.Add("TranslatedText", typeof(string));
				}
				return table;
			}
		}

		/// <inheritdoc />
		public Result GetTranslations(string fullQualType, string englishText, int language, ref ILanguageTranslationCollection coll)
		{
			_fullQualType = fullQualType;
			_englishText = englishText;
			_language = language;
			coll = this;
			return Result.Success;
		}

		/// <summary>Reads the selected translations from the table.</summary>
		public IEnumerator GetEnumerator()
		{
			foreach (DataRow row in Select(_fullQualType, _englishText, _language))
				yield return new LanguageTranslation
				{
					TranslationKey = (int)row["TranslationKey"],
					FullQualType = (string)row["FullQualType"],
					EnglishText = (string)row["EnglishText"],
					Language = (int)row["Language"],
					TranslatedText = (string)row["TranslatedText"]
				};
		}

		/// <summary>Gets the rows of a text and type, of one language unless language is NullDefault.IntDefault.</summary>
		internal static IEnumerable<DataRow> Select(string fullQualType, string englishText, int language)
		{
			return Table.Rows.Cast<DataRow>().Where(row => (string)row["FullQualType"] == fullQualType
				&& (string)row["EnglishText"] == englishText
				&& (language == NullDefault.IntDefault || (int)row["Language"] == language));
		}
	}

	/// <summary>A translation of an English text of a type: a row of the LanguageTranslation table.</summary>
	public class LanguageTranslation : ILanguageTranslation
	{
		/// <summary>Gets or sets the key, numbered by the table.</summary>
		public int TranslationKey { get; set; }

		/// <inheritdoc />
		public string FullQualType { get; set; }

		/// <inheritdoc />
		public string EnglishText { get; set; }

		/// <summary>Gets or sets the language.</summary>
		public int Language { get; set; }

		/// <summary>Gets or sets the translated text.</summary>
		public string TranslatedText { get; set; }

		/// <inheritdoc />
		public Result Add()
		{
			if (LanguageTranslationCollection.Select(FullQualType, EnglishText, Language).Any())
				return new Result(6011, ResultSeverity.Warning, "The translation exists already", null);
			TranslationKey = (int)LanguageTranslationCollection.Table.Rows.Add(null, FullQualType, EnglishText, Language, TranslatedText)["TranslationKey"];
			return Result.Success;
		}
	}
}
