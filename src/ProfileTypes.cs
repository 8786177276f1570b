/*
 * Enumerates profile kinds, with None as the last member, value three.
 */
namespace LibraryReader
{
    public enum ProfileTypes { LibraryReader, BBookReader, BBookText, None }
}
