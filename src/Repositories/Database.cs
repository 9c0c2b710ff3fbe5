namespace DaqProject.Repositories
{
  public static class Database
  {
    /// <summary>
    /// Set once by Program from the configuration's ConnectionStrings:Daq.
    /// </summary>
    public static string? ConnectionString { get; set; }
  }
}
