/*
 * Row of the weather table, paired with music rows on country and date.
 */
namespace DaqProject.Services.Song.Models
{
  public class Weather
  {
    public string country { get; set; }
    public decimal? temp { get; set; }
    public DateTime? date { get; set; }
  }
}
