/*
 * Resolves a resource string by integer id through iAGT7PZUW.
 */
namespace customs_bll
{
    /// <summary>
    /// 资源字符串：与 fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln 同一张表
    /// </summary>
    internal static class ResourceStrings
    {
        public static string Get(int id)
        {
            // The id is passed through unchanged, with no range check or caching here.
            return fSxStKlmqHyEdGRUYu.m4bpguG5abU260W8Ln.iAGT7PZUW(id);
        }
    }
}
