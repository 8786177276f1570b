/*
 * Holds inventory details and copy counts as plain settable properties, with no logic of its own;
 * it can nest other inventories in ListInventories.
 */
using System.Collections.Generic;

namespace LibraryReader.Entities
{
    public class LibInventory
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public int InventoryID { get; set; }
        public string InventoryName { get; set; }
        public string InventoryNameEng { get; set; }
        public string InventoryLocation { get; set; }
        public int DefaultLoanDays { get; set; }
        public int OnlineBookRequestDays { get; set; }
        public bool AllowOnlineRequest { get; set; }
        public string CampusID { get; set; }
        public string CampusName { get; set; }
        public string Address { get; set; }
        public int NumberOfCopies { get; set; }
        //Số lượng sách đang sẵn sàng mượn
        public int AvailableCopies { get; set; }
        //Ngày đến hạn
        public string NextReturnDate { get; set; }
        //Chi tiết
        public List<LibRecordCopy> ListCopies { get; set; }

        //Chi tiết
        public List<LibInventory> ListInventories { get; set; }

        /// <summary>
        /// Leaves ListCopies and ListInventories null and all counts at zero, so callers must
        /// assign the lists before adding to them.
        /// </summary>
        public LibInventory()
        {
        }
    }
}
