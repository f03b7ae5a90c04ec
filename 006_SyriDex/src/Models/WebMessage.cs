namespace SyriDex.Models
{
    /// <summary>
    /// A message the editor page posts to the app: the bridge action, its parameter and data.
    /// </summary>
    public class WebMessage
    {
        public string Action { get; set; }
        public string Param { get; set; }
        public string Data { get; set; }
    }
}
