/*
 * Stores AudioDetail rows in a SQLite database chosen by name, creating the AudioDetail table on
 * construction if it is missing. Every method goes through SQLiteHelper, which opens a fresh
 * connection per call; only the list Add shares one connection and transaction across its inserts.
 * Added rows get their generated Id written back into the model.
 */
using Domain.Models.Master;
using IRepository;
using Microsoft.Data.Sqlite;
using System.Collections.Generic;
using System.Linq;

namespace RepositorySQLite
{
    public class AudioDetailRepository : IAudioDetailRepository
    {
        /// <summary>
        /// Shared by both Add overloads so single and batch inserts write the same columns.
        /// </summary>
        const string Insert = "INSERT INTO AudioDetail (AudioId, Text) VALUES ($audioId, $text)";

        readonly string dbName;

        public AudioDetailRepository(string dbName)
        {
            this.dbName = dbName;
            SQLiteHelper.Execute(dbName, "CREATE TABLE IF NOT EXISTS AudioDetail (Id INTEGER PRIMARY KEY AUTOINCREMENT, AudioId INTEGER, Text TEXT)");
        }

        public int Add(AudioDetail model)
        {
            model.Id = SQLiteHelper.Insert(dbName, Insert, "$audioId", model.AudioId, "$text", model.Text);
            return (int)model.Id;
        }

        /// <summary>
        /// 在一个事务中添加，返回带Id的列表
        /// </summary>
        public List<AudioDetail> Add(List<AudioDetail> model)
        {
            // All inserts use one connection and commit together; if one throws, the transaction
            // is disposed uncommitted and none of the rows stay, though earlier details already
            // carry Ids.
            using (var connection = SQLiteHelper.Open(dbName))
            using (var transaction = connection.BeginTransaction())
            {
                foreach (var detail in model)
                    detail.Id = SQLiteHelper.Insert(connection, Insert, "$audioId", detail.AudioId, "$text", detail.Text);
                transaction.Commit();
            }
            return model;
        }

        public AudioDetail GetModel(long id)
        {
            return SQLiteHelper.Query(dbName, "SELECT Id, AudioId, Text FROM AudioDetail WHERE Id = $id", Read, "$id", id).FirstOrDefault();
        }

        public void Delete(int id)
        {
            SQLiteHelper.Execute(dbName, "DELETE FROM AudioDetail WHERE Id = $id", "$id", id);
        }

        public void DeleteList(long audioId)
        {
            SQLiteHelper.Execute(dbName, "DELETE FROM AudioDetail WHERE AudioId = $audioId", "$audioId", audioId);
        }

        public void Update(AudioDetail model)
        {
            SQLiteHelper.Execute(dbName, "UPDATE AudioDetail SET AudioId = $audioId, Text = $text WHERE Id = $id", "$audioId", model.AudioId, "$text", model.Text, "$id", model.Id);
        }

        public List<AudioDetail> GetList(long audioId)
        {
            return SQLiteHelper.Query(dbName, "SELECT Id, AudioId, Text FROM AudioDetail WHERE AudioId = $audioId ORDER BY Id", Read, "$audioId", audioId);
        }

        /// <summary>
        /// Column order matches the SELECT lists above: 0 Id, 1 AudioId, 2 Text.
        /// </summary>
        static AudioDetail Read(SqliteDataReader reader)
        {
            return new AudioDetail { Id = reader.GetInt64(0), AudioId = reader.GetInt64(1), Text = SQLiteHelper.Text(reader, 2) };
        }
    }
}
