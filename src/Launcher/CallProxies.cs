/*
 * The call proxies that MainForm's parts use in place of direct calls: each static class passes
 * its arguments to one framework call and returns its result. The last few stand for small steps
 * of the program itself: where the menu document and the settings file are, how the settings are
 * written, and the form in which a serial key is sent with the machine id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Launcher
{
    static class TextGetter
    {
        public static string Invoke(Control control) { return control.Text; }
    }

    static class LabelTextSetter
    {
        public static void Invoke(Control control, string text) { control.Text = text; }
    }

    static class Sentinel54
    {
        public static void Invoke(ToolStripItem label, string text) { label.Text = text; }
    }

    static class Sentinel31
    {
        public static void Invoke(Control control, bool visible) { control.Visible = visible; }
    }

    static class StringEquality
    {
        public static bool Call(string a, string b) { return a == b; }
    }

    static class Sentinel133
    {
        public static DialogResult Call(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
    }

    static class InternalHolder003
    {
        public static DialogResult Call(string text) { return MessageBox.Show(text); }
    }

    static class ProcessFactory
    {
        public static Process Call(string fileName) { return Process.Start(fileName); }
    }

    static class InternalHolder064
    {
        public static List<DocumentBinder> Call() { return new List<DocumentBinder>(); }
    }

    static class Sentinel77
    {
        public static ArrayList Call() { return new ArrayList(); }
    }

    static class Sentinel58
    {
        public static void Invoke(List<DocumentBinder> list, DocumentBinder item) { list.Add(item); }
    }

    static class NodeAccessor
    {
        public static XmlNodeList Invoke(XmlNode node) { return node.ChildNodes; }
    }

    static class ProtectedHolder049
    {
        public static IEnumerator Invoke(IEnumerable list) { return list.GetEnumerator(); }
    }

    static class ProtectedHolder018
    {
        public static bool Invoke(IEnumerator enumerator) { return enumerator.MoveNext(); }
    }

    static class CurrentNodeReader
    {
        public static object Invoke(IEnumerator enumerator) { return enumerator.Current; }
    }

    static class ProtectedHolder043
    {
        public static void Invoke(IDisposable disposable) { disposable.Dispose(); }
    }

    static class Sentinel34
    {
        public static string Invoke(XmlNode node) { return node.Name; }
    }

    static class Sentinel87
    {
        public static ComboBox.ObjectCollection Invoke(ComboBox combo) { return combo.Items; }
    }

    static class Sentinel6
    {
        public static int Invoke(ComboBox.ObjectCollection items, object item) { return items.Add(item); }
    }

    static class Sentinel25
    {
        public static void Invoke(ComboBox.ObjectCollection items) { items.Clear(); }
    }

    static class Sentinel117
    {
        public static void Invoke(ComboBox combo, int index) { combo.SelectedIndex = index; }
    }

    static class Sentinel15
    {
        public static XmlDocument Call() { return new XmlDocument { XmlResolver = null }; }
    }

    static class Sentinel37
    {
        public static XmlNode Invoke(XmlNodeList list, int index) { return list[index]; }
    }

    static class ProtectedHolder007
    {
        public static string Invoke(ComboBox combo) { return combo.Text; }
    }

    static class LowerCaser
    {
        public static string Invoke(string text) { return text.ToLower(); }
    }

    static class ProtectedHolder058
    {
        public static XmlAttribute Invoke(XmlNode node, string name) { return node.Attributes[name]; }
    }

    static class ProtectedHolder098
    {
        public static string Invoke(XmlAttribute attribute) { return attribute.Value; }
    }

    static class XmlLoader
    {
        public static void Load(XmlDocument document, string address) { document.Load(address); }
    }

    static class ComboValues
    {
        public static int toComparableString(ComboBox combo) { return combo.SelectedIndex; }
    }

    static class Sentinel99
    {
        public static string Trim(string text, string oldValue, string newValue) { return text.Replace(oldValue, newValue); }
    }

    static class InternalHolder016
    {
        public static string Invoke(string source) { return source.Trim(); }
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

    static class Sentinel95
    {
        public static string Invoke(string folder, string fileName) { return Path.Combine(folder, fileName); }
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
