/*
 * Loads every row of the weather table through Dapper into Weather objects, without filtering by
 * country or date.
 */
using Dapper;
using Npgsql;
using DaqProject.Services.Song.Models;

namespace DaqProject.Repositories
{
  public class WeatherContext : IWeatherContext
  {
    public List<Weather> GetWeatherByCountry(string country)
    {
      using NpgsqlConnection connection = new(Database.ConnectionString);
      List<Weather> weathers = connection.Query<Weather>("select country, temp, date from weather").ToList();
      return weathers;
    }
  }
}
