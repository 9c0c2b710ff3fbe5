// Builds the host through Startup, copies the Daq connection string into a shared static, then
// configures and runs it.
var builder = WebApplication.CreateBuilder(args);
var startup = new DaqProject.Startup();
startup.ConfigureServices(builder.Services);

var app = builder.Build();
DaqProject.Repositories.Database.ConnectionString = app.Configuration.GetConnectionString("Daq");
startup.Configure(app, app.Environment);
app.Run();
