/*
 * Pairs a name with a value; both start empty, and the constructor replaces them as given.
 */
namespace Launcher
{
    public class NameValue
    {
        public string Name = "";
        public string Value = "";
        public NameValue(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
    }
}
