namespace daltebex.MsgX {
    internal partial class GeneralResources {

        /// <summary>
        /// Every property in this file passes its own name unchanged as the resource key, so
        /// renaming a property and its .resx entry must happen together. ResourceManager key
        /// matching is case-sensitive by default, so a change in case alone also breaks the lookup.
        /// </summary>
        internal static string MPC_Loss1 {
            get {
                // When resourceCulture is null, the lookup uses the thread's current UI culture.
                // It then falls back through parent cultures to the neutral resources. If no
                // culture in that chain has the key, the result is null, not an empty string.
                return ResourceManager.GetString("MPC_Loss1", resourceCulture);
            }
        }

        /// <summary>
        /// Nothing here is cached. Every read performs a fresh lookup, so a change to
        /// resourceCulture or the UI culture shows up on the next access.
        /// </summary>
        internal static string MPC_LossNeverToRecover {
            get {
                return ResourceManager.GetString("MPC_LossNeverToRecover", resourceCulture);
            }
        }

        internal static string MPC_NoRevAtAll {
            get {
                return ResourceManager.GetString("MPC_NoRevAtAll", resourceCulture);
            }
        }

        internal static string MPC_NothingToRecover {
            get {
                return ResourceManager.GetString("MPC_NothingToRecover", resourceCulture);
            }
        }

        /// <summary>
        /// If the neutral resources cannot be found at all, GetString throws
        /// MissingManifestResourceException rather than returning null. A missing key and a missing
        /// resource set therefore fail differently.
        /// </summary>
        internal static string MPC_NumberOfPiecesInMailing {
            get {
                return ResourceManager.GetString("MPC_NumberOfPiecesInMailing", resourceCulture);
            }
        }

        internal static string MPC_OverheadCostComponent {
            get {
                return ResourceManager.GetString("MPC_OverheadCostComponent", resourceCulture);
            }
        }

        internal static string MPC_Part1 {
            get {
                return ResourceManager.GetString("MPC_Part1", resourceCulture);
            }
        }

        internal static string MPC_Part2A {
            get {
                return ResourceManager.GetString("MPC_Part2A", resourceCulture);
            }
        }

        internal static string MPC_Part2B {
            get {
                return ResourceManager.GetString("MPC_Part2B", resourceCulture);
            }
        }

        internal static string MPC_Part3 {
            get {
                return ResourceManager.GetString("MPC_Part3", resourceCulture);
            }
        }

        internal static string MPC_PerMailingCosts {
            get {
                return ResourceManager.GetString("MPC_PerMailingCosts", resourceCulture);
            }
        }

        internal static string MPC_PerPieceCosts {
            get {
                return ResourceManager.GetString("MPC_PerPieceCosts", resourceCulture);
            }
        }

        internal static string MPC_PFC_Prompt1 {
            get {
                return ResourceManager.GetString("MPC_PFC_Prompt1", resourceCulture);
            }
        }

        internal static string MPC_PFC_Prompt2 {
            get {
                return ResourceManager.GetString("MPC_PFC_Prompt2", resourceCulture);
            }
        }

        internal static string MPC_PFC_Prompt3 {
            get {
                return ResourceManager.GetString("MPC_PFC_Prompt3", resourceCulture);
            }
        }

        internal static string MPC_PFCT_Prompt1 {
            get {
                return ResourceManager.GetString("MPC_PFCT_Prompt1", resourceCulture);
            }
        }

        internal static string MPC_PFCT_Prompt2 {
            get {
                return ResourceManager.GetString("MPC_PFCT_Prompt2", resourceCulture);
            }
        }

        internal static string MPC_PFCT_Prompt3 {
            get {
                return ResourceManager.GetString("MPC_PFCT_Prompt3", resourceCulture);
            }
        }

        internal static string MPC_Postage {
            get {
                return ResourceManager.GetString("MPC_Postage", resourceCulture);
            }
        }

        internal static string MPC_ProductFulfillmentCosts {
            get {
                return ResourceManager.GetString("MPC_ProductFulfillmentCosts", resourceCulture);
            }
        }

        internal static string MPC_Profit {
            get {
                return ResourceManager.GetString("MPC_Profit", resourceCulture);
            }
        }

        internal static string MPC_Profit1 {
            get {
                return ResourceManager.GetString("MPC_Profit1", resourceCulture);
            }
        }

        internal static string MPC_ProfitNeverToRecover {
            get {
                return ResourceManager.GetString("MPC_ProfitNeverToRecover", resourceCulture);
            }
        }

        /// <summary>
        /// The MPC_Rep entries are independent keys. A culture that translates only some of them
        /// mixes its own text with neutral-culture text for the rest.
        /// </summary>
        internal static string MPC_RepAddrLine {
            get {
                return ResourceManager.GetString("MPC_RepAddrLine", resourceCulture);
            }
        }

        internal static string MPC_RepCompanyName {
            get {
                return ResourceManager.GetString("MPC_RepCompanyName", resourceCulture);
            }
        }

        internal static string MPC_RepCostFulfillment {
            get {
                return ResourceManager.GetString("MPC_RepCostFulfillment", resourceCulture);
            }
        }

        internal static string MPC_RepCostIncurredAcceptingReturns {
            get {
                return ResourceManager.GetString("MPC_RepCostIncurredAcceptingReturns", resourceCulture);
            }
        }

        internal static string MPC_RepCostProductSold {
            get {
                return ResourceManager.GetString("MPC_RepCostProductSold", resourceCulture);
            }
        }

        internal static string MPC_RepDeptName {
            get {
                return ResourceManager.GetString("MPC_RepDeptName", resourceCulture);
            }
        }

        internal static string MPC_RepExpenseIncurredActualSale {
            get {
                return ResourceManager.GetString("MPC_RepExpenseIncurredActualSale", resourceCulture);
            }
        }

        internal static string MPC_RepExpenseOfMailing {
            get {
                return ResourceManager.GetString("MPC_RepExpenseOfMailing", resourceCulture);
            }
        }

        internal static string MPC_RepFulfillmentCostsForResponses {
            get {
                return ResourceManager.GetString("MPC_RepFulfillmentCostsForResponses", resourceCulture);
            }
        }

        internal static string MPC_RepGrossIncomeFromSale {
            get {
                return ResourceManager.GetString("MPC_RepGrossIncomeFromSale", resourceCulture);
            }
        }

        internal static string MPC_RepGrossProfitFromSale {
            get {
                return ResourceManager.GetString("MPC_RepGrossProfitFromSale", resourceCulture);
            }
        }

        internal static string MPC_RepGrossRevenueFromSale {
            get {
                return ResourceManager.GetString("MPC_RepGrossRevenueFromSale", resourceCulture);
            }
        }

        internal static string MPC_RepIncomeFromSalePrice {
            get {
                return ResourceManager.GetString("MPC_RepIncomeFromSalePrice", resourceCulture);
            }
        }

        internal static string MPC_RepIncomeShippingHandlingFee {
            get {
                return ResourceManager.GetString("MPC_RepIncomeShippingHandlingFee", resourceCulture);
            }
        }

        internal static string MPC_RepLossFromSaleOfProducts {
            get {
                return ResourceManager.GetString("MPC_RepLossFromSaleOfProducts", resourceCulture);
            }
        }

        internal static string MPC_RepName {
            get {
                return ResourceManager.GetString("MPC_RepName", resourceCulture);
            }
        }

        internal static string MPC_RepNumberOfSalesNeeded {
            get {
                return ResourceManager.GetString("MPC_RepNumberOfSalesNeeded", resourceCulture);
            }
        }

        internal static string MPC_RepPercentOfSalesNeeded {
            get {
                return ResourceManager.GetString("MPC_RepPercentOfSalesNeeded", resourceCulture);
            }
        }

        internal static string MPC_RepPrintoutPrepared {
            get {
                return ResourceManager.GetString("MPC_RepPrintoutPrepared", resourceCulture);
            }
        }

        internal static string MPC_RepProductCostForActuallySoldUnits {
            get {
                return ResourceManager.GetString("MPC_RepProductCostForActuallySoldUnits", resourceCulture);
            }
        }

        internal static string MPC_RepProfitFromSaleOfProducts {
            get {
                return ResourceManager.GetString("MPC_RepProfitFromSaleOfProducts", resourceCulture);
            }
        }

        internal static string MPC_RepSalePricePerUnitSold {
            get {
                return ResourceManager.GetString("MPC_RepSalePricePerUnitSold", resourceCulture);
            }
        }

        internal static string MPC_RepShippingHandlingFee {
            get {
                return ResourceManager.GetString("MPC_RepShippingHandlingFee", resourceCulture);
            }
        }

        internal static string MPC_RepTotalCostSingleSale {
            get {
                return ResourceManager.GetString("MPC_RepTotalCostSingleSale", resourceCulture);
            }
        }

        internal static string MPC_RevNeverToRecover {
            get {
                return ResourceManager.GetString("MPC_RevNeverToRecover", resourceCulture);
            }
        }

        internal static string MPC_SalesRevenue {
            get {
                return ResourceManager.GetString("MPC_SalesRevenue", resourceCulture);
            }
        }

        internal static string MPC_SinglePiece {
            get {
                return ResourceManager.GetString("MPC_SinglePiece", resourceCulture);
            }
        }

        internal static string MPC_ToBreakEven {
            get {
                return ResourceManager.GetString("MPC_ToBreakEven", resourceCulture);
            }
        }

        internal static string MPC_ToBreakEven1 {
            get {
                return ResourceManager.GetString("MPC_ToBreakEven1", resourceCulture);
            }
        }

        internal static string MPC_ToRecover {
            get {
                return ResourceManager.GetString("MPC_ToRecover", resourceCulture);
            }
        }

        internal static string MPC_ToRecoverGrossRev {
            get {
                return ResourceManager.GetString("MPC_ToRecoverGrossRev", resourceCulture);
            }
        }

        internal static string MPC_ToShowAProfit {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfit", resourceCulture);
            }
        }

        internal static string MPC_ToShowAProfit1 {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfit1", resourceCulture);
            }
        }

        internal static string MPC_ToShowAProfitExpenses {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfitExpenses", resourceCulture);
            }
        }

        internal static string MPC_ToShowAProfitIncome {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfitIncome", resourceCulture);
            }
        }

        internal static string MPC_ToShowAProfitOverall {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfitOverall", resourceCulture);
            }
        }

        internal static string MPC_TotalCostOf1Sale {
            get {
                return ResourceManager.GetString("MPC_TotalCostOf1Sale", resourceCulture);
            }
        }

        internal static string MPC_TotalCostOfMailing {
            get {
                return ResourceManager.GetString("MPC_TotalCostOfMailing", resourceCulture);
            }
        }

        /// <summary>
        /// The key "None" is looked up as an ordinary string, with no link to any enum member of
        /// the same name.
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }

        internal static string NoScale {
            get {
                return ResourceManager.GetString("NoScale", resourceCulture);
            }
        }

        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }

        /// <summary>
        /// The lowercase names are the keys themselves. Renaming "of" to "Of" without changing the
        /// .resx entry makes the lookup return null.
        /// </summary>
        internal static string of {
            get {
                return ResourceManager.GetString("of", resourceCulture);
            }
        }

        /// <summary>
        /// OK and Okay are two separate keys that resolve independently. Each culture can give them
        /// different text, and filling one never fills the other.
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }

        internal static string Okay {
            get {
                return ResourceManager.GetString("Okay", resourceCulture);
            }
        }

        internal static string Or {
            get {
                return ResourceManager.GetString("Or", resourceCulture);
            }
        }

        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }

        internal static string OZ {
            get {
                return ResourceManager.GetString("OZ", resourceCulture);
            }
        }

        internal static string Package {
            get {
                return ResourceManager.GetString("Package", resourceCulture);
            }
        }

        /// <summary>
        /// ParenLeft and ParentRight are read under exactly these spellings. Changing either the
        /// property or the .resx key alone leaves the other side unmatched.
        /// </summary>
        internal static string ParenLeft {
            get {
                return ResourceManager.GetString("ParenLeft", resourceCulture);
            }
        }

        internal static string ParentRight {
            get {
                return ResourceManager.GetString("ParentRight", resourceCulture);
            }
        }

        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }

        internal static string Percentage {
            get {
                return ResourceManager.GetString("Percentage", resourceCulture);
            }
        }

        internal static string Phone {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }

        internal static string PostalBusinessCompanionOEMCaption {
            get {
                return ResourceManager.GetString("PostalBusinessCompanionOEMCaption", resourceCulture);
            }
        }

        internal static string PrefMyStuff {
            get {
                return ResourceManager.GetString("PrefMyStuff", resourceCulture);
            }
        }

        internal static string QuestionSymbol {
            get {
                return ResourceManager.GetString("QuestionSymbol", resourceCulture);
            }
        }

        internal static string RateCompareToolCaption {
            get {
                return ResourceManager.GetString("RateCompareToolCaption", resourceCulture);
            }
        }

        internal static string records {
            get {
                return ResourceManager.GetString("records", resourceCulture);
            }
        }

        internal static string ReportProfile {
            get {
                return ResourceManager.GetString("ReportProfile", resourceCulture);
            }
        }

        /// <summary>
        /// Callers get whatever text the entry holds, including an empty string if that is what was
        /// stored. Only a missing key produces null.
        /// </summary>
        internal static string s {
            get {
                return ResourceManager.GetString("s", resourceCulture);
            }
        }

        /// <summary>
        /// Each culture's resource set can supply its own value for this entry. The text returned
        /// follows the culture chain like any label.
        /// </summary>
        internal static string SC_OnlineHelpURL {
            get {
                return ResourceManager.GetString("SC_OnlineHelpURL", resourceCulture);
            }
        }

        internal static string ScaleCompanionName {
            get {
                return ResourceManager.GetString("ScaleCompanionName", resourceCulture);
            }
        }

        internal static string ScaleCompanionOEMCaption {
            get {
                return ResourceManager.GetString("ScaleCompanionOEMCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The zeroable and not-zeroable tooltips are separate keys. Changing one leaves the other
        /// untouched.
        /// </summary>
        internal static string ScaleCompanionScaleIsZeroableToolTip {
            get {
                return ResourceManager.GetString("ScaleCompanionScaleIsZeroableToolTip", resourceCulture);
            }
        }

        internal static string ScaleCompanionScaleNotZeroableToolTip {
            get {
                return ResourceManager.GetString("ScaleCompanionScaleNotZeroableToolTip", resourceCulture);
            }
        }

        internal static string ScaleManagerName {
            get {
                return ResourceManager.GetString("ScaleManagerName", resourceCulture);
            }
        }

        internal static string ScaleNotConnected {
            get {
                return ResourceManager.GetString("ScaleNotConnected", resourceCulture);
            }
        }

        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        /// <summary>
        /// These security labels are display text fetched per read. Nothing in this accessor ties
        /// them to any access check.
        /// </summary>
        internal static string SecureNoAccess {
            get {
                return ResourceManager.GetString("SecureNoAccess", resourceCulture);
            }
        }

        internal static string SecureReadOnly {
            get {
                return ResourceManager.GetString("SecureReadOnly", resourceCulture);
            }
        }

        internal static string SecurityGroup {
            get {
                return ResourceManager.GetString("SecurityGroup", resourceCulture);
            }
        }

        internal static string SecurityProgram {
            get {
                return ResourceManager.GetString("SecurityProgram", resourceCulture);
            }
        }

        internal static string SelectEMailAddress {
            get {
                return ResourceManager.GetString("SelectEMailAddress", resourceCulture);
            }
        }

        internal static string SelectPrinter {
            get {
                return ResourceManager.GetString("SelectPrinter", resourceCulture);
            }
        }

        internal static string SelectReport {
            get {
                return ResourceManager.GetString("SelectReport", resourceCulture);
            }
        }

        internal static string SetColumnData {
            get {
                return ResourceManager.GetString("SetColumnData", resourceCulture);
            }
        }
    }
}
