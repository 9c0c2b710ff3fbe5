/*
 * Contract for pairing top genres with temperature or a rain label, grouped by region and then by
 * genre.
 */
using System.Collections.Generic;
using DaqProject.Services.Song.Models;

namespace DaqProject.Services.Song
{
  public interface ISongService
  {
    IEnumerable<GenreList<GenreTemp>> GetTopGenreByMonthWithTemp(DateTime? fromDate, DateTime? toDate);
    IEnumerable<GenreList<GenreRain>> GetTopGenreByMonthWithRain(DateTime? fromDate, DateTime? toDate);
  }
}
