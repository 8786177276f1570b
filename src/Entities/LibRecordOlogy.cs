/*
 * Holds one ology with its record and curriculum counts. The row constructor fills four members
 * and leaves Success, Message and ListCurriculums at their defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LibraryReader.Entities
{
    public class LibRecordOlogy
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string OlogyID { get; set; }
        public string OlogyName { get; set; }
        public int NumberOfRecords { get; set; }
        public int NumberOfCurriculums { get; set; }
        /// <summary>
        /// Neither constructor fills this list, so it stays null until a caller assigns it.
        /// </summary>
        public List<LibRecordCurriculum> ListCurriculums { get; set; }

        public LibRecordOlogy()
        {
        }

        /// <summary>
        /// Reads the AllOlogies columns that frmMain_GetLibraryDics writes.
        /// </summary>
        public LibRecordOlogy(DataRow dr)
        {
            // The ID is kept as text, not converted to int like the two counts below.
            OlogyID = dr["OlogyId"].ToString();
            OlogyName = dr["OlogyName"].ToString();
            // A DBNull count makes Convert.ToInt32 throw.
            NumberOfRecords = Convert.ToInt32(dr["NumberOfRecords"]);
            NumberOfCurriculums = Convert.ToInt32(dr["NumberOfCurriculums"]);
        }
    }
}
