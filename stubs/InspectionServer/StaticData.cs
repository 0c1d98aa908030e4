// Stands in for the inspection server's static data download: the device database as a SQLite file, made
// from the schema shipped with the main code (004_RemoteInspectionDB/Schema/DeviceDB.sql) and the store's
// static rows (codes, code book) of the jurisdiction, zipped as the app downloads and unzips it.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Mono.Data.Sqlite;

namespace InspectionServer
{
    public static class StaticData
    {
        /// <summary>The zip of a database holding the schema and the static rows of that jurisdiction.</summary>
        public static byte[] Zip(Store store, string schemaFile, int jurisID, string entryName)
        {
            string file = Path.Combine(Path.GetTempPath(), "InspectionServer-" + Guid.NewGuid().ToString("N") + ".s3db");
            try
            {
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";Version=3;Pooling=False"))
                {
                    connection.Open();
                    if (schemaFile != null && File.Exists(schemaFile))
                        Execute(connection, File.ReadAllText(schemaFile));
                    Fill(connection, store, jurisID);
                }
                MemoryStream zip = new MemoryStream();
                using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                using (Stream entry = archive.CreateEntry(entryName).Open())
                using (FileStream db = File.OpenRead(file))
                    db.CopyTo(entry);
                return zip.ToArray();
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Inserts each static row into its table, with the columns that the table has; a row with a JurisID
        /// of another jurisdiction, or for a table the schema lacks, is left out.
        /// </summary>
        static void Fill(SqliteConnection connection, Store store, int jurisID)
        {
            Dictionary<string, HashSet<string>> tables = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                foreach (StaticRow row in store.StaticRows)
                {
                    HashSet<string> columns;
                    if (!tables.TryGetValue(row.Table, out columns))
                        tables[row.Table] = columns = Columns(connection, row.Table);
                    var values = (row.Values ?? new System.Xml.XmlAttribute[0]).Where(a => columns.Contains(a.Name)).ToList();
                    var juris = values.FirstOrDefault(a => string.Equals(a.Name, "JurisID", StringComparison.OrdinalIgnoreCase));
                    if (values.Count == 0 || (juris != null && juris.Value != jurisID.ToString()))
                        continue;
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = "INSERT INTO [" + row.Table + "] (" + string.Join(", ", values.Select(a => "[" + a.Name + "]"))
                            + ") VALUES (" + string.Join(", ", values.Select((a, i) => "@p" + i)) + ")";
                        for (int i = 0; i < values.Count; i++)
                            command.Parameters.AddWithValue("@p" + i, values[i].Value);
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }

        static HashSet<string> Columns(SqliteConnection connection, string table)
        {
            HashSet<string> columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "PRAGMA table_info([" + table.Replace("]", "") + "])";
                using (SqliteDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        columns.Add(reader.GetString(1));
            }
            return columns;
        }

        static void Execute(SqliteConnection connection, string sql)
        {
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }
    }
}
