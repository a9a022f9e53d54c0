// Stand-in for ComponentOne C1Excel (C1.C1Excel): reads the sheets of an .xls file through ExcelDataReader.
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace C1.C1Excel
{
	public class C1XLBook
	{
		XLSheetCollection sheets = new XLSheetCollection();

		public XLSheetCollection Sheets { get { return sheets; } }

		public void Load(string fileName)
		{
			sheets.List.Clear();
			using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read))
			using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
			{
				do
				{
					XLSheet sheet = new XLSheet();
					while (reader.Read())
					{
						object[] row = new object[reader.FieldCount];
						for (int i = 0; i < row.Length; i++)
							row[i] = reader.GetValue(i);
						sheet.Rows.Add(row);
					}
					sheets.List.Add(sheet);
				} while (reader.NextResult());
			}
		}

		public void Clear()
		{
			sheets.List.Clear();
		}
	}

	public class XLSheetCollection
	{
		internal List<XLSheet> List = new List<XLSheet>();

		public int Count { get { return List.Count; } }

		public XLSheet this[int index] { get { return List[index]; } }
	}

	public class XLSheet
	{
		internal List<object[]> Rows = new List<object[]>();

		// A cell outside the data reads as empty (Value null).
		public XLCell this[int row, int col]
		{
			get
			{
				XLCell cell = new XLCell();
				if (row >= 0 && row < Rows.Count && col >= 0 && col < Rows[row].Length)
					cell.Value = Rows[row][col];
				return cell;
			}
		}
	}

	public class XLCell
	{
		/// <summary>
		/// The setter is internal in this stub, so callers can't write a cell, unlike C1Excel,
		/// where XLCell.Value can be set.
		/// </summary>
		public object Value { get; internal set; }
	}
}
