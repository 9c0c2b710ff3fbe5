using DaqProject.Services.Song.Models;

namespace DaqProject.Repositories
{
  public class RainContext : IRainContext
  {
    public List<Rain> GetRainsByCountry(string country)
    {
      // The date is null, so the range filter always removes this row.
      List<Rain> rains = new(){
        new Rain()
          {
            country="test",
            rain="t",
            date=null
          }
        };
      return rains;
    }
  }
}
