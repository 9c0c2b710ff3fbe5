/*
 * Forecast shape returned by WeatherForecastController.
 */
namespace DaqProject
{
    public class WeatherForecast
    {
        public DateTime Date { get; set; }

        public int TemperatureC { get; set; }

        /// <summary>
        /// Dividing by 0.5556 approximates multiplying by 1.8, and the cast truncates, so 20 °C
        /// gives 67 rather than 68.
        /// </summary>
        public int TemperatureF => (int)(32 + (TemperatureC / 0.5556));

        public string? Summary { get; set; }
    }
}
