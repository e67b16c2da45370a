using RepositorySQLite.Models;
using System.Collections.Generic;

namespace IRepository
{
    /// <summary>
    /// Has no delete method, so detail rows are only added, read and updated through this contract.
    /// </summary>
    public interface IRecordDetailRepository
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model"></param>
        int Add(RecordDetail model);
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="detailId"></param>
        /// <returns></returns>
        RecordDetail GetModel(long detailId);
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="model"></param>
        void Update(RecordDetail model);

        /// <summary>
        /// 获取全部明细
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        List<RecordDetail> GetList(long recordId);
    }
}
