/*
 * Holds one record group, built by hand (as frmMain does for its ID 0 "All" entry) or from a data
 * row whose Id and GroupType are converted to int.
 */
using System;
using System.Data;

namespace LibraryReader.Entities
{
    public class LibRecordGroup
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public int GroupType { get; set; }

        public LibRecordGroup()
        {
        }

        /// <summary>
        /// Reads the RecordGroups columns that frmMain_GetLibraryDics writes (Id, Name, GroupType).
        /// </summary>
        public LibRecordGroup(DataRow dr)
        {
            // A DBNull Id or GroupType makes Convert.ToInt32 throw, while a DBNull Name becomes an
            // empty string.
            ID = Convert.ToInt32(dr["Id"]);
            Name = dr["Name"].ToString();
            GroupType = Convert.ToInt32(dr["GroupType"]);
        }
    }
}
