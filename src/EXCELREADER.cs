using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using ExcelDataReader;

/// <summary>
/// Reads the first sheet of an .xls file into a DataTable whose column names come from the first
/// row. Empty cells are DBNull.
/// </summary>
[Serializable]
public class EXCELREADER
{
	public DataTable readXLS(string path)
	{
		// .NET has no legacy code pages by default; .xls text needs them.
		Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

		DataTable table = new DataTable();

		using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
		using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
		{
			// The reader starts on the first sheet; the first row gives the column names.
			if (!reader.Read())
				return table;

			List<string> usedNames = new List<string>();
			for (int i = 0; i < reader.FieldCount; i++)
			{
				object header = reader.GetValue(i);
				string name = header == null ? string.Empty : header.ToString().Trim();
				if (name == string.Empty)
					name = "Column" + i;
				// DataTable refuses duplicate names, so repeats get their index appended.
				if (usedNames.Contains(name))
					name = name + "_" + i;
				usedNames.Add(name);
				table.Columns.Add(name, typeof(object));
			}

			while (reader.Read())
			{
				DataRow row = table.NewRow();
				for (int i = 0; i < table.Columns.Count && i < reader.FieldCount; i++)
				{
					object value = reader.GetValue(i);
					row[i] = value ?? DBNull.Value;
				}
				table.Rows.Add(row);
			}
		}

		return table;
	}
}
