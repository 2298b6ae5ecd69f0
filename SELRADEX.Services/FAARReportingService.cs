using System;
using System.Data;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Collections.Generic;

using SELRADEX.ServerData;

namespace SELRADEX.Services {
    /// <summary>
    /// Static wrappers over the reporting stored procedures exposed by ServerEntities. Arguments
    /// are passed through unchanged. Id lists stay comma-separated strings, and null is forwarded
    /// as is, so filtering and any "null means all" rule are applied by the procedures.
    /// </summary>
    public class FAARReportingService {
        /// <summary>
        /// Returns stock at the close of the day
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-ProductWise</param>
        /// <param name="ShowPackingSize">Show/Hide Packing Size</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <returns>List of faar_usp_fgstock_closing_Result</returns>
        public static List<faar_usp_fgstock_closing_Result> GetFinishedGoodsStockClosing(Nullable<DateTime> Date, Int32 OutputType, Boolean ShowPackingSize, String InventoryIds, String ProductIds) {
            // Every public method in this class follows the same pattern: call one stored
            // procedure, copy its rows to a list, and return an empty list on any failure. These
            // methods never return null.
            try {
                // A new context is opened per call and disposed on every exit path, including the
                // catch, so no connection outlives the call.
                using (ServerEntities db = new ServerEntities()) {
                    // AsEnumerable only changes the static type. Rows are read by the ToList call
                    // on the next line, which is still inside the try, so read errors also reach
                    // the catch below.
                    var resut = db.faar_usp_fgstock_closing(Date, OutputType, ShowPackingSize, InventoryIds, ProductIds).AsEnumerable();
                    // The procedure result can be read only once and only while the context is
                    // open, so it is copied into a list before the using block disposes the
                    // context. Returning the enumerable instead would fail when the caller reads
                    // it.
                    return resut.ToList();
                }
            } catch {
                // Any exception, such as a connection failure, a timeout or a bad id list, ends up
                // here. The caller gets an empty list, the same as a query that matched no rows,
                // and the cause is not passed on.
                return new List<faar_usp_fgstock_closing_Result>();
            }
        }

        /// <summary>
        /// Returns stock out from inventories during specified date range
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-ProductWise, 4-ReferenceWise</param>
        /// <param name="ShowPackingSize">Show/Hide Packing Size</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_fgstock_outward_Result> GetFinishedGoodsStockOutward(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, Int32 OutputType, Boolean ShowPackingSize, String InventoryIds, String ProductIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // Start and end dates are passed straight through. No check is made that start
                    // precedes end, and whether the range includes both ends is decided by the
                    // procedure.
                    var resut = db.faar_usp_fgstock_outward(StartDate, EndDate, OutputType, ShowPackingSize, InventoryIds, ProductIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_fgstock_outward_Result>();
            }
        }

        /// <summary>
        /// Returns stock into inventories during specified date range
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-ProductWise, 4-ReferenceWise</param>
        /// <param name="ShowPackingSize">Show/Hide Packing Size</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_fgstock_inward_Result> GetFinishedGoodsStockInward(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, Int32 OutputType, Boolean ShowPackingSize, String InventoryIds, String ProductIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // OutputType here also accepts 4 (ReferenceWise), unlike the closing and
                    // as-on-date reports, which list only 1 to 3.
                    var resut = db.faar_usp_fgstock_inward(StartDate, EndDate, OutputType, ShowPackingSize, InventoryIds, ProductIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_fgstock_inward_Result>();
            }
        }

        /// <summary>
        /// Returns stock as on date
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-ProductWise</param>
        /// <param name="ShowPackingSize">Show/Hide Packing Size</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_fgstock_as_on_date_Result> GetFinishedGoodsStockAsOnDate(Nullable<DateTime> Date, Int32 OutputType, Boolean ShowPackingSize, String InventoryIds, String ProductIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // This takes a single date where the other stock reports take a range. The
                    // procedure gets only Date, OutputType, ShowPackingSize and the two id lists.
                    var resut = db.faar_usp_fgstock_as_on_date(Date, OutputType, ShowPackingSize, InventoryIds, ProductIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_fgstock_as_on_date_Result>();
            }
        }

        /// <summary>
        /// Returns stock movement out from inventories during specified date range
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-ProductWise, 4-ReferenceWise</param>
        /// <param name="ShowPackingSize">Show/Hide Packing Size</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_fgstock_movement_Result> GetFinishedGoodsStockMovement(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, Int32 OutputType, Boolean ShowPackingSize, String InventoryIds, String ProductIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // A start and end date are passed here, while the two ageing reports below
                    // take only a single date.
                    var resut = db.faar_usp_fgstock_movement(StartDate, EndDate, OutputType, ShowPackingSize, InventoryIds, ProductIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_fgstock_movement_Result>();
            }
        }

        /// <summary>
        /// Returns stock ageing by shelf life as on specified date
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-ProductWise</param>
        /// <param name="ShowPackingSize">Show/Hide Packing Size</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_fgstock_ageing_by_shelf_life_Result> GetFinishedGoodsStockAgeingByShelfLife(Nullable<DateTime> Date, Int32 OutputType, Boolean ShowPackingSize, String InventoryIds, String ProductIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    var resut = db.faar_usp_fgstock_ageing_by_shelf_life(Date, OutputType, ShowPackingSize, InventoryIds, ProductIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_fgstock_ageing_by_shelf_life_Result>();
            }
        }

        /// <summary>
        /// Returns stock ageing by holding time as on specified date
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-ProductWise</param>
        /// <param name="ShowPackingSize">Show/Hide Packing Size</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_fgstock_ageing_by_holding_time_Result> GetFinishedGoodsStockAgeingByHoldingTime(Nullable<DateTime> Date, Int32 OutputType, Boolean ShowPackingSize, String InventoryIds, String ProductIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    var resut = db.faar_usp_fgstock_ageing_by_holding_time(Date, OutputType, ShowPackingSize, InventoryIds, ProductIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_fgstock_ageing_by_holding_time_Result>();
            }
        }

        /// <summary>
        /// Returns stock exceptions for fifo as on specified date
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_fgstock_fifo_exception_Result> GetFinishedGoodsStockFifoException(Nullable<DateTime> Date, String InventoryIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // Only a date and the inventory ids are sent. This report has no output type,
                    // packing size or product filter.
                    var resut = db.faar_usp_fgstock_fifo_exception(Date, InventoryIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_fgstock_fifo_exception_Result>();
            }
        }

        /// <summary>
        /// Returns stock movement out from inventories during specified date range
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-MaterialWise</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="MaterialIds">Comma separated Material Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_rmstock_movement_Result> GetRawMaterialsStockMovement(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, Int32 OutputType, String InventoryIds, String MaterialIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // The raw-material reports take MaterialIds instead of ProductIds and have no
                    // ShowPackingSize argument.
                    var resut = db.faar_usp_rmstock_movement(StartDate, EndDate, OutputType, InventoryIds, MaterialIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_rmstock_movement_Result>();
            }
        }

        /// <summary>
        /// Returns stock ageing by holding time as on specified date
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-MaterialWise</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="MaterialIds">Comma separated Material Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_rmstock_ageing_by_holding_time_Result> GetRawMaterialsStockAgeingByHoldingTime(Nullable<DateTime> Date, Int32 OutputType, String InventoryIds, String MaterialIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    var resut = db.faar_usp_rmstock_ageing_by_holding_time(Date, OutputType, InventoryIds, MaterialIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_rmstock_ageing_by_holding_time_Result>();
            }
        }

        /// <summary>
        /// Returns stock movement out from inventories during specified date range
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-MaterialWise</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="MaterialIds">Comma separated Material Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_pmstock_movement_Result> GetPackingMaterialsStockMovement(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, Int32 OutputType, String InventoryIds, String MaterialIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // This follows the same argument order as the raw-material movement report but
                    // calls the packing-material procedure.
                    var resut = db.faar_usp_pmstock_movement(StartDate, EndDate, OutputType, InventoryIds, MaterialIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_pmstock_movement_Result>();
            }
        }

        /// <summary>
        /// Returns stock ageing by holding time as on specified date
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="OutputType">OutputType 1-DateWise, 2-LocationWise, 3-MaterialWise</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="MaterialIds">Comma separated Material Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_pmstock_ageing_by_holding_time_Result> GetPackingMaterialsStockAgeingByHoldingTime(Nullable<DateTime> Date, Int32 OutputType, String InventoryIds, String MaterialIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    var resut = db.faar_usp_pmstock_ageing_by_holding_time(Date, OutputType, InventoryIds, MaterialIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_pmstock_ageing_by_holding_time_Result>();
            }
        }

        /// <summary>
        /// Returns sale register across locations
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <param name="EmployeeType">EmployeeType</param>
        /// <param name="EmployeeIds">Comma separated Employee Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_sale_register_across_location_Result> GetSaleRegisterAcrossLocation(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String ProductIds, Int32 EmployeeType, String EmployeeIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // EmployeeType is a plain Int32 and is not checked here. Its meaning is
                    // decided by the procedure together with EmployeeIds.
                    var resut = db.faar_usp_sale_register_across_location(StartDate, EndDate, ProductIds, EmployeeType, EmployeeIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_sale_register_across_location_Result>();
            }
        }

        /// <summary>
        /// Returns sale historic data
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="ShowPackingSize">Show/Hide Packing Size</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <param name="EmployeeType">EmployeeType</param>
        /// <param name="EmployeeIds">Comma separated Employee Ids</param>
        /// <returns></returns>
        public static List<faar_usp_sale_historic_data_Result> GetSaleHistoricData(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, Boolean ShowPackingSize, String ProductIds, Int32 EmployeeType, String EmployeeIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // The doc comment for EmployeeIds here does not say that null means all.
                    // Whatever null does is decided by the procedure.
                    var resut = db.faar_usp_sale_historic_data(StartDate, EndDate, ShowPackingSize, ProductIds, EmployeeType, EmployeeIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_sale_historic_data_Result>();
            }
        }

        /// <summary>
        /// Returns sale product movement during specified date range
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="OutputType">OutputType</param>
        /// <param name="ShowPackingSize">Show/Hide Packing Size</param>
        /// <param name="ProductIds">Comma separated Product Ids or Null for all</param>
        /// <param name="EmployeeType">EmployeeType</param>
        /// <param name="EmployeeIds">Comma separated Employee Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_sale_product_movement_Result> GetSaleProductMovement(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, Int32 OutputType, Boolean ShowPackingSize, String ProductIds, Int32 EmployeeType, String EmployeeIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // This is the only sale report that takes both OutputType and ShowPackingSize.
                    // The arguments are passed in the order StartDate, EndDate, OutputType,
                    // ShowPackingSize, ProductIds, EmployeeType, EmployeeIds.
                    var resut = db.faar_usp_sale_product_movement(StartDate, EndDate, OutputType, ShowPackingSize, ProductIds, EmployeeType, EmployeeIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_sale_product_movement_Result>();
            }
        }

        /// <summary>
        /// Returns customers movement
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="LedgerNames">List of Ledger Names in Comma separated</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_customers_movement_Result> GetDebtorsMovement(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String LedgerNames, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // LedgerNames is passed before CustomerIds. Both are strings, so swapping them
                    // would still compile and would silently filter on the wrong field.
                    var resut = db.faar_usp_customers_movement(StartDate, EndDate, LedgerNames, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_customers_movement_Result>();
            }
        }

        /// <summary>
        /// Returns customers ageing
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <param name="LedgerNames">Comma separated Ledger Names</param>
        /// <param name="AgeBracket11">Age Bracket11</param>
        /// <param name="AgeBracket12">Age Bracket12</param>
        /// <param name="AgeBracket21">Age Bracket21</param>
        /// <param name="AgeBracket22">Age Bracket22</param>
        /// <param name="AgeBracket31">Age Bracket31</param>
        /// <param name="AgeBracket32">Age Bracket32</param>
        /// <param name="AgeBracket41">Age Bracket41</param>
        /// <param name="AgeBracket42">Age Bracket42</param>
        /// <param name="AgeBracket51">Age Bracket51</param>
        /// <param name="AgeBracket52">Age Bracket52</param>
        /// <param name="AgeBracket61">Age Bracket61</param>
        /// <param name="AgeBracket62">Age Bracket62</param>
        /// <param name="AgeBracket71">Age Bracket71</param>
        /// <param name="AgeBracket72">Age Bracket72</param>
        /// <param name="AgeBracket81">Age Bracket81</param>
        /// <param name="AgeBracket82">Age Bracket82</param>
        /// <returns></returns>
        public static List<faar_usp_customer_ageing_Result> GetCustomersAgeing(Nullable<DateTime> Date, String LedgerNames, String CustomerIds, int? AgeBracket11, int? AgeBracket12, int? AgeBracket21, int? AgeBracket22, int? AgeBracket31, int? AgeBracket32, int? AgeBracket41, int? AgeBracket42, int? AgeBracket51, int? AgeBracket52, int? AgeBracket61, int? AgeBracket62, int? AgeBracket71, int? AgeBracket72, int? AgeBracket81, int? AgeBracket82) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // The sixteen nullable brackets are passed in pairs, from 11/12 through 81/82,
                    // in a fixed order. Because all of them are int?, a misplaced argument still
                    // compiles, so keep the order matching the procedure. Null values are
                    // forwarded unchanged.
                    var resut = db.faar_usp_customer_ageing(Date, LedgerNames, CustomerIds, AgeBracket11, AgeBracket12, AgeBracket21, AgeBracket22, AgeBracket31, AgeBracket32, AgeBracket41, AgeBracket42, AgeBracket51, AgeBracket52, AgeBracket61, AgeBracket62, AgeBracket71, AgeBracket72, AgeBracket81, AgeBracket82).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_customer_ageing_Result>();
            }
        }

        /// <summary>
        /// Returns customers collection
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_customers_collection_Result> GetCustomersCollection(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // Only a date range and customer ids are sent. This report takes no ledger
                    // names.
                    var resut = db.faar_usp_customers_collection(StartDate, EndDate, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_customers_collection_Result>();
            }
        }

        /// <summary>
        /// Returns customers credit note
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_customers_creditnote_Result> GetCustomersCreditNote(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    var resut = db.faar_usp_customers_creditnote(StartDate, EndDate, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_customers_creditnote_Result>();
            }
        }

        /// <summary>
        /// Returns customers statement
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="LedgerNames">List of Ledger Names in Comma separated</param>
        /// <param name="MargeLedgers">True to merge all selected ledgers in one customer else show them ledger wise</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_customers_statement_Result> GetCustomersStatement(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String LedgerNames, Boolean MargeLedgers, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // MargeLedgers is sent between LedgerNames and CustomerIds. True merges the
                    // selected ledgers into one customer, and false shows them ledger by ledger.
                    var resut = db.faar_usp_customers_statement(StartDate, EndDate, LedgerNames, MargeLedgers, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_customers_statement_Result>();
            }
        }

        /// <summary>
        /// Returns customers open bills
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="LedgerNames">List of Ledger Names in Comma separated</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_customers_open_bills_as_on_date_Result> GetCustomersOpenBillsAsOnDate(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String LedgerNames, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // Despite the "as on date" name, this report takes a start and end date range.
                    var resut = db.faar_usp_customers_open_bills_as_on_date(StartDate, EndDate, LedgerNames, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_customers_open_bills_as_on_date_Result>();
            }
        }

        /// <summary>
        /// Returns customers bills closed days
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_bills_closed_days_Result> GetBillsClosedDays(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // Only a date range and customer ids are sent, with no ledger filter, unlike
                    // the average report below.
                    var resut = db.faar_usp_bills_closed_days(StartDate, EndDate, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_bills_closed_days_Result>();
            }
        }

        /// <summary>
        /// Returns customers cash application
        /// </summary>
        /// <param name="StartDate">Start Date</param>
        /// <param name="EndDate">End Date</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_customer_cash_application_Result> GetCashApplications(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // The method name differs from the procedure name, but the arguments are the
                    // same range and customer id list as the other customer reports.
                    var resut = db.faar_usp_customer_cash_application(StartDate, EndDate, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_customer_cash_application_Result>();
            }
        }

        /// <summary>
        /// Returns average bills closed days
        /// </summary>
        /// <param name="StartDate">StartDate</param>
        /// <param name="EndDate">EndDate</param>
        /// <param name="LedgerNames">Comma separated Ledger Names</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_average_bills_closed_days_Result> GetAverageBillsClosedDays(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String LedgerNames, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // This takes LedgerNames, whereas GetBillsClosedDays does not.
                    var resut = db.faar_usp_average_bills_closed_days(StartDate, EndDate, LedgerNames, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_average_bills_closed_days_Result>();
            }
        }

        /// <summary>
        /// Returns customers credit limit as on date
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="LedgerNames">Comma separated Ledger Names</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_customers_credit_limit_as_on_date_Result> GetCustomersCreditLimitAsOnDate(Nullable<DateTime> Date, String LedgerNames, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // A single date is sent with the ledger and customer filters.
                    var resut = db.faar_usp_customers_credit_limit_as_on_date(Date, LedgerNames, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_customers_credit_limit_as_on_date_Result>();
            }
        }

        /// <summary>
        /// Returns customers performance
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="LedgerNames">Comma separated Ledger Names</param>
        /// <param name="CustomerIds">Comma separated Customer Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_customers_performance_Result> GetCustomersPerformance(Nullable<DateTime> Date, string LedgerNames, String CustomerIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // This takes the same arguments, in the same order, as the credit limit
                    // report.
                    var resut = db.faar_usp_customers_performance(Date, LedgerNames, CustomerIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_customers_performance_Result>();
            }
        }


        /// <summary>
        /// Returns vendors movement
        /// </summary>
        /// <param name="StartDate">StartDate</param>
        /// <param name="EndDate">EndDate</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="VendorIds">Comma separated Vendor Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_vendors_movement_Result> GetCreditorsMovement(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String InventoryIds, String VendorIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // The vendor reports filter by InventoryIds first and VendorIds second. Both
                    // are strings, so swapping them still compiles.
                    var resut = db.faar_usp_vendors_movement(StartDate, EndDate, InventoryIds, VendorIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_vendors_movement_Result>();
            }
        }

        /// <summary>
        /// Returns vendors ageing
        /// </summary>
        /// <param name="Date">Date</param>
        /// <param name="VendorIds">Comma separated Vendor Ids or Null for all</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="AgeBracket11">Age Bracket11</param>
        /// <param name="AgeBracket12">Age Bracket12</param>
        /// <param name="AgeBracket21">Age Bracket21</param>
        /// <param name="AgeBracket22">Age Bracket22</param>
        /// <param name="AgeBracket31">Age Bracket31</param>
        /// <param name="AgeBracket32">Age Bracket32</param>
        /// <param name="AgeBracket41">Age Bracket41</param>
        /// <param name="AgeBracket42">Age Bracket42</param>
        /// <returns></returns>
        public static List<faar_usp_vendor_ageing_Result> GetVendorsAgeing(Nullable<DateTime> Date, String VendorIds, String InventoryIds, int? AgeBracket11, int? AgeBracket12, int? AgeBracket21, int? AgeBracket22, int? AgeBracket31, int? AgeBracket32, int? AgeBracket41, int? AgeBracket42) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // The argument order here is VendorIds then InventoryIds, the reverse of the
                    // other vendor reports. Keep it matching the procedure. The eight brackets are
                    // passed in pairs from 11/12 through 41/42.
                    var resut = db.faar_usp_vendor_ageing(Date, VendorIds, InventoryIds, AgeBracket11, AgeBracket12, AgeBracket21, AgeBracket22, AgeBracket31, AgeBracket32, AgeBracket41, AgeBracket42).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_vendor_ageing_Result>();
            }
        }

        /// <summary>
        /// Returns vendors payment
        /// </summary>
        /// <param name="StartDate">StartDate</param>
        /// <param name="EndDate">EndDate</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="VendorIds">Comma separated Vendor Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_vendors_payment_Result> GetVendorsPayment(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String InventoryIds, String VendorIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // This follows the same argument order as the vendor movement report: start
                    // date, end date, inventory ids, vendor ids.
                    var resut = db.faar_usp_vendors_payment(StartDate, EndDate, InventoryIds, VendorIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_vendors_payment_Result>();
            }
        }

        /// <summary>
        /// Returns vendors statement
        /// </summary>
        /// <param name="StartDate">StartDate</param>
        /// <param name="EndDate">EndDate</param>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="VendorIds">Comma separated Vendor Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_vendors_statement_Result> GetVendorsStatement(Nullable<DateTime> StartDate, Nullable<DateTime> EndDate, String InventoryIds, String VendorIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // This follows the same argument order as the vendor movement report: start
                    // date, end date, inventory ids, vendor ids.
                    var resut = db.faar_usp_vendors_statement(StartDate, EndDate, InventoryIds, VendorIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_vendors_statement_Result>();
            }
        }

        /// <summary>
        /// Returns Vendors Open Bills
        /// </summary>
        /// <param name="InventoryIds">Comma separated Inventory Ids or Null for all</param>
        /// <param name="VendorIds">Comma separated Vendor Ids or Null for all</param>
        /// <returns></returns>
        public static List<faar_usp_vendors_open_bills_as_on_date_Result> GetVendorsOpenBillsAsOnDate(String InventoryIds, String VendorIds) {
            try {
                using (ServerEntities db = new ServerEntities()) {
                    // No date is passed, so the "as on" date is chosen by the procedure itself.
                    var resut = db.faar_usp_vendors_open_bills_as_on_date(InventoryIds, VendorIds).AsEnumerable();
                    return resut.ToList();
                }
            } catch {
                return new List<faar_usp_vendors_open_bills_as_on_date_Result>();
            }
        }

    }
}
