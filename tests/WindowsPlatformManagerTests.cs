/*
 * Checks with xUnit that Setup installs the expected Windows service types and that the link file
 * is written, replaced and deleted. It also checks that the database provider stores and reads
 * rows, and that paths compare case-insensitively and resolve to the spelling on disk. Each test
 * calls Setup again through Platform, so no test depends on another having run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Telmeria.Sysatia.Backend;
using Telmeria.Sysatia.Sync.FileSystem;
using Telmeria.Sysatia.Sync.Library.Interface.PlatformSpecific;
using Telmeria.Sysatia.Sync.Miscellaneous;
using Telmeria.Sysatia.Sync.Windows;
using Xunit;

namespace Tests
{
  public class WindowsPlatformManagerTests
  {
    private static PlatformManager Platform()
    {
      WindowsPlatformManager.Setup();
      return PlatformManager.Instance;
    }

    [Fact]
    public void SetupMakesTheWindowsPlatform()
    {
      var platform = Platform();
      Assert.IsType<WindowsPlatformManager>(platform);
      Assert.IsType<NativeFSWatcher>(platform.MakeFSWatcher());
      Assert.IsType<SysatiaAccountHandler>(platform.MakeBackend());
      Assert.IsType<DrawingThumbnailGenerator>(platform.ThumbnailGenerator);
    }

    [Fact]
    public void LinkIsCreatedReplacedAndRemoved()
    {
      var link = Platform().Link;
      // The link file is expected in a Links folder one level above the working directory, named
      // Sysatia.lnk.
      var file = Path.Combine(Directory.CreateDirectory("../Links").FullName, "Sysatia.lnk");
      link.CreateLinks("first");
      // With the stub shortcut, line one is the full target path and line two the icon location,
      // here the running executable.
      Assert.Equal(new[] { Path.GetFullPath("first"), Application.ExecutablePath }, File.ReadAllLines(file));
      // A second call rewrites the same file with the new target.
      link.CreateLinks("second");
      Assert.Equal(Path.GetFullPath("second"), File.ReadAllLines(file)[0]);
      link.RemoveLinks();
      Assert.False(File.Exists(file));

      // Capturing standard error catches Log.Main output: a null path is reported there as an
      // ArgumentNullException instead of being thrown out of CreateLinks.
      var error = new StringWriter();
      Console.SetError(error);
      link.CreateLinks(null);
      Assert.Contains("ERROR: System.ArgumentNullException", error.ToString());
    }

    [Fact]
    public void DatabaseStoresAndGivesBackRows()
    {
      using (var connection = Platform().DbProviderFactory.CreateConnection())
      {
        // A fresh temporary file on each run, so CREATE TABLE without IF NOT EXISTS meets no table
        // from an earlier run.
        connection.ConnectionString = "Data Source=" + Path.GetTempFileName();
        connection.Open();
        var command = connection.CreateCommand();
        command.CommandText = "CREATE TABLE files (name TEXT)";
        command.ExecuteNonQuery();
        command.CommandText = "INSERT INTO files VALUES (@name)";
        var name = command.CreateParameter();
        name.ParameterName = "@name";
        // One parameter object is reused; setting Value before each execute inserts a.txt, then
        // b.txt.
        command.Parameters.Add(name);
        foreach (var value in new[] { "a.txt", "b.txt" })
        {
          name.Value = value;
          command.ExecuteNonQuery();
        }
        command.CommandText = "SELECT name FROM files ORDER BY name";
        var rows = new List<string>();
        using (var reader = command.ExecuteReader())
        {
          while (reader.Read())
          {
            rows.Add(reader.GetString(0));
          }
        }
        Assert.Equal(new[] { "a.txt", "b.txt" }, rows);
      }
    }

    [Fact]
    public void PhysicalPathGivesTheSpellingOnDisk()
    {
      var platform = Platform();
      Assert.True(platform.FileSystemComparer.Equals(@"C:\Sync\A.txt", @"c:\sync\a.TXT"));
      Assert.False(platform.FileSystemComparer.Equals("a.txt", "b.txt"));
      // A GUID-named folder keeps each run apart; the file is created as Sync\File.txt, so looking
      // it up as SYNC\file.TXT must give back the casing on disk.
      var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
      var file = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "Sync")).FullName, "File.txt");
      File.WriteAllText(file, "");
      Assert.Equal(file, platform.GetPhysicalPath(Path.Combine(folder, "SYNC", "file.TXT")));
      // A path that does not exist resolves to null instead of throwing.
      Assert.Null(platform.GetPhysicalPath(Path.Combine(folder, "Sync", "missing.txt")));
    }
  }
}
