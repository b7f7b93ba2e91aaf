/*
 * Empty account handler that the Windows platform's MakeBackend returns.
 */
using Telmeria.Sysatia.Interface;

namespace Telmeria.Sysatia.Backend
{
  public class SysatiaAccountHandler : IAccountHandler
  {
  }
}
