/*
 * Stores AudioInfo rows, a Uid and file path each, in the SQLite database named at construction,
 * creating the table if it is missing. Add writes the generated Id back into the model; GetList
 * returns a Uid's rows oldest first by Id.
 */
using Domain.Models.Master;
using IRepository;
using Microsoft.Data.Sqlite;
using System.Collections.Generic;
using System.Linq;

namespace RepositorySQLite
{
    public class AudioInfoRepository : IAduioInfoRepository
    {
        readonly string dbName;

        public AudioInfoRepository(string dbName)
        {
            this.dbName = dbName;
            SQLiteHelper.Execute(dbName, "CREATE TABLE IF NOT EXISTS AudioInfo (Id INTEGER PRIMARY KEY AUTOINCREMENT, Uid TEXT, FilePath TEXT)");
        }

        public int Add(AudioInfo model)
        {
            model.Id = SQLiteHelper.Insert(dbName, "INSERT INTO AudioInfo (Uid, FilePath) VALUES ($uid, $filePath)", "$uid", model.Uid, "$filePath", model.FilePath);
            return (int)model.Id;
        }

        public AudioInfo GetModel(long id)
        {
            // Returns null when no row has that Id.
            return SQLiteHelper.Query(dbName, "SELECT Id, Uid, FilePath FROM AudioInfo WHERE Id = $id", Read, "$id", id).FirstOrDefault();
        }

        public void Delete(long id)
        {
            SQLiteHelper.Execute(dbName, "DELETE FROM AudioInfo WHERE Id = $id", "$id", id);
        }

        public void Update(AudioInfo model)
        {
            SQLiteHelper.Execute(dbName, "UPDATE AudioInfo SET Uid = $uid, FilePath = $filePath WHERE Id = $id", "$uid", model.Uid, "$filePath", model.FilePath, "$id", model.Id);
        }

        /// <summary>
        /// uid is matched exactly; a null uid becomes SQL NULL, and Uid = NULL matches no row.
        /// </summary>
        public List<AudioInfo> GetList(string uid)
        {
            return SQLiteHelper.Query(dbName, "SELECT Id, Uid, FilePath FROM AudioInfo WHERE Uid = $uid ORDER BY Id", Read, "$uid", uid);
        }

        static AudioInfo Read(SqliteDataReader reader)
        {
            // Text maps SQL NULL to null rather than reading it as a string.
            return new AudioInfo { Id = reader.GetInt64(0), Uid = SQLiteHelper.Text(reader, 1), FilePath = SQLiteHelper.Text(reader, 2) };
        }
    }
}
