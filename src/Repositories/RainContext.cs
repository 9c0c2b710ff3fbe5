/*
 * Loads every row of the rain table through Dapper into Rain objects, without filtering by country
 * or date.
 */
using Dapper;
using Npgsql;
using DaqProject.Services.Song.Models;

namespace DaqProject.Repositories
{
  public class RainContext : IRainContext
  {
    public List<Rain> GetRainsByCountry(string country)
    {
      using NpgsqlConnection connection = new(Database.ConnectionString);
      List<Rain> rains = connection.Query<Rain>("select country, rain, date from rain").ToList();
      return rains;
    }
  }
}
