/*
 * Row of the rain table; SongService turns the rain text into a label.
 */
namespace DaqProject.Services.Song.Models
{
  public class Rain
  {
    public string country { get; set; }
    public string rain { get; set; }
    public DateTime? date { get; set; }
  }
}
