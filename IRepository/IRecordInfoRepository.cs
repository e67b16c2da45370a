using RepositorySQLite.Models;
using System.Collections.Generic;

namespace IRepository
{
    /// <summary>
    /// Header records are looked up by a string recordId but deleted by an int Id.
    /// </summary>
    public interface IRecordInfoRepository
    {
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model"></param>
        int Add(RecordInfo model);
       
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        RecordInfo GetModel(string recordId);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Id"></param>
        void Delete(int Id);
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="model"></param>
        void Update(RecordInfo model);
         
        /// <summary>
        /// 病历记录
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="likeKey"></param>
        /// <returns></returns>
        List<RecordInfo> GetList(string uid, string likeKey, int pageSize, int pageNum, out int totalCount,string grounp="",string RecordType=null);
    }
}
