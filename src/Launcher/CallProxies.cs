/*
 * The call proxies that MainForm's parts still use: TextGetter and Sentinel99 each pass their
 * arguments to one framework call, and the rest stand for small steps of the program itself:
 * where the menu document and the settings file are, how the settings are written, and the form
 * in which a serial key is sent with the machine id.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;

namespace Launcher
{
    static class TextGetter
    {
        public static string Invoke(Control control) { return control.Text; }
    }

    static class Sentinel99
    {
        public static string Trim(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); }
    }

    /// <summary>
    /// The menu document's address from the settings, taken relative to the program's folder.
    /// </summary>
    static class StartUrlProvider
    {
        public static string Invoke()
        {
            Uri folder = new Uri(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "/");
            return new Uri(folder, ConfigurationManager.AppSettings["MenuAddress"]).AbsoluteUri;
        }
    }

    /// <summary>
    /// The folder of the settings file: the user's own application data folder, created if absent.
    /// </summary>
    static class ConfigSource
    {
        public static string Invoke() { return Application.UserAppDataPath; }
    }

    static class ObjectFileStore
    {
        public static void SaveObject(object value, string path)
        {
            using (FileStream stream = File.Create(path))
            {
                new BinaryFormatter().Serialize(stream, value);
            }
        }
    }

    /// <summary>
    /// Sentinel81 and HostKeyReader together give the form of the serial key that is sent with the
    /// machine id: its UTF-8 bytes in Base64.
    /// </summary>
    static class Sentinel81
    {
        public static byte[] Invoke(string key) { return Encoding.UTF8.GetBytes(key); }
    }

    static class HostKeyReader
    {
        public static string Invoke(byte[] key) { return Convert.ToBase64String(key); }
    }
}
