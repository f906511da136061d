/*
 * Declares the general enums shared by the program, covering transaction and report categories,
 * return kinds and their sections, return actions, dealer and tax types, database kinds, settings,
 * cell colours and party master levels. In this file only DealerType attaches a ValueKeyValue key
 * and display text to its members. Some sets start at 0, so their default value is a named member,
 * while the rest start at 1 and leave a default of 0 unnamed. Several sets reuse the same names
 * with different numbers, so a numeric cast from one set to another can change the meaning.
 */
using System;

namespace ObmeNia
{
    /// <summary>
    /// Sale at 0 is what an uninitialised TransactionType holds, and the values run without gaps up
    /// to IMPGSEZ at 8.
    /// </summary>
    public enum TransactionType
    {
        Sale = 0,
        Purchase = 1,
        DebitCreditNote = 2,
        AdvanceTax = 3,
        GSTR2DrCrNote = 4,
        PurchaseB2BA = 5,
        GSTR2DrCrNoteA = 6,
        IMPG = 7,
        IMPGSEZ = 8
    }

    public enum PartyMasterType
    {
        Standard = 0,
        PartyWithUnit = 1
    }

    /// <summary>
    /// Numbers differ from AcctPkgDatabaseType: MSAccess is 3 here but Access is 4 there, and None
    /// at 0 has no counterpart there.
    /// </summary>
    public enum DatabaseType
    {
        None = 0,
        SQLServer = 1,
        MySQLServer = 2,
        MSAccess = 3
    }
    /// <summary>
    /// Exist is 0, so a default ServiceStatus reads as Exist rather than Unknown.
    /// </summary>
    public enum ServiceStatus
    {
        Exist = 0,
        NotExist = 1,
        Unknown = 2,
        Exception = 3
    }

    public enum ReportTemplateType
    {
        Sale = 1,
        Purchase = 2,
        DrCrNoteSale = 3,
        DrCrNotePurchase = 4,
        Advance = 5,
        TaxPaid = 6,
        AdvancePurchase = 7
    }

    /// <summary>
    /// Members 1 to 7 share names and numbers with ReportTemplateType, so a cast between the two
    /// keeps Sale through AdvancePurchase, while 8 to 12 have no counterpart there.
    /// </summary>
    public enum ComputaionSubGSTR
    {
        Sale = 1,
        Purchase = 2,
        DrCrNoteSale = 3,
        DrCrNotePurchase = 4,
        Advance = 5,
        TaxPaid = 6,
        AdvancePurchase = 7,
        TaxPaidR2 = 8,
        Purchase4 = 9,
        DrCrNotePurchase4 = 10,
        AdvancePurchase4 = 11,
        TaxPaidR4 = 12
    }

    public enum ReturnAction
    {
        Save = 1,
        File = 2,
        Submit = 3,
        Get = 4
    }

    public enum DealerType
    {
        [ValueKeyValue("1", "Regular")]
        Regular = 1,
        [ValueKeyValue("2", "Composition")]
        Composition = 2,
        [ValueKeyValue("3", "NRI")]
        NRI = 3,
        [ValueKeyValue("4", "ISD")]
        ISD = 4,
        [ValueKeyValue("5", "E-Commerce Operator")]
        ecomOperator = 5,
        [ValueKeyValue("6", "SEZ")]
        SEZ = 6,
        [ValueKeyValue("7", "TDS Deductor")]
        TDSDeductor = 7,
        /// <summary>
        /// No member has the value 8, since TCSDeductor jumps to 9 with key "9", so casting 8 to
        /// DealerType gives an unnamed value.
        /// </summary>
        [ValueKeyValue("9", "TCS Deductor")]
        TCSDeductor = 9
    }

    public enum TaxType
    {
        Inclusive = 1,
        Exclusive = 2
    }

    /// <summary>
    /// return type for web API request
    /// </summary>
    public enum ReturnType
    {
        /// <summary>
        /// Values run from 1 to 34 without gaps, and there is no 0 member, so a default ReturnType
        /// is unnamed.
        /// </summary>
        GSTR1 = 1,
        GSTR2 = 2,
        GSTR3 = 3,
        GSTR1A = 4,
        GSTR2A = 5,
        GSTR3B = 6,
        GSTR1_Detail = 7,
        GSTR2_Detail = 8,
        GSTR4 = 9,
        GSTR1E = 10,
        GSTR6 = 11,
        GSTR6_Delete = 12,
        GSTR6_Submit = 13,
        GSTR1Annual = 14,
        ITC04 = 15,
        Interest = 16,
        LateFee = 17,
        Penalty = 18,
        Others = 19,
        GSTR9 = 20,
        GSTR9C = 21,
        GSTR9CProceedtoFile = 22,
        ANX1 = 23,
        GSTR2X = 24,
        GSTR6_Detail = 25,
        ANX2A = 26,
        GSTR7 = 27,
        GSTR9_8A = 28,
        GSTR2B = 29,
        GSTR9PVT = 30,
        GSTR1EInv = 31,

        GSTR8 = 32,
        GSTR_RFD01 = 33,
        GSTR_NoticeOrder = 34
    }

    /// <summary>
    /// For GetReturn we need to pass seprate action name that's why use this enum
    /// </summary>
    public enum GetFormType
    {
        GSTR1 = 1,
        /// <summary>
        /// GSTR4 is 4 here but 9 in ReturnType, while GSTR1 is 1 in both, so only GSTR1 survives a
        /// numeric cast between these two enums.
        /// </summary>
        GSTR4 = 4
    }

    /// <summary>
    /// LANROREX return request 
    /// </summary>
    public enum ReturnModule
    {
        ALL = 1,
        B2B = 2,
        B2CS = 3,
        B2CL = 4,
        CDNR = 5,
        CDNUR = 6,
        AT = 7,
        TXPD = 8,
        B2BA = 9,
        Summary = 10,
        EXP = 11,
        HSN = 12,
        CDNR2A = 13,
        B2B2A = 14,
        CDNRA = 15,
        /// <summary>
        /// Numbering jumps from 15 to 20, so 16 through 19 are not named members and Enum.IsDefined
        /// returns false for them.
        /// </summary>
        B2CLA = 20,
        B2CSA = 21,
        TXPD_CASH = 22,
        TXPD_ITC = 23,
        NIL = 24,
        EXEMPT = 25,
        NONGST = 26,
        EXPA = 27,
        ATA = 28,
        CDNURA = 29,
        TXOS = 30,
        TXPDA = 31,
        SEZWP = 32,
        SEZWOP = 33,
        DE = 34,
        EXPWP = 35,
        EXPWOP = 36,
        CN4I = 37,
        DN4J = 38,
        CN5H = 39,
        DN5I = 40,
        GSTR9C_B1Req = 41,
        GSTR9C_B2Req = 42,
        GSTR9C_B1Res = 43,
        GSTR9C_B2Res = 44,
        GSTR9CFrom9 = 45,
        /// <summary>
        /// GSTR9_8A is 46 here but 28 in ReturnType, so the shared name does not mean a shared
        /// number.
        /// </summary>
        GSTR9_8A = 46,
        GSTR9_8AB2B = 47,
        GSTR9_8AB2BA = 48,
        GSTR9_8ACDN = 49,
        GSTR9_8ACDNA = 50,
        GSTR2B = 51,

        IMPG = 52,
        IMPGSEZ = 53,

        GSTR9PVT = 54,
        GSTR2B_QTR = 55,
        TDSTCS = 56,
        GSTR_RFD01 = 57,
        GSTR_NoticeOrder = 58
    }


    /// <summary>
    /// Oracle and Hana exist only in this set, and there is no None member, so a default value of 0
    /// is unnamed.
    /// </summary>
    public enum AcctPkgDatabaseType
    {
        SQLServer = 1,
        MYSql = 2,
        Oracle = 3,
        Access = 4,
        Hana = 5
    }


    public enum SettingType
    {
        UserCreation = 1,
        PasswordPolicy = 2,
        SettingMaster = 3
    }



    public enum WordTableCellColor
    {
        Black = 1,
        Gray = 2
    }


    /// <summary>
    /// BVLevel at 0 is the default, so an unset level reads as BVLevel.
    /// </summary>
    public enum PartyMasterLavel
    {
        BVLevel = 0,
        AssesseeLevel = 1,
        SoftwareLevel = 2
    }

}
