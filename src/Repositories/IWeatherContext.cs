/*
 * Contract for loading Weather rows given a country string; WeatherContext implements it.
 */
using DaqProject.Services.Song.Models;

namespace DaqProject.Repositories
{
  public interface IWeatherContext
  {
    List<Weather> GetWeatherByCountry(string country);
  }
}
