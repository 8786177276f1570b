/*
 * Holds the result of a reader lookup: a success flag and message, one reader's card, name and
 * photo fields, a validity flag, a reader count, and a list of LibZlisItem entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace LibraryReader.Entities
{
    public class LibReaderInfo
    {
        public LibReaderInfo()
        {
            
        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ReaderID { get; set; }
        public string CardNumber { get; set; }
        public string ReaderName { get; set; }
        public string PhotoUrl { get; set; }
        public bool IsValid { get; set; }
        public int TotalReaders { get; set; }
        /// <summary>
        /// The constructor does not create this list, so it stays null until it is assigned.
        /// </summary>
        public List<LibZlisItem> Data { get; set; }
    }
}
