/*
 * Defines the fixed choice sets used by audit and annual report forms and their certificates.
 * These cover the form kind, attachment categories, agreement and book-keeping statements,
 * information status, auditor designation, membership body, auditor type and account type. Every
 * enum except FormType pairs each member with a ValueKeyValue attribute holding a key string and a
 * display text. Every member here has an explicit value starting at 1, so an enum's default of 0
 * names no member.
 */
namespace ObmeNia
{
    /// <summary>
    /// Values 1 and 2 pair with 3 and 4 as the same two reports, where the composition variant sits
    /// 2 higher, so adding 2 to a firm form value gives its composition counterpart.
    /// </summary>
    public enum FormType
    {
        LANROREX_AuditReport = 1, //for firm 
        LANROREX_AnnualReport = 2,

        LANROREX_AuditReport_Composition = 3, // For individual i.e uder composition buyer/seller
        LANROREX_AnnualReport_Composition = 4,
    }

    /// <summary>
    /// Keys 0012 to 0014 here continue with 0015 and 0016 in Certificate2DocumentType, so keys stay
    /// distinct across both certificate enums even though both restart their member values at 1.
    /// </summary>
    public enum CertificateDocumentType
    {
        [ValueKeyValue("0012", "Attached Documents of list of documents (Not Maintained)")]
        ListOfDocument = 1,

        [ValueKeyValue("0013", "Observation/Comments/Discrepancies/Inconsistencies")]
        Observations_Comments_Discrepancies_Inconsistencies = 2,

        [ValueKeyValue("0014", "Observations/Qualifications")]
        Observations_Qualifications = 3,
    }

    public enum Certificate2DocumentType
    {
        [ValueKeyValue("0015", "Attached list of Documents/devices /locations not maintain")]
        ListofDocumentsNotMaintained = 1,

        [ValueKeyValue("0016", "Observations/qualification in Form GSTR-9C")]
        ObservationQualificationInForm9C = 2
    }

    /// <summary>
    /// Both members carry identical display text, so only the key or the enum value tells them
    /// apart.
    /// </summary>
    public enum CertificationAgreementType
    {
        [ValueKeyValue("1", "Enter a value against which possible present value can be counter checked in details")]
        InAgreement = 1,

        [ValueKeyValue("2", "Enter a value against which possible present value can be counter checked in details")]
        NotInAgreement = 2
    }

    public enum CertificationAccountBook
    {
        [ValueKeyValue("1", "Select 'have been' if books of accounts are maintained digitally")]
        HaveBeen = 1,

        [ValueKeyValue("2", "Select 'have not been' if books of accounts are maintained digitally")]
        HaveNotBeen = 2
    }

    /// <summary>
    /// Keys repeat here: "1" belongs to haveobtainedall, werenotprovided and werepartiallyprovided,
    /// and "2" to wasnotprovided and waspartiallyprovided, so a key alone cannot be mapped back to
    /// a single member.
    /// </summary>
    public enum CertificationInformationType
    {
        [ValueKeyValue("1", "Select 'have obtained all the information' if the information was provided and select 'were not maintained' and add devices/locations where the information of digital information is not maintained")]
        haveobtainedall = 1,

        [ValueKeyValue("1", "Select 'were not maintained' if the information was not provided and select 'have obtained all the information' if the information was provided")]
        werenotprovided = 2,

        [ValueKeyValue("2", "Select 'was not maintained' if the information was not provided and select 'have obtained all the information' if the information was provided")]
        wasnotprovided = 3,

        [ValueKeyValue("1", "Select 'were partially maintained' if the information was not provided and select 'have obtained all the information' if the information was provided")]
        werepartiallyprovided = 4,

        [ValueKeyValue("2", "Select 'was partially maintained' if the information was partially provided and select 'have obtained all the information' if the information was provided")]
        waspartiallyprovided = 5
    }

    public enum AuditorDesignation
    {
        [ValueKeyValue("1", "Partner")]
        Partner = 1,

        [ValueKeyValue("2", "Proprieter")]
        Proprieter = 2
    }

    /// <summary>
    /// Every key equals its member's numeric value, from "1" for the first institute to "4" for
    /// Others.
    /// </summary>
    public enum CertificationMembershipType
    {
        [ValueKeyValue("1", "Institute of Chartered Accountants of India")]
        InstituteOfCharteredAccountantsOfIndia = 1,

        [ValueKeyValue("2", "Institute of Cost Accountants of India")]
        InstituteOfCostAccountantsOfIndia = 2,

        [ValueKeyValue("3", "Institute of Company Secretary of India")]
        InstituteOfCompanySecretaryOfIndia = 3,

        [ValueKeyValue("4", "Others")]
        Others = 4,
    }

    /// <summary>
    /// Keys match the numeric values here as well, with Other as the last choice at 3.
    /// </summary>
    public enum AuditorType
    {
        [ValueKeyValue("1", "CA")]
        CA = 1,
        [ValueKeyValue("2", "CMA")]
        CMA = 2,
        [ValueKeyValue("3", "Other")]
        Other = 3
    }

    /// <summary>
    /// Both account kinds use keys equal to their numeric values, 1 and 2.
    /// </summary>
    public enum CertificationAccountType
    {
        [ValueKeyValue("1", "Profit and Loss A/c")]
        ProfitAndLossAccount = 1,

        [ValueKeyValue("2", "Income and Expenditure A/c")]
        IncomeAndExpenditureAccount = 2
    }
}
