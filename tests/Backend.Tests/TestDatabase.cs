using System;
using System.IO;
using Microsoft.Data.Sqlite;
using ZenbeVel.Data;

namespace Backend.Tests
{
    /// <summary>
    /// A temporary SQLite file made from the shipped schema files (copied to the output's sql/ folder),
    /// and a Gateway on it. By default it holds northwind.sql, relations.sql and guestbook.sql;
    /// orders.sql needs a database of its own.
    /// </summary>
    internal sealed class TestDatabase : IDisposable
    {
        public readonly string FilePath = Path.Combine(Path.GetTempPath(), "backend-test-" + Guid.NewGuid().ToString("N") + ".db");
        public readonly string ConnectionString;
        public readonly Gateway Gateway;

        public TestDatabase(params string[] schemaFiles)
        {
            // No pooling, so that Dispose can delete the file.
            ConnectionString = "Data Source=" + FilePath + ";Pooling=False";
            Gateway = new Gateway(ConnectionString);
            if (schemaFiles.Length == 0)
                schemaFiles = new[] { "northwind.sql", "relations.sql", "guestbook.sql" };
            foreach (string file in schemaFiles)
                Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sql", file)));
        }

        /// <summary>
        /// Runs the SQL with the values bound as @p0, @p1, …; gives the last inserted row id.
        /// </summary>
        public long Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection(ConnectionString))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql + "; SELECT last_insert_rowid()";
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                return (long)command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            File.Delete(FilePath);
        }
    }
}
