using System;
using System.Collections.Generic;
using System.Data.Common;
using Telmeria.Sysatia.Interface;

namespace Telmeria.Sysatia.Sync.Library.Interface.PlatformSpecific
{
  /// <summary>
  /// The services of the platform the sync client runs on; a platform's Setup sets Instance.
  /// </summary>
  public abstract class PlatformManager
  {
    public static PlatformManager Instance { get; protected set; }

    public abstract IFSWatcher MakeFSWatcher();

    public abstract IAccountHandler MakeBackend();

    public abstract DbProviderFactory DbProviderFactory { get; }

    public abstract ILink Link { get; }

    public abstract StringComparer FileSystemComparer { get; }

    public abstract IThumbnailGenrator ThumbnailGenerator { get; }

    public abstract string GetPhysicalPath(string path);

    public abstract IEnumerable<string> SystemFilters { get; }
  }
}
