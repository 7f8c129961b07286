/*
 * A plain prayer record with no change notification. BuildMysteries matches its Id against rosary
 * part numbers.
 */
namespace PelraTo.Shared.Models
{
    public class PrayerModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsIndividual { get; set; }
        public string Recording { get; set; }
        public string WhoReads { get; set; }
        public string Image { get; set; }
        public string Thumbnail { get; set; }
        public string Text { get; set; }
    }
}
