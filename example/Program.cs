/*
 * Runs the Windows platform services from the command line. Setup fills PlatformManager.Instance.
 * The sync folder given first then gets the shell link, each argument is resolved to its on-disk
 * spelling, and one run is recorded in a database inside that folder.
 */
using System;
using System.IO;
using Telmeria.Sysatia.Sync.Library.Interface.PlatformSpecific;
using Telmeria.Sysatia.Sync.Windows;

namespace Example
{
  /// <summary>
  /// Uses the library as the sync client does: Example.exe SYNC_FOLDER [PATH...]
  /// </summary>
  public static class Program
  {
    public static void Main(string[] args)
    {
      // Setup must come before any use of Instance, which it sets.
      WindowsPlatformManager.Setup();
      var platform = PlatformManager.Instance;
      platform.Link.CreateLinks(args[0]);
      // args[0] is resolved too; a path that does not exist gives null, which concatenation prints
      // as empty.
      foreach (var path in args)
      {
        Console.WriteLine(path + " is on disk " + platform.GetPhysicalPath(path));
      }
      Console.WriteLine("System filters: " + string.Join(" ", platform.SystemFilters));
      using (var connection = platform.DbProviderFactory.CreateConnection())
      {
        // The database sits in the sync folder, so each run adds one row and the printed count
        // grows by one.
        connection.ConnectionString = "Data Source=" + Path.Combine(args[0], "example.db");
        connection.Open();
        var command = connection.CreateCommand();
        command.CommandText = "CREATE TABLE IF NOT EXISTS runs (at TEXT)";
        command.ExecuteNonQuery();
        command.CommandText = "INSERT INTO runs VALUES (@at)";
        var at = command.CreateParameter();
        at.ParameterName = "@at";
        at.Value = DateTime.Now.ToString("o");
        command.Parameters.Add(at);
        command.ExecuteNonQuery();
        command.CommandText = "SELECT COUNT(*) FROM runs";
        Console.WriteLine("Rows in the database: " + command.ExecuteScalar());
      }
      Console.WriteLine(platform.MakeFSWatcher() + ", " + platform.MakeBackend() + ", " + platform.ThumbnailGenerator);
    }
  }
}
