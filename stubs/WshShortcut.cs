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

    void IWshShortcut._VtblGap1_7()
    {
    }

    void IWshShortcut._VtblGap2_1()
    {
    }

    void IWshShortcut._VtblGap3_5()
    {
    }

    public void Save()
    {
      System.IO.File.WriteAllLines(_path, new[] { TargetPath, IconLocation });
    }
  }
}
