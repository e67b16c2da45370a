/*
 * A column for SQLiteDBManager; Type is pasted verbatim after the quoted Name in SQL.
 */
namespace Domain.Models
{
    /// <summary>
    /// 数据库字段：所属数据库、表、字段名和SQL类型
    /// </summary>
    public class DBColumn
    {
        public string DBName { get; set; }
        public string TableName { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
