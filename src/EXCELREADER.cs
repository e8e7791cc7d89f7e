using System;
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

			for (int i = 0; i < reader.FieldCount; i++)
				table.Columns.Add(Convert.ToString(reader.GetValue(i)), typeof(object));

			while (reader.Read())
			{
				DataRow row = table.NewRow();
				for (int i = 0; i < table.Columns.Count; i++)
					row[i] = reader.GetValue(i) ?? DBNull.Value;
				table.Rows.Add(row);
			}
		}

		return table;
	}
}
