/*
 * Tests the two top-genre endpoints against a real PostgreSQL database. Before each test, the
 * constructor points the host at that database through configuration, empties the music, weather
 * and rain tables and seeds the same rows. Each test then calls an endpoint, flattens the JSON
 * into sorted strings and compares them with the expected top rows.
 */
using System.Net.Http.Json;
using Dapper;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Npgsql;
using Xunit;

// The program keeps its connection string in one static, so test hosts must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DaqProject.Tests;

public class SongTests : IClassFixture<WebApplicationFactory<Program>>
{
    /// <summary>
    /// The daq_test database must already hold music, weather and rain tables whose columns follow
    /// the insert order below.
    /// </summary>
    private const string TestDb = "Host=localhost;Database=daq_test;Username=postgres;Password=postgres";

    /// <summary>
    /// Temp and weather are nullable, and a null prints as nothing, so "north pop 15 12-20 " ends
    /// in a space.
    /// </summary>
    private record Row(string region, string genre, int totalSong, DateTime date, decimal? temp, string? weather);
    private record Region(string region, Row[][] topListByMonth);

    private readonly HttpClient client;

    public SongTests(WebApplicationFactory<Program> factory)
    {
        // Program reads ConnectionStrings:Daq after Build, so this override reaches the static
        // used by the repositories.
        client = factory.WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Daq", TestDb)).CreateClient();

        using var db = new NpgsqlConnection(TestDb);
        // Truncating first keeps each test's data equal to this seed, whatever an earlier test
        // left behind.
        db.Execute("truncate music, weather, rain");
        // East has music but no weather or rain rows, and the January 2023 rows fall outside the
        // December range.
        db.Execute("insert into music values (@region, @genre, @totalsong, @date)", new[]
        {
            new { region = "north", genre = "pop", totalsong = 20, date = Day(12, 5) },
            new { region = "north", genre = "rock", totalsong = 10, date = Day(12, 5) },
            new { region = "north", genre = "rock", totalsong = 30, date = Day(12, 10) },
            new { region = "north", genre = "jazz", totalsong = 5, date = Day(12, 10) },
            new { region = "north", genre = "pop", totalsong = 15, date = Day(12, 20) },
            new { region = "north", genre = "pop", totalsong = 99, date = new DateTime(2023, 1, 5) },
            new { region = "south", genre = "jazz", totalsong = 3, date = Day(12, 1) },
            new { region = "east", genre = "rock", totalsong = 50, date = Day(12, 5) },
        });
        // North's 12-20 temperature is null, which shows as an empty temperature in the expected
        // strings.
        db.Execute("insert into weather values (@country, @temp, @date)", new[]
        {
            new { country = "north", temp = (decimal?)1.5m, date = Day(12, 5) },
            new { country = "north", temp = (decimal?)-2m, date = Day(12, 10) },
            new { country = "north", temp = (decimal?)null, date = Day(12, 20) },
            new { country = "north", temp = (decimal?)9m, date = new DateTime(2023, 1, 5) },
            new { country = "south", temp = (decimal?)4m, date = Day(12, 1) },
        });
        // The uppercase "T" and south's null test how rain values other than lowercase "t" are
        // labelled.
        db.Execute("insert into rain values (@country, @rain, @date)", new[]
        {
            new { country = "north", rain = (string?)"t", date = Day(12, 5) },
            new { country = "north", rain = (string?)"f", date = Day(12, 10) },
            new { country = "north", rain = (string?)"T", date = Day(12, 20) },
            new { country = "north", rain = (string?)"t", date = new DateTime(2023, 1, 5) },
            new { country = "south", rain = (string?)null, date = Day(12, 1) },
        });
    }

    private static DateTime Day(int month, int day) => new(2022, month, day);

    // Flattens the answer to "region genre totalSong date temp-or-weather", checking that every
    // row sits under its own region and in a group of its own genre.
    private async Task<string[]> Get(string url)
    {
        var regions = await client.GetFromJsonAsync<Region[]>(url);
        return regions!.SelectMany(r => r.topListByMonth.SelectMany(group => group.Select(row =>
        {
            // Comparing region and genre as one tuple checks both in a single assertion.
            Assert.Equal((r.region, group[0].genre), (row.region, row.genre));
            return $"{row.region} {row.genre} {row.totalSong} {row.date:MM-dd} {row.temp}{row.weather}";
        }))).Order().ToArray();
    }

    [Fact]
    public async Task TempJoinsTopGenrePerRegionAndDate()
    {
        // North 12-05 keeps pop 20 over rock 10, 12-10 keeps rock 30 over jazz 5, and east's rock
        // 50 is absent despite being the largest.
        var rows = await Get("/getTopGenreWithTemp?fromDate=2022-12-01&toDate=2022-12-31");

        Assert.Equal(new[] { "north pop 15 12-20 ", "north pop 20 12-05 1.5", "north rock 30 12-10 -2", "south jazz 3 12-01 4" }, rows);
    }

    [Fact]
    public async Task WeatherLabelsOnlyTAsRainy()
    {
        var rows = await Get("/getTopGenreWithWeather?fromDate=2022-12-01&toDate=2022-12-31");

        // Only lowercase "t" becomes Rainy, while "f", "T" and null all come out Clear.
        Assert.Equal(new[] { "north pop 15 12-20 Clear", "north pop 20 12-05 Rainy", "north rock 30 12-10 Clear", "south jazz 3 12-01 Clear" }, rows);
    }

    [Theory]
    [InlineData("/getTopGenreWithTemp")]
    [InlineData("/getTopGenreWithWeather")]
    public async Task WithoutDatesTakesDecember(string url)
    {
        var rows = await Get(url);

        // The dates follow the sorted row strings, not calendar order, and the January 2023 row is
        // missing, so the default range stops within December.
        Assert.Equal(new[] { "12-20", "12-05", "12-10", "12-01" }, rows.Select(r => r.Split(' ')[3]));
    }
}
