/*
 * Runs schema changes on named SQLite databases and reports failure as false rather than an
 * exception, keeping the last error text in Message. Message is not cleared when a later call
 * succeeds.
 */
using Domain.Models;
using IRepository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RepositorySQLite
{
    public class SQLiteDBManager : IDBManager
    {
        public string Message { get; private set; }

        public bool CreateTable(string DBName, string tableName, List<DBColumn> columns)
        {
            // Table and column names are wrapped in double quotes, while each Type is inserted as
            // written.
            return Run(() => SQLiteHelper.Execute(DBName, string.Format("CREATE TABLE IF NOT EXISTS \"{0}\" ({1})", tableName,
                string.Join(", ", columns.Select(c => string.Format("\"{0}\" {1}", c.Name, c.Type))))));
        }

        public bool Update(string cmdText, string DBName)
        {
            return Run(() => SQLiteHelper.Execute(DBName, cmdText));
        }

        public bool AlterTableAddColumns(List<DBColumn> columns)
        {
            return Run(() =>
            {
                foreach (var column in columns)
                {
                    if (SQLiteHelper.Query(column.DBName, "SELECT name FROM pragma_table_info($table) WHERE name = $name", r => r.GetString(0),
                        "$table", column.TableName, "$name", column.Name).Count == 0)
                        SQLiteHelper.Execute(column.DBName, string.Format("ALTER TABLE \"{0}\" ADD COLUMN \"{1}\" {2}", column.TableName, column.Name, column.Type));
                }
            });
        }

        bool Run(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                Message = e.Message;
                return false;
            }
        }
    }
}
