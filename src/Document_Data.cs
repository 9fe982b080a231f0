/*
 * Holds one stock document's header: number, note, date and the staff IDs recorded for insert,
 * approval, cancellation and update.
 */
using System;

namespace POSInventoryPOROModule
{
    public class Document_Data
    {
        public string DocumentNumber;
        public string DocumentNote;
        public DateTime DocumentDate;
        public int InsertStaffID;
        public int ApproveDocStaffID;
        public int CancelStaffID;
        public int UpdateStaffID;
    }
}
