/*
 * Declares the fixed code sets used across the program: inventory locations, stock transaction
 * kinds, user and employee kinds, production batch, packing and material QC states, sales order
 * and approval states, and a few report and filter switches. Each member carries a
 * System.ComponentModel.Description attribute whose text is a readable label, separate from the
 * member name and obtainable through reflection. Almost every member has an explicit number, so
 * inserting or reordering members does not change the numbers of the others. There are no methods
 * and no shared state.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace SELRADEX.Utils
{
    /// <summary>
    /// Two location kinds, 1 and 2. No member is 0, yet default(InventoryType) is 0, so an unset
    /// field holds a value with no name; Enum.IsDefined tells whether a number matches a member.
    /// </summary>
    public enum InventoryType
    {
        [Description("Factory")]
        FACTORY = 1,

        [Description("Warehouse")]
        WAREHOUSE = 2
    }

    /// <summary>
    /// Thirteen movement kinds numbered 1 to 13, several in in/out pairs: transfer 3/4, return 6/7,
    /// adjustment 12/13.
    /// </summary>
    public enum TransactionType
    {
        [Description("Stock In")]
        STOCK_IN = 1,

        [Description("Stock Out")]
        STOCK_OUT = 2,

        [Description("Transfer In")]
        TRANSFER_IN = 3,

        [Description("Transfer Out")]
        TRANSFER_OUT = 4,

        [Description("Sold Out")]
        SOLD_OUT = 5,

        [Description("Return")]
        RETURN_IN = 6,

        [Description("Return Out")]
        RETURN_OUT = 7,

        [Description("Re-Packing Out")]
        RE_PACKING = 8,

        [Description("Scrap")]
        SCRAP = 9,

        [Description("Tranfer To Intermediate")]
        TRANSFER_INTERMEDIATE = 10,

        [Description("Return from Intermediate")]
        RETURN_INTERMEDIATE = 11,

        /// <summary>
        /// ADJUSTMENT_IN and ADJUSTMENT_OUT share the label "Adjustment", so the direction can be
        /// told only from the member or its number, 12 or 13, not from the label.
        /// </summary>
        [Description("Adjustment")]
        ADJUSTMENT_IN = 12,

        [Description("Adjustment")]
        ADJUSTMENT_OUT = 13
    }

    /// <summary>
    /// NONE = 0 is the value an unassigned UserType field holds.
    /// </summary>
    public enum UserType
    {
        [Description("None")]
        NONE = 0,
        [Description("Developer")]
        DEVELOPER = 1,
        [Description("Employee")]
        EMPLOYEE = 2,
        [Description("Customer")]
        CUSTOMER = 3,
        [Description("Supplier")]
        SUPPLIER = 4,
        [Description("Admin")]
        ADMIN = 5
    }

    /// <summary>
    /// The members and values match UserType's first five one for one. Converting between the two enums by
    /// number maps each member to its namesake.
    /// </summary>
    public enum VehicleType
    {
        [Description("None")]
        NONE = 0,
        [Description("Developer")]
        DEVELOPER = 1,
        [Description("Employee")]
        EMPLOYEE = 2,
        [Description("Customer")]
        CUSTOMER = 3,
        [Description("Supplier")]
        SUPPLIER = 4
    }

    /// <summary>
    /// Three states in order: 1 opened, 2 partially delivered, 3 delivered.
    /// </summary>
    public enum POStstus
    {
        [Description("Opened")]
        OPENED = 1,

        [Description("Partially Delivered")]
        PARTIALLY_DELIVERED = 2,

        [Description("Delivered")]
        DELIVERED = 3
    }

    /// <summary>
    /// NOT_DEFINED = 0 is the default value of a BatchStatus field.
    /// </summary>
    public enum BatchStatus
    {
        [Description("Not Defined")]
        NOT_DEFINED = 0,

        [Description("Planned")]
        PLANNED = 1,

        [Description("Raw Material Issued")]
        RAW_MATERIAL_ISSUED = 2,

        [Description("Production In Progress ")]
        PRODUCTION_INPROGRESS = 3,

        [Description("Waiting for QC")]
        WAITING_FOR_QC = 4,

        /// <summary>
        /// Without an explicit value, C# gives this member the previous member's number plus one:
        /// WAITING_FOR_QC is 4, so QC_INPROGRESS is 5, just below QC_SUCCESS = 6.
        /// </summary>
        [Description("QC In-Progress")]
        QC_INPROGRESS,

        [Description("QC Success")]
        QC_SUCCESS = 6,

        [Description("QC Waiting for Approval")]
        QC_WAITING_FOR_APPROVAL = 7,

        [Description("QC Passed With Approval")]
        QC_PASSED_WITH_APPROVAL = 8,

        [Description("QC Reject")]
        QC_REJECTED = 9,

        [Description("Re-Production")]
        REPRODUCTION = 10,

        [Description("Additional Material Issued")]
        ADDITIONAL_MATERIAL_ISSUED = 11
    }

    /// <summary>
    /// From WAITING_FOR_QC = 4 to QC_REJECTED = 9, and for ADDITIONAL_MATERIAL_ISSUED = 11, names
    /// and numbers match BatchStatus. Unlike BatchStatus it has no 0 member and adds
    /// OUTPUT_QC_FAILED = 12.
    /// </summary>
    public enum PackingStatus
    {
      [Description("Waiting for Packings")]
      WAITING_FOR_PACKING = 1,

      [Description("Packing Material Issued")]
      PACKING_MATERIAL_ISSUED = 2,

      [Description("Packing In-Progress")]
      PACKING_INPROGRESS = 3,

      [Description("Waiting for QC")]
      WAITING_FOR_QC = 4,

      [Description("QC In-Progress")]
      QC_INPROGRESS = 5,

      [Description("QC Success")]
      QC_SUCCESS = 6,

      [Description("QC Waiting for Approval")]
      QC_WAITING_FOR_APPROVAL = 7,

      [Description("QC Passed With Approval")]
      QC_PASSED_WITH_APPROVAL = 8,

      [Description("QC Reject")]
      QC_REJECTED = 9,

      [Description("Re-Packing")]
      REPACKING = 10,

      [Description("Additional Material Issued")]
      ADDITIONAL_MATERIAL_ISSUED = 11,

      [Description("Output QC Failed")]
      OUTPUT_QC_FAILED = 12
    }

    /// <summary>
    /// The QC states here sit two lower than in BatchStatus and PackingStatus (WAITING_FOR_QC is 2
    /// here and 4 there), so converting between these enums by number does not keep the meaning.
    /// </summary>
    public enum MaterialStatus
    {
        [Description("Received")]
        RECEIVED = 1,

        [Description("Waiting For QC")]
        WAITING_FOR_QC = 2,

        /// <summary>
        /// Implicitly 3, one more than WAITING_FOR_QC = 2.
        /// </summary>
        [Description("QC In-Progress")]
        QC_INPROGRESS,

        [Description("QC Success")]
        QC_SUCCESS = 4,

        [Description("QC Waiting for Approval")]
        QC_WAITING_FOR_APPROVAL = 5,

        [Description("QC Passed With Approval")]
        QC_PASSED_WITH_APPROVAL = 6,

        [Description("QC Reject")]
        QC_REJECTED = 7,

        [Description("Issue Component")]
        ISSUE_COMPONENT = 8,

        [Description("Return Component")]
        RETUN_COMPONENT = 9,

        [Description("Return to Supplier")]
        PURCHASE_RETURN = 10,

        [Description("System Return")]
        SYSTEM_RETURN = 11
    }

    /// <summary>
    /// Two stages, before packing (1) and after packing (2).
    /// </summary>
    public enum OutputQCType
    {
        [Description("Pre Packing")]
        PRE_PACKING = 1,

        [Description("Post Packing")]
        POST_PACKING = 2
    }

    public enum ProductType
    {
        [Description("ICMS")]
        ICMS = 1,

        [Description("Bulk")]
        BULK = 2,

        [Description("TC")]
        TC = 3
    }

    /// <summary>
    /// Two members, 1 and 2. Their Description labels differ from the member names, so reading the
    /// label and calling ToString give different text.
    /// </summary>
    public enum Instance
    {
        [Description("Riverside Agri Products Pvt Ltd")]
        SELRADEX_CROP_CHEMICAL_PRIVATE_LIMITED = 1,

        [Description("Hilltop Farm Supplies")]
        UNIVERSAL_AGRO_CHEMICAL_INDUSTRIES = 2
    }

    public enum MaterialType
    {
        [Description("Raw Material")]
        RAW_MATERIAL = 1,

        [Description("Packing Material")]
        PACKING_MATERIAL = 2
    }

    #region SFA Enumerations - Start

    /// <summary>
    /// Three campaign kinds, numbered 1 to 3.
    /// </summary>
    public enum CampaignType
    {
        [Description("Tableau Campaign")]
        TABLEAU_CAMPAIGN = 1,

        [Description("TOTO Campaign")]
        TOTO_CAMPAIGN = 2,

        [Description("Group Campaign")]
        GROUP_CAMPAIG = 3
    }

    public enum MeetingType
    {
        [Description("Retailer Meeting")]
        RETAILER_MEETING = 1,

        [Description("Farmer Meeting")]
        FARMER_MEETING = 2
    }

    /// <summary>
    /// Role and EmployeeType have the same four members, numbers and labels, so a cast between them
    /// by number maps each member to its namesake.
    /// </summary>
    public enum Role
    {
        [Description("Group Incharge")]
        GROUP_INCHARGE = 1,

        [Description("Senior Sales Executive")]
        SENIOR_SALES_EXECUTIVE = 2,

        [Description("Junior Sales Executive")]
        JUNIOR_SALES_EXECUTIVE = 3,

        [Description("Field Executive")]
        FIELD_EXECUTIVE = 4
    }

    public enum EmployeeType
    {
        [Description("Group Incharge")]
        GROUP_INCHARGE = 1,

        [Description("Senior Sales Executive")]
        SENIOR_SALES_EXECUTIVE = 2,

        [Description("Junior Sales Executive")]
        JUNIOR_SALES_EXECUTIVE = 3,

        [Description("Field Executive")]
        FIELD_EXECUTIVE = 4
    }

    /// <summary>
    /// ALL_STATUS = 0 is labelled as a choice that covers every status rather than as a state, and
    /// it is also the default value; 1 to 15 are order states.
    /// </summary>
    public enum OrderStatus
    {
        [Description("All Status")]
        ALL_STATUS = 0,

        [Description("On Hold")]
        ON_HOLD = 1,

        [Description("Approved")]
        APPROVED = 2,

        [Description("On Hold Rejected")]
        ON_HOLD_REJECTED = 3,

        [Description("Booked")]
        BOOKED = 4,

        [Description("No Stock Available")]
        NO_STOCK_AVAILABLE = 5,

        [Description("Scheduled")]
        SCHEDULED = 6,

        [Description("No Transport Available")]
        NO_TRANSPORT_AVAILABLE = 7,

        [Description("No Space Available")]
        NO_SPACE_AVAILABLE = 8,

        [Description("Others")]
        OTHERS = 9,

        [Description("Bill Prepared")]
        BILL_PREPARED = 10,

        [Description("No Credit")]
        NO_CREDIT = 11,

        [Description("Partially Delivered")]
        PARTIALLY_DELIVERED = 12,

        [Description("Fully Delivered")]
        FULLY_DELIVERED = 13,

        [Description("Cancle")]
        CANCLE = 14,

        [Description("Quantity Changed")]
        QUANTITY_CHANGED = 15,
    }

    /// <summary>
    /// The states in which a box barcode is at an inventory and available;
    /// <c>icms_product_barcode.LastStatusID</c> holds the StatusID of its last stock transaction.
    /// </summary>
    public enum ProductBarcodeStatus
    {
        [Description("Registration")]
        Registration = 1,

        [Description("Stand By")]
        StandBy = 2,

        [Description("Stand By For Sale")]
        StandByForSale = 3
    }

    /// <summary>
    /// APPROVED is 2 here but 3 in DistributorshipStatus, so the two status sets cannot be cast
    /// into each other by number.
    /// </summary>
    public enum CreditLimitStatus
    {
        [Description("Pending For Approval")]
        PENDING_FOR_APPROVAL = 1,

        [Description("Approved")]
        APPROVED = 2,

        [Description("Reject")]
        REJECT = 3,
    }

    public enum DistributorshipStatus
    {
        [Description("Submitted")]
        SUBMITTED = 1,

        [Description("Pending For Approval")]
        PENDING_FOR_APPROVAL = 2,

        [Description("Approved")]
        APPROVED = 3,

        [Description("Reject")]
        REJECT = 4,
    }

    #endregion SFA Enumerations - End

    /// <summary>
    /// VALUE = 0 is the default, so an unset choice means value. BudgetOutputType uses the same two
    /// numbers.
    /// </summary>
    public enum StockOutputType
    {
        [Description("Value")]
        VALUE = 0,

        [Description("Quantity")]
        QUANTITY = 1
    }

    public enum BudgetOutputType
    {
        [Description("Value")]
        VALUE = 0,

        [Description("Quantity")]
        QUANTITY = 1
    }

    /// <summary>
    /// NONE = 0 is the default before a pass (1) or fail (2) is set.
    /// </summary>
    public enum QCResultStatus
    {
        [Description("None")]
        NONE = 0,

        [Description("Pass")]
        PASS = 1,

        [Description("Fail")]
        FAIL = 2
    }

    /// <summary>
    /// NONE = 0 is the default, then waiting 1, approved 2, rejected 3.
    /// </summary>
    public enum QCApprovalStatus{
        [Description("None")]
        NONE = 0,

        [Description("Waiting")]
        WAITING = 1,

        [Description("Approved")]
        APPROVED = 2,

        [Description("Rejected")]
        REJECTED = 3
    }

    /// <summary>
    /// Two data scopes: all data (1) or only the user's own data (2).
    /// </summary>
    public enum UserAccessType {
        [Description("All Data")]
        ALL_DATA_ACCESS = 1,

        [Description("Own Data Access")]
        OWN_DATA_ACCESS = 2
    }

    /// <summary>
    /// Three kinds of comparison, text 1, numeric 2, boolean 3.
    /// </summary>
    public enum ComparisonType {
        [Description("Text")]
        TEXT = 1,

        [Description("Numeric")]
        NUMERIC = 2,

        [Description("Boolean")]
        BOOLEAN = 3
    }
}
