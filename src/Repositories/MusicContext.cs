using DaqProject.Services.Song.Models;

namespace DaqProject.Repositories
{
  public class MusicContext : IMusicContext
  {
    public List<Genre> GetTopGenreByMonth()
    {
      // The single row has a null date, so the service's date filter always drops it.
      List<Genre> genre = new(){
        new Genre()
          {
            region="test",
            genre="test",
            totalSong=1000,
            date=null
          }
        };
      return genre;
    }
  }
}
