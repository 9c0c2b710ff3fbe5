/*
 * Contract for loading Genre rows; MusicContext implements it with a database query.
 */
using DaqProject.Services.Song.Models;

namespace DaqProject.Repositories
{
  public interface IMusicContext
  {
    List<Genre> GetTopGenreByMonth();
  }
}
