/*
 * One text entry of an AudioInfo; AudioDetailRepository lists and deletes these by AudioId.
 */
namespace Domain.Models.Master
{
    /// <summary>
    /// 录音明细
    /// </summary>
    public class AudioDetail
    {
        public long Id { get; set; }
        public long AudioId { get; set; }
        public string Text { get; set; }
    }
}
