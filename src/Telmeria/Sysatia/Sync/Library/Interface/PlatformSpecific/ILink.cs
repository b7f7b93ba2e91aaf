namespace Telmeria.Sysatia.Sync.Library.Interface.PlatformSpecific
{
  /// <summary>
  /// The shortcut to the sync folder that the platform's file browser shows.
  /// </summary>
  public interface ILink
  {
    void CreateLinks(string path);

    void RemoveLinks();
  }
}
