/*
 * A user's record; Id is the generated integer key, while RecordId is a separate text key that
 * lookups use.
 */
namespace RepositorySQLite.Models
{
    /// <summary>
    /// 记录
    /// </summary>
    public class RecordInfo
    {
        public int Id { get; set; }
        public string RecordId { get; set; }
        public string Uid { get; set; }
        public string Text { get; set; }
        public string Group { get; set; }
        public string RecordType { get; set; }
    }
}
