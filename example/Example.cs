namespace Welririx.Core
{
	#region using directives

    using System;
    using global::Welririx.CorporateLibrary;
	#endregion

	/// <summary>Plays the host's part: opens the Text Translation window and prints its page.</summary>
	public static class Example
	{
		/// <summary>Example.exe &lt;fullQualType&gt; &lt;englishText&gt; [&lt;language&gt;]</summary>
		/// <param name="args">The type, the text and, optionally, the language.</param>
		public static void Main(string[] args)
		{
			LangTranslationApplet applet = new LangTranslationApplet { VContext = new Context(Environment.UserName) };
			if (args.Length > 2)
				applet.InitView(args[0], args[1], int.Parse(args[2]), 600, 500, "Text Translation");
			else
				applet.InitView(args[0], args[1]);
			Console.WriteLine(applet.RenderWindow());
		}
	}
}
