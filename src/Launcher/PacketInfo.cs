/*
 * One chosen room: the key that MainForm composes from its game, section and room, the room's
 * source and backup as the menu document gives them, and a note.
 */
namespace Launcher
{
    class PacketInfo
    {
        public string Key;
        public string Source;
        public string Backup;
        public string Note;

        public PacketInfo(string key, string source, string backup, string note)
        {
            this.Key = key;
            this.Source = source;
            this.Backup = backup;
            this.Note = note;
        }
    }
}
