/*
 * Registers controller services and maps the controllers' attribute routes, which exposes both
 * controllers' endpoints.
 */
namespace DaqProject;
public class Startup
{
    public void ConfigureServices(IServiceCollection services)
    {
        services.AddControllers();
    }

    public void Configure(WebApplication app, IWebHostEnvironment env)
    {
        app.MapControllers();
    }
}
