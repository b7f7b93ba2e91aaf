/*
 * Memberless thumbnail generator the Windows platform exposes as ThumbnailGenerator.
 */
using Telmeria.Sysatia.Sync.Library.Interface.PlatformSpecific;

namespace Telmeria.Sysatia.Sync.Miscellaneous
{
  public class DrawingThumbnailGenerator : IThumbnailGenrator
  {
  }
}
