// Stand-in for the CSV2Table plug-in's code generator (outside code, not in any registry): written
// from its caller, it turns a CSV's header into C# reader code shaped like the game's own readers.
using System.Text;

public static class TableCodeGen
{
	/// <summary>C# source of a class named className with one string field per header cell.</summary>
	public static string Generate(string csv, string className)
	{
		string[][] grid = CsvParser2.Parse(csv);
		string[] columns = grid.Length > 0 ? grid[0] : new string[0];
		for (int c = 0; c < columns.Length; c++)
		{
			columns[c] = FieldName(columns[c]);
		}
		StringBuilder sb = new StringBuilder();
		sb.AppendLine("using System;");
		sb.AppendLine("using System.Collections.Generic;");
		sb.AppendLine();
		sb.AppendLine("public class " + className);
		sb.AppendLine("{");
		sb.AppendLine("\t[Serializable]");
		sb.AppendLine("\tpublic class Row");
		sb.AppendLine("\t{");
		foreach (string column in columns)
		{
			sb.AppendLine("\t\tpublic string " + column + ";");
		}
		sb.AppendLine("\t}");
		sb.AppendLine();
		sb.AppendLine("\tList<Row> rowList = new List<Row>();");
		sb.AppendLine("\tbool isLoaded = false;");
		sb.AppendLine();
		sb.AppendLine("\tpublic bool IsLoaded() { return isLoaded; }");
		sb.AppendLine("\tpublic List<Row> GetRowList() { return rowList; }");
		sb.AppendLine();
		sb.AppendLine("\tpublic void Load(string csvStr)");
		sb.AppendLine("\t{");
		sb.AppendLine("\t\trowList.Clear();");
		sb.AppendLine("\t\tstring[][] grid = CsvParser2.Parse(csvStr);");
		sb.AppendLine("\t\tfor (int i = 1; i < grid.Length; i++)");
		sb.AppendLine("\t\t{");
		sb.AppendLine("\t\t\tRow row = new Row();");
		for (int c = 0; c < columns.Length; c++)
		{
			sb.AppendLine("\t\t\trow." + columns[c] + " = grid[i][" + c + "];");
		}
		sb.AppendLine("\t\t\trowList.Add(row);");
		sb.AppendLine("\t\t}");
		sb.AppendLine("\t\tisLoaded = true;");
		sb.AppendLine("\t}");
		sb.AppendLine();
		sb.AppendLine("\tpublic int NumRows() { return rowList.Count; }");
		sb.AppendLine("\tpublic Row GetAt(int i) { if (rowList.Count <= i) return null; return rowList[i]; }");
		foreach (string column in columns)
		{
			sb.AppendLine("\tpublic Row Find_" + column + "(string find) { return rowList.Find(x => x." + column + " == find); }");
			sb.AppendLine("\tpublic List<Row> FindAll_" + column + "(string find) { return rowList.FindAll(x => x." + column + " == find); }");
		}
		sb.AppendLine("}");
		return sb.ToString();
	}

	static string FieldName(string header)
	{
		StringBuilder name = new StringBuilder();
		foreach (char ch in header.Trim())
		{
			name.Append(char.IsLetterOrDigit(ch) ? ch : '_');
		}
		if (name.Length == 0 || char.IsDigit(name[0]))
		{
			name.Insert(0, '_');
		}
		return name.ToString();
	}
}
