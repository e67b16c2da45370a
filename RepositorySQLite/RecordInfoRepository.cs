/*
 * Stores RecordInfo rows in the shared default database and pages through one user's records.
 * GetList builds one WHERE clause from the filters given and runs it twice, to count all matches
 * and to fetch one page newest first. Id is the generated key; RecordId is a separate text key.
 */
using IRepository;
using Microsoft.Data.Sqlite;
using RepositorySQLite.Models;
using System.Collections.Generic;
using System.Linq;

namespace RepositorySQLite
{
    public class RecordInfoRepository : IRecordInfoRepository
    {
        /// <summary>
        /// Group is quoted everywhere because GROUP is an SQL keyword; the column order here is the
        /// order Read expects.
        /// </summary>
        const string Columns = "Id, RecordId, Uid, Text, \"Group\", RecordType";

        public RecordInfoRepository()
        {
            SQLiteHelper.Execute(SQLiteHelper.DefaultDBName, "CREATE TABLE IF NOT EXISTS RecordInfo (Id INTEGER PRIMARY KEY AUTOINCREMENT, RecordId TEXT, Uid TEXT, Text TEXT, \"Group\" TEXT, RecordType TEXT)");
        }

        public int Add(RecordInfo model)
        {
            model.Id = (int)SQLiteHelper.Insert(SQLiteHelper.DefaultDBName, "INSERT INTO RecordInfo (RecordId, Uid, Text, \"Group\", RecordType) VALUES ($recordId, $uid, $text, $group, $recordType)",
                "$recordId", model.RecordId, "$uid", model.Uid, "$text", model.Text, "$group", model.Group, "$recordType", model.RecordType);
            return model.Id;
        }

        public RecordInfo GetModel(string recordId)
        {
            return SQLiteHelper.Query(SQLiteHelper.DefaultDBName, "SELECT " + Columns + " FROM RecordInfo WHERE RecordId = $recordId", Read, "$recordId", recordId).FirstOrDefault();
        }

        public void Delete(int Id)
        {
            SQLiteHelper.Execute(SQLiteHelper.DefaultDBName, "DELETE FROM RecordInfo WHERE Id = $id", "$id", Id);
        }

        public void Update(RecordInfo model)
        {
            SQLiteHelper.Execute(SQLiteHelper.DefaultDBName, "UPDATE RecordInfo SET RecordId = $recordId, Uid = $uid, Text = $text, \"Group\" = $group, RecordType = $recordType WHERE Id = $id",
                "$recordId", model.RecordId, "$uid", model.Uid, "$text", model.Text, "$group", model.Group, "$recordType", model.RecordType, "$id", model.Id);
        }

        /// <summary>
        /// 用户的记录，按likeKey模糊匹配内容，按分组和类型筛选（为空不筛选），pageNum从1开始
        /// </summary>
        public List<RecordInfo> GetList(string uid, string likeKey, int pageSize, int pageNum, out int totalCount, string grounp = "", string RecordType = null)
        {
            // A filter joins the WHERE only when its argument is non-empty; uid "u", likeKey
            // "notes" and no group or type give "WHERE Uid = $uid AND Text LIKE $likeKey".
            string where = " FROM RecordInfo WHERE Uid = $uid"
                + (string.IsNullOrEmpty(likeKey) ? "" : " AND Text LIKE $likeKey")
                + (string.IsNullOrEmpty(grounp) ? "" : " AND \"Group\" = $group")
                + (string.IsNullOrEmpty(RecordType) ? "" : " AND RecordType = $recordType");
            // All four parameters are bound every time, even those the WHERE omits; likeKey
            // "notes" becomes "%notes%", so any text containing it matches, and % or _ inside
            // likeKey act as wildcards.
            object[] values = { "$uid", uid, "$likeKey", "%" + likeKey + "%", "$group", grounp, "$recordType", RecordType };
            // COUNT(*) always returns one row, so [0] is there even when nothing matches.
            totalCount = SQLiteHelper.Query(SQLiteHelper.DefaultDBName, "SELECT COUNT(*)" + where, r => r.GetInt32(0), values)[0];
            // Offset is (pageNum - 1) * pageSize: pageSize 10 and pageNum 3 skip 20 rows and
            // return the 21st to 30th newest.
            return SQLiteHelper.Query(SQLiteHelper.DefaultDBName, "SELECT " + Columns + where + " ORDER BY Id DESC LIMIT $pageSize OFFSET $offset", Read,
                values.Concat(new object[] { "$pageSize", pageSize, "$offset", (pageNum - 1) * pageSize }).ToArray());
        }

        static RecordInfo Read(SqliteDataReader reader)
        {
            return new RecordInfo
            {
                Id = reader.GetInt32(0),
                RecordId = SQLiteHelper.Text(reader, 1),
                Uid = SQLiteHelper.Text(reader, 2),
                Text = SQLiteHelper.Text(reader, 3),
                Group = SQLiteHelper.Text(reader, 4),
                RecordType = SQLiteHelper.Text(reader, 5)
            };
        }
    }
}
