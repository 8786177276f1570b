namespace LibraryReader.UI.Library
{
    public class LibConstants
    {
        /// <summary>
        /// Sort values of my books; Data_Book_GetByCurrentReader sorts "Latest" newest first and
        /// any other value by title.
        /// </summary>
        public class SORT
        {
            public const string NEW = "Latest";
            public const string HOT = "Hot";
            public const string LIKE = "Like";
        }
    }
}
