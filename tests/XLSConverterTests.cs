using System;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using UnityEngine;
using Xunit;

public class XLSConverterTests : World
{
	/// <summary>
	/// A fresh GUID-named folder per test instance, so runs never share output.
	/// </summary>
	readonly string dataPath = Path.Combine(Path.GetTempPath(), "xls-" + Guid.NewGuid().ToString("N"));

	string Output { get { return Path.Combine(dataPath, "Scripts", "Localization", "LocalizationHashMaps.cs"); } }

	public override void Dispose()
	{
		if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
	}

	/// <summary>Writes the translators' sheet with the given rows, ticks convert and runs a frame.</summary>
	XLSConverter Convert(int rows)
	{
		// The converter reads Localization/Localization.xls and writes under Scripts/Localization,
		// so both folders exist before the frame.
		Directory.CreateDirectory(Path.Combine(dataPath, "Localization"));
		Directory.CreateDirectory(Path.Combine(dataPath, "Scripts", "Localization"));
		Application.dataPath = dataPath;

		HSSFWorkbook book = new HSSFWorkbook();
		ISheet sheet = book.CreateSheet("Text");
		string[] header = { "Key", "English", "French", "Spanish", "Italian", "German" };
		IRow first = sheet.CreateRow(0);
		for (int c = 0; c < header.Length; c++) first.CreateCell(c).SetCellValue(header[c]);
		for (int r = 0; r < rows; r++)
		{
			// Row 1's English text holds a quote and a backslash, to check escaping. The other
			// columns carry accented letters.
			string[] cells = { "KEY_" + r, r == 1 ? "Say \"hi\" \\ 1" : "Play " + r, "Été " + r, "¿Año " + r + "?", "Città " + r, "Größe " + r };
			IRow row = sheet.CreateRow(r + 1);
			for (int c = 0; c < cells.Length; c++) row.CreateCell(c).SetCellValue(cells[c]);
		}
		using (FileStream file = File.Create(Path.Combine(dataPath, "Localization", "Localization.xls")))
			book.Write(file);

		XLSConverter converter = Make<XLSConverter>("XLSConverter");
		converter.excelReader = new EXCELREADER();
		converter.convert = true;
		Host.Frame();
		return converter;
	}

	[Fact]
	public void TickingConvertWritesTheHashMapsFromTheSheet()
	{
		XLSConverter converter = Convert(236);

		Assert.Empty(Host.Errors);
		Assert.False(converter.convert);
		string code = File.ReadAllText(Output);
		foreach (string language in new[] { "English", "French", "Spanish", "Italian", "German" })
		{
			Assert.Contains("\tpublic static Hashtable hashTable_" + language + ";\n", code);
			Assert.Contains("\t\thashTable_" + language + " = new Hashtable();\n", code);
		}
		string[] adds = code.Split('\n').Where(l => l.Contains(".Add(")).ToArray();
		// 236 rows times 5 languages gives 1180 Add lines, ordered by row and, within a row, by
		// column.
		Assert.Equal(236 * 5, adds.Length);
		Assert.Equal("\t\thashTable_English.Add(\"KEY_0\", \"Play 0\");", adds[0]);
		Assert.Equal("\t\thashTable_French.Add(\"KEY_0\", \"\\u00c9t\\u00e9 0\");", adds[1]);
		Assert.Equal("\t\thashTable_Spanish.Add(\"KEY_0\", \"\\u00bfA\\u00f1o 0?\");", adds[2]);
		Assert.Equal("\t\thashTable_Italian.Add(\"KEY_0\", \"Citt\\u00e0 0\");", adds[3]);
		Assert.Equal("\t\thashTable_English.Add(\"KEY_1\", \"Say \\\"hi\\\" \\\\ 1\");", adds[5]);
		Assert.Equal("\t\thashTable_German.Add(\"KEY_235\", \"Gr\\u00f6\\u00dfe 235\");", adds.Last());
		Assert.DoesNotContain(code, ch => ch > 127);
		// The source ends right after the last Add with a call initializing the localization
		// manager, then closes the method and class.
		Assert.EndsWith(adds.Last() + "\n\n\t\tMenuGlobals.menuManager.localizationManager.Initialize();\n\t}\n}", code);
	}

	/// <summary>
	/// Checks other row counts, down to 10 and up to 240, each ending on the German entry of the
	/// last key.
	/// </summary>
	[Theory]
	[InlineData(10)]
	[InlineData(240)]
	public void EveryRowOfASheetOfAnyLengthIsWritten(int rows)
	{
		XLSConverter converter = Convert(rows);

		Assert.Empty(Host.Errors);
		Assert.False(converter.convert);
		string[] adds = File.ReadAllText(Output).Split('\n').Where(l => l.Contains(".Add(")).ToArray();
		Assert.Equal(rows * 5, adds.Length);
		Assert.StartsWith("\t\thashTable_German.Add(\"KEY_" + (rows - 1) + "\"", adds.Last());
	}
}
