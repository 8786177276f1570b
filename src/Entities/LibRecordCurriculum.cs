/*
 * Carries curriculum fields plus a success flag and message, and can be filled from a DataRow.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;

namespace LibraryReader.Entities
{
    public class LibRecordCurriculum
    {
        public LibRecordCurriculum()
        {
            
        }
        /// <summary>
        /// Reads only the columns that the row's table contains; a missing ID or name stays null,
        /// and properties not read here keep their defaults.
        /// </summary>
        public LibRecordCurriculum(DataRow dr)
        {
            var cols = dr.Table.Columns;
            if (cols.Contains("CurriculumID")) this.CurriculumID = dr["CurriculumID"].ToString();
            if (cols.Contains("CurriculumName")) this.CurriculumName = dr["CurriculumName"].ToString();
            // A missing column, a DBNull or empty text gives 0; otherwise the text must parse as
            // an int, so "12" gives 12.
            if (cols.Contains("NumberOfRecords") && dr["NumberOfRecords"].ToString() != string.Empty) this.NumberOfRecords = Convert.ToInt32(dr["NumberOfRecords"].ToString());else NumberOfRecords = 0;

        }
        public bool Success { get; set; }
        public string Message { get; set; }
        public string CurriculumID { get; set; }
        public string CurriculumName { get; set; }
        public string BookTypeID { get; set; }
        public int GTC { get; set; }
        public int TLTK { get; set; }
        public string LinkDeCuongMonHoc { get; set; }
        public int NumberOfRecords { get; set; }

    }
}
