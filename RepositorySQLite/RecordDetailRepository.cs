/*
 * Stores RecordDetail rows in the shared default database (SQLiteHelper.DefaultDBName), creating
 * the table when the repository is constructed. Unlike the audio repositories it takes no database
 * name, so every instance reads and writes the same file.
 */
using IRepository;
using Microsoft.Data.Sqlite;
using RepositorySQLite.Models;
using System.Collections.Generic;
using System.Linq;

namespace RepositorySQLite
{
    public class RecordDetailRepository : IRecordDetailRepository
    {
        public RecordDetailRepository()
        {
            SQLiteHelper.Execute(SQLiteHelper.DefaultDBName, "CREATE TABLE IF NOT EXISTS RecordDetail (Id INTEGER PRIMARY KEY AUTOINCREMENT, RecordId INTEGER, Text TEXT)");
        }

        /// <summary>
        /// Writes the generated Id back into model and returns it as int.
        /// </summary>
        public int Add(RecordDetail model)
        {
            model.Id = SQLiteHelper.Insert(SQLiteHelper.DefaultDBName, "INSERT INTO RecordDetail (RecordId, Text) VALUES ($recordId, $text)", "$recordId", model.RecordId, "$text", model.Text);
            return (int)model.Id;
        }

        public RecordDetail GetModel(long detailId)
        {
            return SQLiteHelper.Query(SQLiteHelper.DefaultDBName, "SELECT Id, RecordId, Text FROM RecordDetail WHERE Id = $id", Read, "$id", detailId).FirstOrDefault();
        }

        public void Update(RecordDetail model)
        {
            SQLiteHelper.Execute(SQLiteHelper.DefaultDBName, "UPDATE RecordDetail SET RecordId = $recordId, Text = $text WHERE Id = $id", "$recordId", model.RecordId, "$text", model.Text, "$id", model.Id);
        }

        /// <summary>
        /// RecordId holds a RecordInfo's numeric Id (the example passes record.Id), not its string
        /// RecordId; rows come back in insertion order.
        /// </summary>
        public List<RecordDetail> GetList(long recordId)
        {
            return SQLiteHelper.Query(SQLiteHelper.DefaultDBName, "SELECT Id, RecordId, Text FROM RecordDetail WHERE RecordId = $recordId ORDER BY Id", Read, "$recordId", recordId);
        }

        /// <summary>
        /// Columns read by position, matching both SELECT lists: Id, RecordId, Text.
        /// </summary>
        static RecordDetail Read(SqliteDataReader reader)
        {
            return new RecordDetail { Id = reader.GetInt64(0), RecordId = reader.GetInt64(1), Text = SQLiteHelper.Text(reader, 2) };
        }
    }
}
