namespace Galrarix.WinForm
{
    /// <summary>
    /// 代理服务器 (md.setProxy 的 JSON: {host, port})
    /// </summary>
    public class ProxyInfo
    {
        public string host { get; set; }
        public int port { get; set; }
    }
}
