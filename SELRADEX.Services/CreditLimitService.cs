/*
 * Handles customer credit limit change requests. SaveForApproval inserts a request as pending for
 * a chosen verifier, GetAllPendingByVerifier lists what that verifier still has to decide, and
 * SaveAsApproved or SaveAsRejected closes a request by id. Approval also copies the approved limit
 * onto the customer's current credit limit in the same save. Each method uses a fresh context and
 * turns any exception into null or an empty list, so a null result can mean either a missing
 * record or a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Core.Objects;
using SELRADEX.ServerData;
using SELRADEX.Utils;
using System.Data.Entity.Core.Metadata.Edm;


namespace SELRADEX.Services
{
    public class CreditLimitService
    {
        /// <summary>
        /// Get all data from database
        /// </summary>
        public static List<cms_uvw_customer_creditlimit> GetAll()
        {
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_uvw_customer_creditlimit;
                    // ToList pulls every row of the view with no filter or paging.
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_uvw_customer_creditlimit>();
            }
        }

        /// <summary>
        /// Get credit limit records pending with the VerifierID
        /// </summary>
        public static List<cms_uvw_customer_creditlimit> GetAllPendingByVerifier(long VerifierID)
        {
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    // Only requests that are assigned to this verifier and still in
                    // PENDING_FOR_APPROVAL are returned. Approved or rejected requests drop out.
                    var records = context.cms_uvw_customer_creditlimit.Where(r => r.VerifierID == VerifierID && r.StatusId == (int)CreditLimitStatus.PENDING_FOR_APPROVAL);
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_uvw_customer_creditlimit>();
            }
        }

        /// <summary>
        /// Get credit limt by Id
        /// </summary>
        public static cms_customer_creditlimit GetById(long Id)
        {
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    // The three Include paths load the customer and both employee records with the
                    // request, so they can be read after the context is disposed. A missing ID
                    // gives null, as does any failure.
                    return context.cms_customer_creditlimit.Include("selradex_customer_master").Include("selradex_employee_master_requester").Include("selradex_employee_master_verifier").FirstOrDefault(r => r.ID == Id);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Submit credit limit for approval
        /// </summary>
        public static cms_customer_creditlimit SaveForApproval(
            long CustomerId,
            String ChangeRequired,
            decimal? ProposedBusinessPlan,
            decimal? AmountOfChnage,
            decimal? ProposedLimit,
            String RequesterJustification,
            long? RequesterId,
            long? VerifierID)
        {
            try
            {
                // RequestedOn uses the server's local clock. StatusId starts at
                // PENDING_FOR_APPROVAL, which is what places the request in
                // GetAllPendingByVerifier for VerifierID.
                cms_customer_creditlimit newObject = new cms_customer_creditlimit()
                {
                    CustomerID = CustomerId,
                    ChangeRequired = ChangeRequired,
                    ProposedBusinessPlan = ProposedBusinessPlan,
                    AmountOfChnage = AmountOfChnage,
                    ProposedLimit = ProposedLimit,  
                    RequesterJustification = RequesterJustification,
                    RequestedOn = DateTime.Now,
                    RequesterID = RequesterId,
                    VerifierID = VerifierID,
                    StatusId = (int)CreditLimitStatus.PENDING_FOR_APPROVAL
                };
                using (ServerEntities context = new ServerEntities())
                {
                    context.cms_customer_creditlimit.Add(newObject);
                    context.SaveChanges();
                }

                // The entity is returned after SaveChanges, so any store-generated values such as
                // the key are already filled in.
                return newObject;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Save credit limit details as approved
        /// </summary>
        public static cms_customer_creditlimit SaveAsApproved(long Id, decimal? ApprovedLimit, String VerifierJustification, long VerifierID)
        {
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    // If no row has this Id, existingObject is null and the next line throws,
                    // which the catch turns into a null return.
                    cms_customer_creditlimit existingObject = context.cms_customer_creditlimit.FirstOrDefault(u => u.ID == Id);

                    existingObject.ApprovedLimit = ApprovedLimit;
                    existingObject.VerifierJustification = VerifierJustification;
                    existingObject.VerifiedOn = DateTime.Now;
                    // VerifierID is overwritten with whoever acts, which may differ from the
                    // verifier chosen at submission.
                    existingObject.VerifierID = VerifierID;
                    existingObject.StatusId = (int)CreditLimitStatus.APPROVED;

                    // Loading the customer into the same context lets Entity Framework link it to
                    // existingObject.selradex_customer_master. CustomerID.Value throws when the
                    // request has no customer, which ends in null.
                    var customer = context.selradex_customer_master.FirstOrDefault(c => c.ID == existingObject.CustomerID.Value);
                    if (existingObject.selradex_customer_master != null)
                    {
                        existingObject.selradex_customer_master.CurrentCreditLimit = ApprovedLimit;
                    }

                    // One SaveChanges writes the request and the customer's new limit together.
                    context.SaveChanges();
                    return existingObject;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Credit limit rejection
        /// </summary>
        public static cms_customer_creditlimit SaveAsRejected(long Id, String VerifierJustification, long VerifierID)
        {
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    // Rejection changes only the verifier fields and the status. ApprovedLimit and
                    // the customer's current credit limit stay as they were.
                    cms_customer_creditlimit existingObject = context.cms_customer_creditlimit.FirstOrDefault(u => u.ID == Id);

                    existingObject.VerifierJustification = VerifierJustification;
                    existingObject.VerifiedOn = DateTime.Now;
                    existingObject.VerifierID = VerifierID;
                    existingObject.StatusId = (int)CreditLimitStatus.REJECT;

                    context.SaveChanges();
                    return existingObject;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
