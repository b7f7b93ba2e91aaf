namespace IWshRuntimeLibrary
{

  /// <summary>
  /// Hand-written interop view of the Windows Script Host shortcut object; the GUID, dispatch IDs
  /// and vtable slots (the _VtblGap methods) must match the COM type library.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
  [System.Reflection.DefaultMember("FullName")]
  [System.Runtime.InteropServices.TypeIdentifier]
  public interface IWshShortcut
  {
    void _VtblGap1_7();

    /// <summary>
    /// Setters take BStr strings because the COM object expects them in that form.
    /// </summary>
    string IconLocation
    {
      [System.Runtime.InteropServices.DispId(1003)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      get; 
      [System.Runtime.InteropServices.DispId(1003)]
      [param: System.Runtime.InteropServices.In]
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      set;
    }

    void _VtblGap2_1();

    string TargetPath
    {
      [System.Runtime.InteropServices.DispId(1005)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      get; 
      [System.Runtime.InteropServices.DispId(1005)]
      [param: System.Runtime.InteropServices.In]
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      set;
    }

    void _VtblGap3_5();

    /// <summary>
    /// Nothing is written to disk until Save is called.
    /// </summary>
    [System.Runtime.InteropServices.DispId(2001)]
    void Save();
  }
}
