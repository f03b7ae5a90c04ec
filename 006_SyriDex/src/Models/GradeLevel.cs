/*
 * Grade level read from JSON through its "id" and "name" keys.
 */
namespace SyriDex.Models
{
    public class GradeLevel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }
}
