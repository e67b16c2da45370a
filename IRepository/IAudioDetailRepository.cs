using Domain.Models.Master;
using System.Collections.Generic;

namespace IRepository
{
    /// <summary>
    /// Detail rows belong to an audio recording and are grouped by audioId.
    /// </summary>
    public interface IAudioDetailRepository
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model"></param>
        int Add(AudioDetail model);
        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="model"></param>
        List<AudioDetail> Add(List<AudioDetail> model);

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        AudioDetail GetModel(long id);
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        void Delete(int id);

        /// <summary>
        /// 删除患者记录
        /// </summary>
        /// <param name="audioId"></param>
        /// <returns></returns>
        void DeleteList(long audioId);
        /// <summary>
        /// 更新
        /// </summary>  
        /// <param name="model"></param>
        void Update(AudioDetail model);
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="audioId"></param>
        /// <returns></returns>
        List<AudioDetail> GetList(long audioId);

    }
}
