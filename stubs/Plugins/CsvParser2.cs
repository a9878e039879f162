// Stand-in for the CsvParser2 plug-in (outside code, not in any registry): written from the game's
// callers, it hands the parsing on to the framework's TextFieldParser.
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic.FileIO;

public static class CsvParser2
{
	/// <summary>
	/// Every line of text as a row of cells, the header row included. Empty lines give no row, empty
	/// cells come back as "", and quoted cells follow the usual CSV rules.
	/// </summary>
	public static string[][] Parse(string text)
	{
		List<string[]> rows = new List<string[]>();
		if (string.IsNullOrEmpty(text))
		{
			return rows.ToArray();
		}
		using (TextFieldParser parser = new TextFieldParser(new StringReader(text)))
		{
			parser.SetDelimiters(",");
			parser.HasFieldsEnclosedInQuotes = true;
			parser.TrimWhiteSpace = false;
			while (!parser.EndOfData)
			{
				rows.Add(parser.ReadFields());
			}
		}
		return rows.ToArray();
	}
}
