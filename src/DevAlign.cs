/*
 * Enumerates three alignments: Left is zero, Right one, Center two.
 */
namespace LibraryReader
{
    public enum DevAlign { Left, Right, Center };
}
