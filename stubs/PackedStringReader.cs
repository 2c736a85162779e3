/*
 * Stand-in for the product's packed string table, which is hidden and absent. It decodes nothing:
 * each offset reads as a placeholder made of the letter 's' and the offset (35709 reads "s35709"),
 * distinct per offset, non-empty, and valid as an XML name and as a file name.
 */
namespace Launcher
{
    static class PackedStringReader
    {
        public static string ReadString(int offset)
        {
            return "s" + offset;
        }
    }
}
