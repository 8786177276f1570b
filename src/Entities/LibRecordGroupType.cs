/*
 * Holds just a numeric ID and a display name.
 */
namespace LibraryReader.Entities
{
    public class LibRecordGroupType
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
