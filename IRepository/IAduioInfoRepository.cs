using Domain.Models.Master;
using System.Collections.Generic;

namespace IRepository
{
    /// <summary>
    /// Audio recording headers, keyed by a long id and listed per user through uid.
    /// </summary>
    public interface IAduioInfoRepository
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model"></param>
        int Add(AudioInfo model);
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        AudioInfo GetModel(long id);
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        void Delete(long id);
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="model"></param>
        void Update(AudioInfo model);
         
        /// <summary>
        /// 病历记录
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        List<AudioInfo> GetList(string uid);

    }
}
