namespace EZPrinterCE
  {
  /// <summary>
  /// Main sets this to true at start-up, so running code can tell itself apart from designer use,
  /// where it stays false.
  /// </summary>
  public static class DesignMode
    {
    // a new way of doing this uses a property to avoid warnings in the executable running configuration
    public static bool IsApplicationRunning { get; set; }
    }
  }
