/*
 * Contract for loading Rain rows given a country string; RainContext implements it.
 */
using DaqProject.Services.Song.Models;

namespace DaqProject.Repositories
{
  public interface IRainContext
  {
    List<Rain> GetRainsByCountry(string country);
  }
}
