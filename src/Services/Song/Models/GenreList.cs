/*
 * Holds one region's joined rows, grouped by genre name as the key.
 */
using System.Linq;

namespace DaqProject.Services.Song.Models
{
  public class GenreList<T>
  {
    public string region { get; set; }
    public IEnumerable<IGrouping<string, T>> topListByMonth { get; set; }
  }
}
