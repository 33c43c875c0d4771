/*
 * Entity for a university: up to three degree names, each with its own info text, plus the city
 * that searches match against.
 */
namespace University_Hub.Models
{
    public class university 
    {
        public int Id { get; set; }
        public string uniName { get; set; }
        public string degree1 { get; set; }
        public string degree2 { get; set; }
        public string degree3 { get; set; }
        public string degree1info { get; set; }
        public string degree2info { get; set; }
        public string degree3info { get; set; }
        public string city { get; set; }
    }
}
