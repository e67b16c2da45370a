/*
 * A Uid with a file path, looked up by Id or Uid.
 */
namespace Domain.Models.Master
{
    /// <summary>
    /// 录音
    /// </summary>
    public class AudioInfo
    {
        public long Id { get; set; }
        public string Uid { get; set; }
        public string FilePath { get; set; }
    }
}
