/*
 * Result shapes for the joins: Genre holds one top-genre row, and its two subclasses add the
 * matched temperature or the rain label.
 */
namespace DaqProject.Services.Song.Models
{
  public class Genre
  {
    public string? region { get; set; }
    public string? genre { get; set; }
    public int? totalSong { get; set; }
    public DateTime? date { get; set; }
  }

  public class GenreTemp: Genre
  {
    public decimal? temp { get; set; }
  }

  public class GenreRain : Genre
  {
    public string? weather { get; set; }
  }
}
