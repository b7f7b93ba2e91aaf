// Stand-in for the Windows Script Host's shortcut: Save writes a plain text file holding the
// target path, then the icon location.
namespace IWshRuntimeLibrary
{
  public class WshShortcut : IWshShortcut
  {
    private readonly string _path;

    public WshShortcut(string path)
    {
      _path = path;
    }

    public string IconLocation { get; set; }

    public string TargetPath { get; set; }

    public void Save()
    {
      System.IO.File.WriteAllLines(_path, new[] { TargetPath, IconLocation });
    }
  }
}
