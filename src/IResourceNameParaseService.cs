namespace MelteRel.Core
{
    /// <summary>
    /// Tells resource references apart from plain text and extracts the real resource name.
    /// </summary>
    public interface IResourceNameParaseService
    {
        /// <summary>
        /// 指定值是否是一个资源名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool IsResourceName(string name);
        /// <summary>
        /// 获得真正的资源名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        string GetResourceName(string name);

    }
}
