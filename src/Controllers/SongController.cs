/*
 * Exposes two GET endpoints that pass optional date bounds from the query string to a new
 * SongService and return its region-grouped genre results, materialized with ToList before they
 * are returned.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using DaqProject.Services.Song;
using DaqProject.Services.Song.Models;

namespace DaqProject.Controllers
{
  [ApiController]
  public class SongController : ControllerBase
  {
    [HttpGet, Route("/getTopGenreWithTemp")]
    public IEnumerable<GenreList<GenreTemp>> GetTempData(DateTime? fromDate, DateTime? toDate)
    {
      // A null bound stays null here, and the service then substitutes its December 2022 default.
      var result = new SongService().GetTopGenreByMonthWithTemp(fromDate, toDate).ToList();

      return result;
    }

    [HttpGet, Route("/getTopGenreWithWeather")]
    public IEnumerable<GenreList<GenreRain>> GetRainData(DateTime? fromDate, DateTime? toDate)
    {
      var result = new SongService().GetTopGenreByMonthWithRain(fromDate, toDate).ToList();

      return result;
    }
  }
}
