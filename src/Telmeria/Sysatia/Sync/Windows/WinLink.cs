/*
 * Keeps one Windows shortcut to a chosen folder in the Links folder beside the user's Favorites.
 * CreateLinks first deletes any existing shortcut through RemoveLinks. It then builds a new one
 * through the Windows Script Host shell, pointing it at the folder's full path and using the
 * running executable as its icon.
 */
using System;
using System.IO;
using Telmeria.Sysatia.Sync.Library.Interface.PlatformSpecific;
using Telmeria.Sysatia.Sync.Miscellaneous;
using Telmeria.Utility;

namespace Telmeria.Sysatia.Sync.Windows
{
  public class WinLink : ILink
  {
    private static readonly string LINK_NAME = Translations.LINK_NAME + ".lnk";

    private static readonly string FAVOURITE_PATH =
      Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Favorites), "..", "Links");

    public void CreateLinks(string path)
    {
      try
      {
        RemoveLinks();
        path = new DirectoryInfo(path).FullName;
        var shell = new IWshRuntimeLibrary.WshShell();
        if (Directory.Exists(FAVOURITE_PATH))
        {
          IWshRuntimeLibrary.IWshShortcut link = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(Path.Combine(FAVOURITE_PATH, LINK_NAME));
          link.TargetPath = path;
          link.IconLocation = System.Windows.Forms.Application.ExecutablePath;
          link.Save();
        }
      }
      catch (Exception ex)
      {
        // Any failure in the try block, including one from RemoveLinks, is only logged, so
        // CreateLinks does not throw.
        Log.Main.Error(ex.ToString());
      }
    }

    public void RemoveLinks()
    {
      if (Directory.Exists(FAVOURITE_PATH))
      {
        string dest = Path.Combine(FAVOURITE_PATH, LINK_NAME);
        if (File.Exists(dest))
        {
          File.Delete(dest);
        }
      }
    }
 
  }
}
