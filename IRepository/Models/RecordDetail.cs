/*
 * One text entry of a record; RecordId holds the owning RecordInfo's numeric Id.
 */
namespace RepositorySQLite.Models
{
    /// <summary>
    /// 记录明细
    /// </summary>
    public class RecordDetail
    {
        public long Id { get; set; }
        public long RecordId { get; set; }
        public string Text { get; set; }
    }
}
