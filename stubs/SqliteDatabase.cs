// Stand-in for the SQL database provider behind HDContext. No EF6 provider loads here on x86 and Arm
// alike, so System.Data.SQLite.EF6 writes the SQL (managed code only) and Microsoft.Data.Sqlite runs it
// on a SQLite file.
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.SQLite.EF6;
using System.IO;
using Microsoft.Data.Sqlite;

namespace DAL.Stubs
{
    /// <summary>
    /// Открывает <see cref="HDContext"/> на файле SQLite.
    /// </summary>
    public static class SqliteDatabase
    {
        static SqliteDatabase()
        {
            DbConfiguration.SetConfiguration(new SqliteConfiguration());
        }

        /// <summary>
        /// Открывает контекст на файле <paramref name="path"/>, создавая недостающие таблицы.
        /// </summary>
        public static HDContext Open(string path)
        {
            var connection = new SqliteConnection("Data Source=" + path);
            connection.Open();
            connection.CreateFunction("last_rows_affected", () => SQLitePCL.raw.sqlite3_changes(connection.Handle));
            // This CHARINDEX compares ordinally, so case always counts, unlike SQL Server, whose
            // CHARINDEX follows the collation of its inputs.
            connection.CreateFunction("CHARINDEX", (string find, string text) =>
                find == null || text == null ? (int?)null : text.IndexOf(find, StringComparison.Ordinal) + 1);
            using (var schema = connection.CreateCommand())
            {
                schema.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                schema.ExecuteNonQuery();
            }
            return new HDContext(connection);
        }
    }

    class SqliteConfiguration : DbConfiguration
    {
        public SqliteConfiguration()
        {
            SetProviderFactory("Microsoft.Data.Sqlite", SqliteFactory.Instance);
            SetProviderServices("Microsoft.Data.Sqlite", new SqliteServices());
            SetDatabaseInitializer<HDContext>(null);
        }
    }

    class SqliteServices : DbProviderServices
    {
        static readonly DbProviderServices Writer =
            (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));

        protected override string GetDbProviderManifestToken(DbConnection connection) => "ISO8601";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) =>
            Writer.GetProviderManifest(manifestToken);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) =>
            CreateCommandDefinition(CloneDbCommand(Writer.CreateCommandDefinition(providerManifest, commandTree).CreateCommand()));

        protected override DbCommand CloneDbCommand(DbCommand fromDbCommand)
        {
            var command = new SqliteCommand(fromDbCommand.CommandText);
            foreach (DbParameter parameter in fromDbCommand.Parameters)
            {
                command.Parameters.Add(new SqliteParameter
                {
                    ParameterName = parameter.ParameterName,
                    DbType = parameter.DbType,
                    Value = parameter.Value
                });
            }
            return command;
        }
    }
}
