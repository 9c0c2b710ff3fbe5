using DaqProject.Services.Song.Models;

namespace DaqProject.Repositories
{
  public class WeatherContext : IWeatherContext
  {
    public List<Weather> GetWeatherByCountry(string country)
    {
      // The date is null, so this row never survives the service's date filter.
      List<Weather> weathers = new(){
        new Weather()
          {
            country="test",
            temp=0,
            date=null
          }
        };
      return weathers;
    }
  }
}
