/*
 * Holds a reader's account details, plus a success flag and message, set directly or copied from a
 * DataRow whose column names match the property names.
 */
using System;
using System.Linq;
using System.Data;

namespace LibraryReader.Entities
{
    public class LibReader
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string CardNumber { get; set; }
        public string ReaderName { get; set; }
        public string Email { get; set; }
        public string PhotoUrl { get; set; }
        public string Token { get; set; }
        public string AccountType { get; set; }
        public string Permissions { get; set; }

        /// <summary>
        /// A reader counts as new while CardNumber is null or empty.
        /// </summary>
        public bool IsNew { get { return string.IsNullOrEmpty(CardNumber); } }


        public LibReader()
        {
            
        }

        /// <summary>
        /// Only columns present in the row's table are copied, so absent ones leave properties null
        /// or false; DBNull values become empty strings through ToString.
        /// </summary>
        public LibReader(DataRow dr)
        {
            DataColumnCollection cols = dr.Table.Columns;


            // Compared case-insensitively, so a boolean True or the text "TRUE" gives true and
            // anything else gives false.
            if (cols.Contains("Success")) Success = dr["Success"].ToString().ToLower() == "true";
            if (cols.Contains("Message")) Message = dr["Message"].ToString();
            if (cols.Contains("CardNumber")) CardNumber = dr["CardNumber"].ToString();
            if (cols.Contains("ReaderName")) ReaderName = dr["ReaderName"].ToString();
            if (cols.Contains("Email")) Email = dr["Email"].ToString();
            if (cols.Contains("PhotoUrl")) PhotoUrl = dr["PhotoUrl"].ToString();
            if (cols.Contains("Token")) Token = dr["Token"].ToString();
            if (cols.Contains("AccountType")) AccountType = dr["AccountType"].ToString();
            if (cols.Contains("Permissions")) Permissions = dr["Permissions"].ToString();
        }
    }
}
