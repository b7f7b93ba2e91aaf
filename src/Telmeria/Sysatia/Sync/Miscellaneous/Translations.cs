namespace Telmeria.Sysatia.Sync.Miscellaneous
{
  /// <summary>
  /// The program's translated strings, here in the default language.
  /// </summary>
  public static class Translations
  {
    public static readonly string LINK_NAME = "Sysatia";
  }
}
