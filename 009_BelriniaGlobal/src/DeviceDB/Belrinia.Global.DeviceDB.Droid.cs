/*
 * Turns a flat JSON array of objects into an in-memory table of string values by splitting text,
 * with no JSON library. It also supplies the small table, column, row and data-set types that hold
 * the result. GetDataTable takes the column names from the first object, then builds one
 * BelriniaDataRow for each object whose field count matches and fills it through InitializeRow.
 * Each row sizes its value array from its table's column count and looks values up by column name.
 * Any exception during parsing yields an empty table instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Belrinia.Global.Device.DAL;

namespace Belrinia.Global.DeviceDB
{
    public class GetDataTableRouter
    {
        private GetDataTableRouter()
        {
        }

        public static BelriniaDataTable GetDataTable(string sJSONData)
        {
            try
            {
                // Removing brackets and opening braces and then splitting on '}' leaves one
                // segment per object. For [{"a":1},{"a":2}] the segments are "a":1, then ,"a":2,
                // then a trailing empty string.
                string[] rows = sJSONData.Replace("[", "").Replace("]", "").Replace("{", "").Split('}');
                BelriniaDataTable dTable = new BelriniaDataTable();

                if (rows.Length >= 1)
                {
                    // Creating table Columns only
                    string[] arrCols = rows[0].Split(',');
                    foreach (string item in arrCols)
                    {
                        // The column name is the text before the first colon, cut at its last
                        // quote and then taken after the quote before that: "Name":"Ann" gives
                        // "Name", then "Name, then Name. A segment with no colon, as from empty
                        // input, throws here, and the method returns an empty table.
                        string s = item.Substring(0, item.IndexOf(":"));
                        s = s.Substring(0, s.LastIndexOf('"'));
                        s = s.Substring(s.LastIndexOf('"') + 1);

                        BelriniaDataColumn dcol = new BelriniaDataColumn();
                        dcol.ColumnName = s;

                        dTable.Columns.Add(dcol);
                    }

                    string[] cols = rows[0].Split(',');

                    // Data Rows
                    foreach (string row in rows)
                    {
                        object[] arrValues = new object[cols.Length];

                        string sNewRow = row;

                        // Every segment after the first starts with the comma that separated the
                        // objects. That comma is removed so the split below lines up with the
                        // first row.
                        if (row.IndexOf(',') == 0)
                        {
                            sNewRow = row.Substring(1);
                        }

                        // A row is kept only when it splits into as many comma-separated parts as
                        // the first row and is not blank. The trailing empty segment fails this
                        // check.
                        string[] srowCols = sNewRow.Split(',');

                        // Handling data issues i.e. skipping empty rows or rows whose value count differs from the table
                        if (srowCols.Length == cols.Length && sNewRow.Trim().Length > 0)
                        {
                            // Filling up values in every row
                            for (int i = 0; i < cols.Length; i++)
                            {
                                // The value is everything after the first colon, trimmed. Values
                                // stay strings and columns keep DataType object. An empty value
                                // makes temp[0] throw, and that discards the whole table.
                                string temp = srowCols[i].Substring(srowCols[i].IndexOf(':') + 1).Trim();
                                // Removing quotes at start and end if any
                                if (temp[0] == '"' && temp[temp.Length - 1] == '"')
                                {
                                    temp = temp.Substring(1, temp.Length - 2);
                                }

                                // Quotes are removed first, so both the bare word null and the
                                // quoted "null" become a null reference.
                                if (temp == "null")
                                    temp = null;

                                arrValues[i] = temp;
                            }

                            // Rows are created only after all columns exist, because each row's
                            // value array is sized from the column count at construction.
                            BelriniaDataRow _row = new BelriniaDataRow(dTable);
                            _row.InitializeRow(arrValues);
                            dTable.Rows.Add(_row);
                        }
                    }
                }
                return dTable;

            }
            catch (Exception)
            {
                // JSON table not correct
            }

            return new BelriniaDataTable();
        }
    }
}


namespace Belrinia.Global.DeviceDB
{
    public class BelriniaDataTable
    {
        public BelriniaDataTable()
        {
            Columns = new List<BelriniaDataColumn>();
            Rows = new List<BelriniaDataRow>();
        }
        public IList<BelriniaDataColumn> Columns { get; private set; }
        public IList<BelriniaDataRow> Rows { get; private set; }
    }

    public class BelriniaDataColumn
    {
        public BelriniaDataColumn()
        {
            DataType = typeof(object);
        }
        public Type DataType { get; set; }
        public String ColumnName { get; set; }
    }
}
namespace Belrinia.Global.DeviceDB
{
    public class BelriniaDataRow
    {
        private readonly BelriniaDataTable owner;
        private object[] rowObject;

        public BelriniaDataRow(BelriniaDataTable owner)
        {
            this.owner = owner;
            rowObject = new object[owner.Columns.Count];
        }

        internal BelriniaDataRow RowObject
        {
            get { return this; }
        }

        /// <summary>
        /// Copies as many values as the row has columns. A shorter array throws
        /// IndexOutOfRangeException, and any extra values are ignored.
        /// </summary>
        public void InitializeRow(object[] arrValues)
        {
            for (int i = 0; i < this.rowObject.Length; i++)
            {
                rowObject[i] = arrValues[i];
            }
        }

        /// <summary>
        /// Searches the columns in order with a case-sensitive ordinal comparison, so the first
        /// column with a matching name wins. An unknown name throws.
        /// </summary>
        public object this[string columnName]
        {
            get
            {
                for (int i = 0; i < owner.Columns.Count; i++)
                {
                    if (owner.Columns[i].ColumnName == columnName)
                    {
                        return rowObject[i];
                    }
                }
                throw new Exception("Column not found");
            }
            set
            {
                for (int i = 0; i < owner.Columns.Count; i++)
                {
                    if (owner.Columns[i].ColumnName == columnName)
                    {
                        rowObject[i] = value;
                        return;
                    }
                }
                throw new Exception("Column not found");
            }
        }

        public string GetDisplayString(string columnName)
        {
            for (int i = 0; i < owner.Columns.Count; i++)
            {
                if (owner.Columns[i].ColumnName == columnName)
                {
                    // Null values display as an empty string; any other value goes through
                    // Convert.ToString.
                    if (rowObject[i] != null)
                    {
                        return Convert.ToString(rowObject[i]);
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            throw new Exception("Column not found");
        }
    }
}


namespace Belrinia.Global.DeviceDB
{
    public class DataSet
    {
        private IList<BelriniaDataTable> tables;

        public DataSet()
        {
            tables = new List<BelriniaDataTable>();
        }

        public IList<BelriniaDataTable> Tables
        {
            get
            {
                // Re-creates the list if the field has been set to null, although the constructor
                // already creates it.
                if (tables == null)
                {
                    tables = new List<BelriniaDataTable>();
                }
                return tables;
            }
        }
    }
}
