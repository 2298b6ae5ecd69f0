/*
 * Records a stock transaction by passing its values to the icms_usp_stock_transaction stored
 * procedure and returning the procedure's IsSuccess output flag as the result.
 */
#region USING DIRECTIVES...
using System;

using SELRADEX.ServerData;
#endregion

namespace SELRADEX.Services
{
    public class TransactionService
    {
        #region METHODS...

        #region [Save Stock Transaction]
        /// <summary>
        /// Purpose: Save a stock transaction
        /// </summary>
        /// <returns>Success: True; Fail: False</returns>
        public static bool StockTransaction(string TransactionNo, DateTime? TransactionDate, long? CustomerID, long InventoryID, long ProductBarcodeID,
            string Barcode, decimal Quantity, int StatusID, long OperatorID)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    var isSuccess = new System.Data.Entity.Core.Objects.ObjectParameter("IsSuccess", typeof(bool));
                    // DateTime.Now is passed as the last input, so this stamp comes from this
                    // machine's local clock and is separate from the caller's TransactionDate.
                    db.icms_usp_stock_transaction(TransactionNo, TransactionDate, CustomerID, InventoryID, ProductBarcodeID, Barcode,
                        Quantity, StatusID, OperatorID, DateTime.Now, isSuccess);
                    // The output value is read only after the procedure call returns. If the
                    // procedure leaves IsSuccess unset, the cast throws and the catch reports
                    // false, the same as any other failure.
                    return (bool)isSuccess.Value;
                }
            }
            catch { return false; }
        }
        #endregion

        #endregion
    }
}
