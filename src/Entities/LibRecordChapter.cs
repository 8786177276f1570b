/*
 * Plain data holder for one chapter: a numeric ID, a title, and a page kept as text.
 */
using Newtonsoft.Json;

namespace LibraryReader.Entities
{
    public class LibRecordChapter
    {
        public LibRecordChapter()
        {
            
        }
        public int ChapterID { get; set; }
        public string Title { get; set; }
        public string Page { get; set; }
    }
}
