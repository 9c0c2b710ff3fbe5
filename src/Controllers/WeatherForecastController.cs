/*
 * Returns five sample forecasts, one for each of the next five days, each with a random
 * temperature and a random summary.
 */
using Microsoft.AspNetCore.Mvc;

namespace DaqProject.Controllers;

[ApiController]
[Route("[controller]")]
public class WeatherForecastController : ControllerBase
{
    /// <summary>
    /// Random.Shared.Next(Summaries.Length) picks an index from 0 to 4, so any summary can be
    /// chosen.
    /// </summary>
    private static readonly string[] Summaries = new[]
    {
        "Frosty", "Chilly", "Mild", "Warm", "Hot"
    };

    [HttpGet(Name = "GetWeatherForecast")]
    public IEnumerable<WeatherForecast> Get()
    {
        // Next(-20, 55) excludes its upper bound, so temperatures range from -20 to 54.
        return Enumerable.Range(1, 5).Select(index => new WeatherForecast
        {
            Date = DateTime.Now.AddDays(index),
            TemperatureC = Random.Shared.Next(-20, 55),
            Summary = Summaries[Random.Shared.Next(Summaries.Length)]
        })
        .ToArray();
    }
}
