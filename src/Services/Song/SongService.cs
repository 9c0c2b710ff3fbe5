/*
 * Pairs each region's top genre for a date with weather data for the same country and date, in two
 * variants that add either a temperature or a rain label. Each method fills in a default date
 * window, loads all rows from two contexts, filters both lists in memory to that window, matches
 * every pair of rows, and groups the matches by region and then by genre.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DaqProject.Services.Song.Models;
using DaqProject.Repositories;

namespace DaqProject.Services.Song
{
  public class SongService : ISongService
  {
    /// <summary>
    /// Example: with no dates, a music row for region X on 5 December 2022 and a weather row for
    /// country X on that date produce one GenreTemp that carries that temperature.
    /// </summary>
    public IEnumerable<GenreList<GenreTemp>> GetTopGenreByMonthWithTemp(DateTime? fromDate, DateTime? toDate)
    {
      // Without fromDate, the range starts on 1 December 2022, and records dated on that day are
      // included.
      if (fromDate == null)
        fromDate = new DateTime(2022, 12, 01);
      // The default end is midnight at the start of 31 December 2022, so a row stamped later that
      // day falls outside the window.
      if (toDate == null)
        toDate = new DateTime(2022, 12, 31);

      // The contexts are created on each call rather than injected, so every request opens its own
      // database connections.
      MusicContext musicContext = new();
      WeatherContext weatherContext = new();

      // Both bounds are inclusive; null dates compare false and are dropped.
      var musics = musicContext.GetTopGenreByMonth().Where(s => s.date >= fromDate &&
        s.date <= toDate).ToList();
      var weathers = weatherContext.GetWeatherByCountry("").Where(s => s.date >= fromDate &&
        s.date <= toDate).ToList();

      // Every music row is compared with every weather row, so a music row with no weather row for
      // its date is dropped, and each extra matching weather row adds another GenreTemp. The query
      // is deferred and runs when the caller enumerates it. Example: rock on 1 Dec, pop on 2 Dec
      // and rock on 3 Dec in region A yield a rock group with two dates and a pop group with one.
      return (from music in musics
              from weather in weathers
              where music.region == weather.country && music.date == weather.date
              select new GenreTemp()
              {
                region = music.region,
                genre = music.genre,
                totalSong = music.totalSong,
                date = music.date,
                temp = weather.temp
              }).GroupBy(s => s.region).Select(s => new GenreList<GenreTemp>()
              {
                region = s.Key,
                topListByMonth = s.GroupBy(g => g.genre)
              });
    }

    /// <summary>
    /// Follows the temperature variant with the same default window, but joins rain rows and stores
    /// a text label instead of a temperature.
    /// </summary>
    public IEnumerable<GenreList<GenreRain>> GetTopGenreByMonthWithRain(DateTime? fromDate, DateTime? toDate)
    {
      if (fromDate == null)
        fromDate = new DateTime(2022, 12, 01);
      if (toDate == null)
        toDate = new DateTime(2022, 12, 31);

      MusicContext musicContext = new();
      RainContext rainContext = new();

      var musics = musicContext.GetTopGenreByMonth().Where(s => s.date >= fromDate &&
        s.date <= toDate).ToList();
      // The same inclusive date window as the music rows keeps the join consistent.
      var weathers = rainContext.GetRainsByCountry("").Where(s => s.date >= fromDate &&
        s.date <= toDate).ToList();

      // Any rain value other than exactly "t", including null, becomes Clear; for example, "f"
      // maps to Clear.
      return (from music in musics
              from weather in weathers
              where music.region == weather.country && music.date == weather.date
              select new GenreRain()
              {
                region = music.region,
                genre = music.genre,
                totalSong = music.totalSong,
                date = music.date,
                weather = weather.rain == "t"? "Rainy" : "Clear"
              }).GroupBy(s => s.region).Select(s => new GenreList<GenreRain>()
              {
                region = s.Key,
                topListByMonth = s.GroupBy(g => g.genre)
              });
    }
  }
}
