/*
 * Carries the outcome of a save and its description, plus an untyped Tag whose actual type each
 * caller must know.
 */
namespace DALDETRO.Shared.Common
{
    /// <summary>
    /// 保存的结果：成功与否、说明（失败时为原因），Tag 带回保存后的数据
    /// </summary>
    public class SaveResult
    {
        public bool Success { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
    }
}
