/*
 * Memberless thumbnail generator type, exposed through PlatformManager.ThumbnailGenerator
 * property.
 */
namespace Telmeria.Sysatia.Sync.Library.Interface.PlatformSpecific
{
  public interface IThumbnailGenrator
  {
  }
}
