/*
 * Builds a grade object from a DataRow, filling each field only when its column exists and holds a
 * non-empty value, and starts it with an empty list of ologies for callers to fill.
 */
using System.Data;
using System.Collections.Generic;
using System;

namespace LibraryReader.Entities
{
    public class LibGrade
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int GradeID { get; set; }
        public string GradeName { get; set; }
        public int NumberOfOlogies { get; set; }
        public int NumberOfRecords { get; set; }
        public List<LibRecordOlogy> ListOlogies { get; set; }

        public LibGrade()
        {
        }

        /// <summary>
        /// A DBNull cell turns into an empty string through ToString, so it counts as missing; a
        /// non-numeric value makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public LibGrade(DataRow dr)
        {
            DataColumnCollection cols = dr.Table.Columns;
            if (cols.Contains(AppCodes.Col_GradeId) && dr[AppCodes.Col_GradeId].ToString() != string.Empty)
                GradeID = Convert.ToInt32(dr[AppCodes.Col_GradeId].ToString());
            if (cols.Contains(AppCodes.Col_GradeName)) GradeName = dr[AppCodes.Col_GradeName].ToString();
            if (cols.Contains(AppCodes.Col_NumberOfRecords) && dr[AppCodes.Col_NumberOfRecords].ToString() != string.Empty) NumberOfRecords = Convert.ToInt32(dr[AppCodes.Col_NumberOfRecords].ToString());
            else NumberOfRecords = 0;
            if (cols.Contains(AppCodes.Col_NumberOfOlogies) && dr[AppCodes.Col_NumberOfOlogies].ToString() != string.Empty) NumberOfOlogies = Convert.ToInt32(dr[AppCodes.Col_NumberOfOlogies].ToString());
            else NumberOfOlogies = 0;
            // The parameterless constructor leaves this list null, unlike this one.
            ListOlogies = new List<LibRecordOlogy>();
        }
    }
}
