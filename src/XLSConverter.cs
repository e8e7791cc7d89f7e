using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;

[ExecuteInEditMode]
public class XLSConverter : MonoBehaviour
{
	public DataTable gameTextDataTable;
	public EXCELREADER excelReader;
	/// <summary>
	/// Each name must match a column header in the sheet, and it also forms the generated field
	/// name hashTable_&lt;name&gt;.
	/// </summary>
	public string[] languageNames;
	public bool convert;
	/// <summary>
	/// Parallel with unicodeCharacters: the character at index p is replaced by the escape at the
	/// same index, so entries must always be added in pairs.
	/// </summary>
	public List<string> unicodeEscapes;
	public List<string> unicodeCharacters;
	
	void Update()
	{
		if(convert)
		{
			// Cleared first so the conversion runs once per tick of the flag rather than every
			// frame; if the read or write below throws, the flag is already off.
			convert = false;

			// Recreated on each run so that repeated conversions don't pile up duplicate pairs.
			unicodeEscapes = new List<string>();
			unicodeCharacters = new List<string>();
			
			// #1
			unicodeCharacters.Add("à");
			// The doubled backslash puts a literal backslash-u sequence into the generated text,
			// which the compiler turns back into the character when it builds the generated class.
			unicodeEscapes.Add("\\u00e0");

			// #2
			unicodeCharacters.Add("á");
			unicodeEscapes.Add("\\u00e1");
			
			// #3
			unicodeCharacters.Add("â");
			unicodeEscapes.Add("\\u00e2");
			
			// #4
			unicodeCharacters.Add("ã");
			unicodeEscapes.Add("\\u00e3");
			
			// #5
			unicodeCharacters.Add("ä");
			unicodeEscapes.Add("\\u00e4");
			
			// #6
			unicodeCharacters.Add("å");
			unicodeEscapes.Add("\\u00e5");
			
			// #7
			unicodeCharacters.Add("æ");
			unicodeEscapes.Add("\\u00e6");
			
			// #8
			unicodeCharacters.Add("ç");
			unicodeEscapes.Add("\\u00e7");
			
			// #9
			unicodeCharacters.Add("è");
			unicodeEscapes.Add("\\u00e8");
			
			// #10
			unicodeCharacters.Add("é");
			unicodeEscapes.Add("\\u00e9");
			
			// #11
			unicodeCharacters.Add("ê");
			unicodeEscapes.Add("\\u00ea");
			
			// #12
			unicodeCharacters.Add("ë");
			unicodeEscapes.Add("\\u00eb");
			
			// #13
			unicodeCharacters.Add("ì");
			unicodeEscapes.Add("\\u00ec");
			
			// #14
			unicodeCharacters.Add("í");
			unicodeEscapes.Add("\\u00ed");
			
			// #15
			unicodeCharacters.Add("î");
			unicodeEscapes.Add("\\u00ee");
			
			// #16
			unicodeCharacters.Add("ï");
			unicodeEscapes.Add("\\u00ef");
			
			// #17
			unicodeCharacters.Add("ð");
			unicodeEscapes.Add("\\u00f0");
			
			// #18
			unicodeCharacters.Add("ñ");
			unicodeEscapes.Add("\\u00f1");
			
			// #19
			unicodeCharacters.Add("ò");
			unicodeEscapes.Add("\\u00f2");
			
			// #20
			unicodeCharacters.Add("ó");
			unicodeEscapes.Add("\\u00f3");
			
			// #21
			unicodeCharacters.Add("ô");
			unicodeEscapes.Add("\\u00f4");
			
			// #22
			unicodeCharacters.Add("õ");
			unicodeEscapes.Add("\\u00f5");
			
			// #23
			unicodeCharacters.Add("ö");
			unicodeEscapes.Add("\\u00f6");
			
			// #24
			unicodeCharacters.Add("÷");
			unicodeEscapes.Add("\\u00f7");
			
			// #25
			unicodeCharacters.Add("ø");
			unicodeEscapes.Add("\\u00f8");
			
			// #26
			unicodeCharacters.Add("ù");
			unicodeEscapes.Add("\\u00f9");
			
			// #27
			unicodeCharacters.Add("ú");
			unicodeEscapes.Add("\\u00fa");
			
			// #28
			unicodeCharacters.Add("û");
			unicodeEscapes.Add("\\u00fb");
			
			// #29
			unicodeCharacters.Add("ü");
			unicodeEscapes.Add("\\u00fc");
			
			// #30
			unicodeCharacters.Add("ý");
			unicodeEscapes.Add("\\u00fd");
			
			// #31
			unicodeCharacters.Add("þ");
			unicodeEscapes.Add("\\u00fe");
			
			// #32
			unicodeCharacters.Add("ÿ");
			unicodeEscapes.Add("\\u00ff");
			
			// #33
			unicodeCharacters.Add("À");
			unicodeEscapes.Add("\\u00c0");
			
			// #34
			unicodeCharacters.Add("Á");
			unicodeEscapes.Add("\\u00c1");
			
			// #35
			unicodeCharacters.Add("Â");
			unicodeEscapes.Add("\\u00c2");
			
			// #36
			unicodeCharacters.Add("Ã");
			unicodeEscapes.Add("\\u00c3");
			
			// #37
			unicodeCharacters.Add("Ä");
			unicodeEscapes.Add("\\u00c4");
			
			// #38
			unicodeCharacters.Add("Å");
			unicodeEscapes.Add("\\u00c5");
			
			// #39
			unicodeCharacters.Add("Æ");
			unicodeEscapes.Add("\\u00c6");
			
			// #40
			unicodeCharacters.Add("Ç");
			unicodeEscapes.Add("\\u00c7");
			
			// #41
			unicodeCharacters.Add("È");
			unicodeEscapes.Add("\\u00c8");
			
			// #42
			unicodeCharacters.Add("É");
			unicodeEscapes.Add("\\u00c9");
			
			// #43
			unicodeCharacters.Add("Ê");
			unicodeEscapes.Add("\\u00ca");
			
			// #44
			unicodeCharacters.Add("Ë");
			unicodeEscapes.Add("\\u00cb");
			
			// #45
			unicodeCharacters.Add("Ì");
			unicodeEscapes.Add("\\u00cc");
			
			// #46
			unicodeCharacters.Add("Í");
			unicodeEscapes.Add("\\u00cd");
			
			// #47
			unicodeCharacters.Add("Î");
			unicodeEscapes.Add("\\u00ce");
			
			// #48
			unicodeCharacters.Add("Ï");
			unicodeEscapes.Add("\\u00cf");
			
			// #49
			unicodeCharacters.Add("Ð");
			unicodeEscapes.Add("\\u00d0");
			
			// #50
			unicodeCharacters.Add("Ñ");
			unicodeEscapes.Add("\\u00d1");
			
			// #51
			unicodeCharacters.Add("Ò");
			unicodeEscapes.Add("\\u00d2");
			
			// #52
			unicodeCharacters.Add("Ó");
			unicodeEscapes.Add("\\u00d3");
			
			// #53
			unicodeCharacters.Add("Ô");
			unicodeEscapes.Add("\\u00d4");
			
			// #54
			unicodeCharacters.Add("Õ");
			unicodeEscapes.Add("\\u00d5");
			
			// #55
			unicodeCharacters.Add("Ö");
			unicodeEscapes.Add("\\u00d6");
			
			// #56
			unicodeCharacters.Add("×");
			unicodeEscapes.Add("\\u00d7");
			
			// #57
			unicodeCharacters.Add("Ø");
			unicodeEscapes.Add("\\u00d8");
			
			// #58
			unicodeCharacters.Add("Ù");
			unicodeEscapes.Add("\\u00d9");
			
			// #59
			unicodeCharacters.Add("Ú");
			unicodeEscapes.Add("\\u00da");
			
			// #60
			unicodeCharacters.Add("Û");
			unicodeEscapes.Add("\\u00db");
			
			// #61
			unicodeCharacters.Add("Ü");
			unicodeEscapes.Add("\\u00dc");
			
			// #62
			unicodeCharacters.Add("Ý");
			unicodeEscapes.Add("\\u00dd");
			
			// #63
			unicodeCharacters.Add("ß");
			unicodeEscapes.Add("\\u00df");

			// #64
			unicodeCharacters.Add("¿");
			// Characters not in these pairs are written into the source unchanged.
			unicodeEscapes.Add("\\u00bf");

			// #65
			unicodeCharacters.Add("¡");
			unicodeEscapes.Add("\\u00a1");
			
			
			// This order sets the order of Add lines within each row; the names must also equal
			// the language strings LocalizationManager compares against.
			languageNames = new string[5];
			
			languageNames[0] = "English";
			languageNames[1] = "French";
			languageNames[2] = "Spanish";
			languageNames[3] = "Italian";
			languageNames[4] = "German";
			
			String csCode = String.Empty;
			
			csCode += "using UnityEngine;\n";
			csCode += "using System;\n";
			csCode += "using System.Collections;\n";
			csCode += "using System.Data;\n";
			csCode += "using System.Data.Odbc;\n";
			csCode += "\n";
			// The generated class name and field names are what LocalizationManager reads, so
			// changing them here breaks that code.
			csCode += "public class LocalizationHashMaps : MonoBehaviour\n";
			csCode += "{\n";
			csCode += "\tpublic static Hashtable hashTable_English;\n";
			csCode += "\tpublic static Hashtable hashTable_French;\n";
			csCode += "\tpublic static Hashtable hashTable_Spanish;\n";
			csCode += "\tpublic static Hashtable hashTable_Italian;\n";
			csCode += "\tpublic static Hashtable hashTable_German;\n";
			csCode += "\n";
			// The tables are filled in the generated Start, so they stay null until that component
			// has started in a scene.
			csCode += "\tvoid Start()\n";
			csCode += "\t{\n";
			csCode += "\t\thashTable_English = new Hashtable();\n";
			csCode += "\t\thashTable_French = new Hashtable();\n";
			csCode += "\t\thashTable_Spanish = new Hashtable();\n";
			csCode += "\t\thashTable_Italian = new Hashtable();\n";
			csCode += "\t\thashTable_German = new Hashtable();\n";
			csCode += "\n";
			
			// The path is relative to the project's Assets folder; the returned table supplies the
			// rows and the named columns read below.
			gameTextDataTable = excelReader.readXLS(Application.dataPath + "/Localization/Localization.xls");
			
			// Every row of the sheet is converted, however many it has.
			int totalEntriesCount = gameTextDataTable.Rows.Count;
			
			// With 3 rows, 15 Add lines are written, grouped by row: English through German for
			// row 0, then row 1, and so on.
			for(int i=0; i<totalEntriesCount; i++)
			{
				// Backslashes are escaped before quotes, because escaping quotes first would let
				// the backslash pass double the backslashes just added. A key repeated in the
				// first column yields two Add calls with the same key, and Hashtable.Add throws on
				// the second when the generated Start runs.
				for(int j=0; j<languageNames.Length; j++)
				{
					// Backslashes and quotes in a cell are escaped so the text stays one string literal.
					string newLine = "\t\thashTable_" + languageNames[j] + ".Add(\"" + gameTextDataTable.Rows[i][gameTextDataTable.Columns[0].ColumnName].ToString().Replace("\\", "\\\\").Replace("\"", "\\\"") + "\", \"" + gameTextDataTable.Rows[i][languageNames[j]].ToString().Replace("\\", "\\\\").Replace("\"", "\\\"") + "\");\n";

					// Replace Unicode characters here
					for(int p=0; p<unicodeCharacters.Count; p++)
					{
						newLine = newLine.Replace(unicodeCharacters[p], unicodeEscapes[p]);
					}
					
					csCode += newLine;
				}
			}
			
			csCode += "\n";
			// The generated Start dereferences MenuGlobals.menuManager, so that must be assigned
			// before the generated component starts.
			csCode += "\t\tMenuGlobals.menuManager.localizationManager.Initialize();\n";
			csCode += "\t}\n";
			csCode += "}";
			
			// Any existing file at this path is overwritten in full on each run.
			File.WriteAllText(Application.dataPath + "/Scripts/Localization/LocalizationHashMaps.cs", csCode);
		}
	}
}
