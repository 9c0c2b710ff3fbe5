/*
 * Checks the default /WeatherForecast answer: five forecasts dated from tomorrow onward, each with
 * a known summary and a Fahrenheit value derived from Celsius.
 */
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace DaqProject.Tests;

public class WeatherForecastTests : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly HttpClient client;

    public WeatherForecastTests(WebApplicationFactory<Program> factory) => client = factory.CreateClient();

    [Fact]
    public async Task GivesFiveForecastsFromTomorrow()
    {
        var forecasts = await client.GetFromJsonAsync<WeatherForecast[]>("/WeatherForecast");

        Assert.Equal(5, forecasts!.Length);
        string[] summaries = { "Frosty", "Chilly", "Mild", "Warm", "Hot" };
        for (var i = 0; i < 5; i++)
        {
            Assert.Equal(DateTime.Today.AddDays(i + 1), forecasts[i].Date.Date);
            Assert.Contains(forecasts[i].Summary, summaries);
            // For 20°C, 20 / 0.5556 ≈ 35.997, and 32 plus that is truncated to 67.
            Assert.Equal((int)(32 + forecasts[i].TemperatureC / 0.5556), forecasts[i].TemperatureF);
        }
    }
}
