/*
 * Pairs an ID string with a Name string, with no behaviour.
 */
namespace LibraryReader.Entities
{
    public class LibBookSort
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }
}
