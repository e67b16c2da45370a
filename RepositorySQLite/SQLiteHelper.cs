/*
 * Gives the repositories one path to SQLite: each call taking a database name opens its own
 * connection to that name's file under the program folder and closes it before returning.
 * Parameters travel as flat name/value pairs, and the connection-taking Insert lets callers run
 * several inserts on one connection.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;

namespace RepositorySQLite
{
    /// <summary>
    /// 每个数据库名对应程序目录下 DB\&lt;数据库名&gt;.db 一个文件
    /// </summary>
    internal static class SQLiteHelper
    {
        /// <summary>
        /// 不带数据库名创建的仓储共用的数据库
        /// </summary>
        public const string DefaultDBName = "Record";

        public static SqliteConnection Open(string dbName)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "DB");
            // Creates the DB folder if missing; opening then creates the .db file itself when it
            // does not exist yet.
            Directory.CreateDirectory(folder);
            var connection = new SqliteConnection("Data Source=" + Path.Combine(folder, dbName + ".db"));
            connection.Open();
            return connection;
        }

        public static SqliteCommand Command(SqliteConnection connection, string cmdText, params object[] nameValues)
        {
            var command = connection.CreateCommand();
            command.CommandText = cmdText;
            // nameValues alternates name and value, e.g. "$id", 5, so its length must be even; a
            // null value becomes DBNull.Value so the column gets SQL NULL.
            for (int i = 0; i < nameValues.Length; i += 2)
                command.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
            return command;
        }

        public static int Execute(string dbName, string cmdText, params object[] nameValues)
        {
            using (var connection = Open(dbName))
            using (var command = Command(connection, cmdText, nameValues))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// 插入一行并返回其自增Id
        /// </summary>
        public static long Insert(SqliteConnection connection, string cmdText, params object[] nameValues)
        {
            // last_insert_rowid is per connection, so the id is read in the same command on the
            // connection that inserted; SQLite returns it as a 64-bit integer, hence the long
            // cast.
            using (var command = Command(connection, cmdText + "; SELECT last_insert_rowid();", nameValues))
                return (long)command.ExecuteScalar();
        }

        public static long Insert(string dbName, string cmdText, params object[] nameValues)
        {
            using (var connection = Open(dbName))
                return Insert(connection, cmdText, nameValues);
        }

        public static List<T> Query<T>(string dbName, string cmdText, Func<SqliteDataReader, T> read, params object[] nameValues)
        {
            var list = new List<T>();
            using (var connection = Open(dbName))
            using (var command = Command(connection, cmdText, nameValues))
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                    list.Add(read(reader));
            return list;
        }

        public static string Text(SqliteDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? null : reader.GetString(i);
        }
    }
}
