/*
 * Memberless interface that PlatformManager.MakeBackend returns to its callers.
 */
namespace Telmeria.Sysatia.Interface
{
  public interface IAccountHandler
  {
  }
}
