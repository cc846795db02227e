using System.IO;
using System.Configuration;
using System.Collections.Specialized;

/// <summary>
/// Appends a line to the configured file only when the "mySection" setting "debug" is exactly
/// "true".
/// </summary>
public class MyDebug
{
    public static void Write(string arg)
    {
        NameValueCollection settings = (NameValueCollection)ConfigurationSettings.GetConfig("mySection");
        // The comparison is case-sensitive, so "True", a missing key or a missing section leaves logging off.
        if (settings == null || settings["debug"] != "true") return;
        StreamWriter writer = File.AppendText(settings["fileName"]);
        writer.WriteLine(arg);
        writer.Close();
    }
}
