using Domain.Models;
using System.Collections.Generic;

namespace IRepository
{
    /// <summary>
    /// Database maintenance used for schema setup and updates.
    /// </summary>
    public interface IDBManager
    {
        /// <summary>
        /// 消息
        /// </summary>
        string Message { get; }
        /// <summary>
        /// 创建sqlite3数据库表（存在）
        /// </summary>
        /// <returns></returns>
        bool CreateTable(string DBName, string tableName, List<DBColumn> columns);
        /// <summary>
        /// 更新数据库
        /// </summary>
        /// <returns></returns>
        bool Update(string cmdText, string DBName);


        /// <summary>
        /// 添加字段
        /// </summary>
        /// <returns></returns>
        bool AlterTableAddColumns(List<DBColumn> columns);


    }
}
