// Stand-in for Windows' reg.exe, so that Quick Disaster Recovery's restore buttons work under Mono on Linux.
// It knows only "reg add KEY /v NAME /t TYPE /d DATA /f" (switches in any order and case, REG_DWORD and REG_SZ,
// KEY under HKEY_CURRENT_USER or HKEY_LOCAL_MACHINE) and writes into Mono's registry.
using System;
using Microsoft.Win32;

static class Reg
{
  static int Main(string[] args)
  {
    if (args.Length < 2 || !args[0].Equals("add", StringComparison.OrdinalIgnoreCase))
      return Fail("ERROR: Invalid syntax.");

    string strName = string.Empty;
    string strType = "REG_SZ";
    string strData = string.Empty;
    for (int i = 2; i < args.Length; i++)
    {
      switch (args[i].ToLowerInvariant())
      {
        case "/v": strName = args[++i]; break;
        case "/t": strType = args[++i].ToUpperInvariant(); break;
        case "/d": strData = args[++i]; break;
        case "/f": break;
        default: return Fail("ERROR: Invalid syntax.");
      }
    }

    RegistryKey root;
    string strRest;
    if (args[1].StartsWith("HKEY_CURRENT_USER", StringComparison.OrdinalIgnoreCase))
    {
      root = Registry.CurrentUser;
      strRest = args[1].Substring("HKEY_CURRENT_USER".Length);
    }
    else if (args[1].StartsWith("HKEY_LOCAL_MACHINE", StringComparison.OrdinalIgnoreCase))
    {
      root = Registry.LocalMachine;
      strRest = args[1].Substring("HKEY_LOCAL_MACHINE".Length);
    }
    else
      return Fail("ERROR: Invalid key name.");

    // Mono hands an unquoted key over without its backslashes: find the existing key it names.
    string strPath = strRest.StartsWith("\\") ? strRest.Substring(1) : FindKey(root, strRest);
    if (strPath == null)
      return Fail("ERROR: Invalid key name.");

    using (RegistryKey key = root.CreateSubKey(strPath))
    {
      if (strType == "REG_DWORD")
        key.SetValue(strName, int.Parse(strData), RegistryValueKind.DWord);
      else if (strType == "REG_SZ")
        key.SetValue(strName, strData, RegistryValueKind.String);
      else
        return Fail("ERROR: Invalid syntax.");
      key.Flush();
    }
    Console.WriteLine("The operation completed successfully.");
    return 0;
  }

  /// <summary>
  /// The path of the existing key under p_key whose names, joined without backslashes, are p_strRest;
  /// null when there is none.
  /// </summary>
  private static string FindKey(RegistryKey p_key, string p_strRest)
  {
    if (p_strRest.Length == 0)
      return string.Empty;

    foreach (string strSubKey in p_key.GetSubKeyNames())
    {
      if (!p_strRest.StartsWith(strSubKey, StringComparison.OrdinalIgnoreCase))
        continue;
      using (RegistryKey subKey = p_key.OpenSubKey(strSubKey))
      {
        string strFound = FindKey(subKey, p_strRest.Substring(strSubKey.Length));
        if (strFound != null)
          return strFound.Length == 0 ? strSubKey : strSubKey + "\\" + strFound;
      }
    }
    return null;
  }

  private static int Fail(string p_strMessage)
  {
    Console.Error.WriteLine(p_strMessage);
    return 1;
  }
}
