// Stand-in for the Windows Script Host's WshShell COM object, which this machine lacks.
namespace IWshRuntimeLibrary
{
  public class WshShell
  {
    public object CreateShortcut(string path)
    {
      return new WshShortcut(path);
    }
  }
}
