/*
 * Stand-in for the product's packed number table, which is hidden and absent. It decodes nothing:
 * every offset reads 0, as absent data reads.
 */
namespace Launcher
{
    static class PackedDataReader
    {
        public static int ReadInt32(int offset)
        {
            return 0;
        }
    }
}
