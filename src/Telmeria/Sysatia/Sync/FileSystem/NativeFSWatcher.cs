/*
 * A plain FileSystemWatcher typed as IFSWatcher, which Windows MakeFSWatcher returns.
 */
using Telmeria.Sysatia.Sync.Library.Interface.PlatformSpecific;

namespace Telmeria.Sysatia.Sync.FileSystem
{
  public class NativeFSWatcher : System.IO.FileSystemWatcher, IFSWatcher
  {
  }
}
