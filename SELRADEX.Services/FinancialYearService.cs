/*
 * Reads and writes financial-year rows through Entity Framework, opening a new ServerEntities
 * context for each call and disposing it before returning. Lookups pick a year either by ordering
 * on StartDate or YearRangeShort, or by which StartDate–EndDate span holds a given day. Save
 * inserts an active row, and Delete only clears IsActive, so rows are never removed. Each method
 * catches every exception and returns an empty list or null, so a caller can't tell a failed query
 * from a missing row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class FinancialYearService
    {
        /// <summary>
        /// Get All FinancialYear
        /// </summary>
        public static List<selradex_financial_year_master> GetAll()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Sorts on YearRangeShort as text rather than on StartDate, and includes rows
                    // that Delete has marked inactive.
                    return entity.selradex_financial_year_master.OrderBy(o => o.YearRangeShort).ToList();
                }
            }
            catch
            {
                return new List<selradex_financial_year_master>();
            }
        }

        /// <summary>
        /// Get All Active FinancialYear
        /// </summary>
        public static List<selradex_financial_year_master> GetAllActive()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Only rows still flagged active; Delete clears this flag instead of removing
                    // the row.
                    return entity.selradex_financial_year_master.Where(r=>r.IsActive==true).OrderBy(o => o.YearRangeShort).ToList();
                }
            }
            catch
            {
                return new List<selradex_financial_year_master>();
            }
        }

        /// <summary>
        /// Get current financial year
        /// </summary>
        public static selradex_financial_year_master GetCurrent()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Both bounds are inclusive and use the server's local day. No ordering is
                    // applied, so if two spans overlap, the database decides which row comes back.
                    // If no span covers today, the result is null.
                    return entity.selradex_financial_year_master.Where(r => r.StartDate <= DateTime.Today && r.EndDate >= DateTime.Today).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get previous financial year
        /// </summary>
        public static selradex_financial_year_master GetPrevious(long FinancialYearID)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // If no row has this ID, FinancialYear is null, reading its StartDate on the
                    // next line throws, and the catch returns null.
                    var FinancialYear = entity.selradex_financial_year_master.Where(r => r.ID == FinancialYearID).FirstOrDefault();
                    // Finds the nearest earlier year by StartDate, not by ID: earlier rows are
                    // sorted newest first and the first is taken. The earliest year has no
                    // predecessor, so it gives null. Inactive years are not skipped.
                    return entity.selradex_financial_year_master.Where(r => r.StartDate < FinancialYear.StartDate).OrderByDescending (r => r.StartDate).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get last financial year
        /// </summary>
        public static selradex_financial_year_master GetLast()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // The latest year by StartDate, which may lie in the future and may be
                    // inactive.
                    return entity.selradex_financial_year_master.OrderByDescending(r => r.StartDate).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get financial year by date
        /// </summary>
        public static selradex_financial_year_master GetByDate(DateTime? DateTime)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Inside this method, DateTime names the parameter, not the type. A null
                    // argument makes the predicate false for every row, so the result is null.
                    // Otherwise both bounds are inclusive, as in GetCurrent.
                    return entity.selradex_financial_year_master.Where(r => (DateTime.HasValue == true && r.StartDate <= DateTime && r.EndDate >= DateTime)).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Save FinancialYear in database
        /// </summary>
        public static selradex_financial_year_master Save(string StartDate, string EndDate, string YearRange,string YearRangeShort)
        {
            try
            {
                // The date strings go through the Common helpers; a conversion failure lands in
                // the catch and returns null. New years always start active, and nothing here
                // checks for overlap with existing spans.
                selradex_financial_year_master objFinancialYear = new selradex_financial_year_master()
                {
                    StartDate =Common.ConvertToDateStart(StartDate),
                    EndDate=Common.ConvertToDateEnd(EndDate),
                    YearRange=YearRange,
                    YearRangeShort= YearRangeShort,
                    IsActive = true
                };

                using (var entity = new ServerEntities())
                {
                    entity.selradex_financial_year_master.Add(objFinancialYear);
                    entity.SaveChanges();
                }

                // Returns the instance that was added, now outside any context, rather than a
                // fresh read.
                return objFinancialYear;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Delete FinancialYear in database
        /// </summary>
        public static selradex_financial_year_master Delete(long ID)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // An unknown ID leaves this null, so the next line throws and the method
                    // returns null.
                    var objFinancialYear = entity.selradex_financial_year_master.FirstOrDefault(u => u.ID == ID);

                    // This is a soft delete. The row stays and GetAll still lists it, and calling
                    // this again on an inactive row just saves the same value.
                    objFinancialYear.IsActive = false;

                    entity.SaveChanges();

                    return objFinancialYear;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
