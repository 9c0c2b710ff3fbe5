/*
 * Reads the music table through Dapper and keeps, for each region and date, only the row with the
 * highest totalsong, because distinct on keeps each group's first row in sort order.
 */
using Dapper;
using Npgsql;
using DaqProject.Services.Song.Models;

namespace DaqProject.Repositories
{
  public class MusicContext : IMusicContext
  {
    public List<Genre> GetTopGenreByMonth()
    {
      using NpgsqlConnection connection = new(Database.ConnectionString);
      List<Genre> genre = connection.Query<Genre>(
        "select distinct on (region, date) region, genre, totalsong, date from music " +
        "order by region, date, totalsong desc").ToList();
      return genre;
    }
  }
}
