/*
 * Supplies the Windows implementations behind PlatformManager. Setup installs one instance as
 * PlatformManager.Instance. Its members hand out a native file watcher, the account backend,
 * SQLite's provider factory and case-insensitive path comparison. They also return a shared link
 * helper, a shared thumbnail generator and filters for Windows housekeeping files. GetPhysicalPath
 * round-trips a path through kernel32's short-name and long-name calls to obtain its spelling as
 * stored on disk.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using Telmeria.Sysatia.Backend;
using Telmeria.Sysatia.Interface;
using Telmeria.Sysatia.Sync.Library.Interface.PlatformSpecific;
using Telmeria.Sysatia.Sync.FileSystem;
using Telmeria.Sysatia.Sync.Miscellaneous;
using Telmeria.Utility;

namespace Telmeria.Sysatia.Sync.Windows
{
  // ReSharper disable once InconsistentNaming
  public class WindowsPlatformManager : PlatformManager
  {
    static readonly string[] _windowsFilters = new[]
      {
        "*/Thumbs.db",
        "*/$Recycle.Bin/*",
        "*/System Volume Information/*"
      };

    public static void Setup()
    {
      Instance = new WindowsPlatformManager();
    }

    private readonly ILink _linkInstance;
    private readonly IThumbnailGenrator _thumbGenerator;

    private WindowsPlatformManager()
    {
      _linkInstance = new WinLink();
      _thumbGenerator = new DrawingThumbnailGenerator();
    }

    public override IFSWatcher MakeFSWatcher()
    {
      return new NativeFSWatcher();
    }

    public override IAccountHandler MakeBackend()
    {
      return new SysatiaAccountHandler();
    }

    public override DbProviderFactory DbProviderFactory
    {
      get { return System.Data.SQLite.SQLiteFactory.Instance; }
    }

    public override ILink Link
    {
      get { return _linkInstance; }
    }

    public override StringComparer FileSystemComparer
    {
      get { return StringComparer.OrdinalIgnoreCase; }

    }

    public override IThumbnailGenrator ThumbnailGenerator
    {
      get { return _thumbGenerator; }
    }

    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    static extern uint GetLongPathName(string shortPath, StringBuilder longPath, int bufferLength);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    static extern uint GetShortPathName(string longPath, StringBuilder shortPath, int bufferLength);

    public override string GetPhysicalPath(string path)
    {
      var shortPath = new StringBuilder(255);
      uint size = GetShortPathName(path, shortPath, shortPath.Capacity);
      // When the buffer is too small, GetShortPathName returns the required size including the
      // terminator, so the call is repeated once with that capacity. A return of 0 leaves an empty
      // string.
      if (size > shortPath.Capacity)
      {
        shortPath = new StringBuilder((int)size);
        GetShortPathName(path, shortPath, shortPath.Capacity);
      }
      path = shortPath.ToString();

      var longPath = new StringBuilder(255);
      uint length = GetLongPathName(path, longPath, longPath.Capacity);
      // A result below the capacity is the number of characters copied. A larger one is the size
      // needed, so the buffer is reallocated once.
      if (length > 0 && length < longPath.Capacity)
      {
        return longPath.ToString(0, (int)length);
      }
      if (length > 0)
      {
        longPath = new StringBuilder((int)length);
        length = GetLongPathName(path, longPath, longPath.Capacity);
        return longPath.ToString(0, (int)length);
      }
      // Zero means the call failed, for example because the path does not exist.
      return null;
    }

    public override IEnumerable<string> SystemFilters
    {
      get { return _windowsFilters; }
    }
  }
}
