namespace Welririx.Core
{
	#region using directives

    using System;
    using System.Collections;
    using System.Linq;
    using global::Welririx.CorporateLibrary;
    using global::Welririx.UI.Web;
	#endregion

	/// <summary>Plays the host's part: opens the Text Translation window, adds rows to its grid and prints its page.</summary>
	public static class Example
	{
		/// <summary>Example.exe &lt;fullQualType&gt; &lt;englishText&gt; [&lt;language&gt;] [&lt;language&gt;=&lt;translated text&gt; ...]</summary>
		/// <param name="args">The type, the text, optionally the language, then the rows to add.</param>
		public static void Main(string[] args)
		{
			Context context = new Context(Environment.UserName);
			LangTranslationApplet applet = new LangTranslationApplet { VContext = context };
			if (args.Length > 2 && !args[2].Contains("="))
				applet.InitView(args[0], args[1], int.Parse(args[2]), 600, 500, "Text Translation");
			else
				applet.InitView(args[0], args[1]);

			// The end of one request and the start of the next.
			applet.Suspend(true);
			applet = new LangTranslationApplet { VContext = context };
			applet.Resume();

			GridState grid = (GridState)applet.Grids["gdTranslate"];
			foreach (string row in args.Skip(2).Where(arg => arg.Contains("=")))
				grid.AddedRows.Add(new Hashtable { { "Language", row.Remove(row.IndexOf('=')) }, { "TranslatedText", row.Substring(row.IndexOf('=') + 1) } });
			if (grid.AddedRows.Count > 0)
				applet.RaiseGridAddRecords("gdTranslate");
			foreach (string message in applet.Messages)
				Console.WriteLine(message);
			Console.WriteLine(applet.RenderWindow());
			applet.Detach();
		}
	}
}
