using System;

namespace Telmeria.Utility
{
  /// <summary>
  /// A log of the program; Main is the main one, and it writes to standard error.
  /// </summary>
  public class Log
  {
    public static readonly Log Main = new Log();

    public void Error(string message)
    {
      Console.Error.WriteLine("ERROR: " + message);
    }
  }
}
