namespace daltebex.MsgX {
    internal partial class GeneralResources {

        internal static string MPC_Loss1 {
            get {
                return ResourceManager.GetString("MPC_Loss1", d);
            }
        }

        internal static string MPC_LossNeverToRecover {
            get {
                return ResourceManager.GetString("MPC_LossNeverToRecover", d);
            }
        }

        internal static string MPC_NoRevAtAll {
            get {
                return ResourceManager.GetString("MPC_NoRevAtAll", d);
            }
        }

        internal static string MPC_NothingToRecover {
            get {
                return ResourceManager.GetString("MPC_NothingToRecover", d);
            }
        }

        internal static string MPC_NumberOfPiecesInMailing {
            get {
                return ResourceManager.GetString("MPC_NumberOfPiecesInMailing", d);
            }
        }

        internal static string MPC_OverheadCostComponent {
            get {
                return ResourceManager.GetString("MPC_OverheadCostComponent", d);
            }
        }

        internal static string MPC_Part1 {
            get {
                return ResourceManager.GetString("MPC_Part1", d);
            }
        }

        internal static string MPC_Part2A {
            get {
                return ResourceManager.GetString("MPC_Part2A", d);
            }
        }

        internal static string MPC_Part2B {
            get {
                return ResourceManager.GetString("MPC_Part2B", d);
            }
        }

        internal static string MPC_Part3 {
            get {
                return ResourceManager.GetString("MPC_Part3", d);
            }
        }

        internal static string MPC_PerMailingCosts {
            get {
                return ResourceManager.GetString("MPC_PerMailingCosts", d);
            }
        }

        internal static string MPC_PerPieceCosts {
            get {
                return ResourceManager.GetString("MPC_PerPieceCosts", d);
            }
        }

        internal static string MPC_PFC_Prompt1 {
            get {
                return ResourceManager.GetString("MPC_PFC_Prompt1", d);
            }
        }

        internal static string MPC_PFC_Prompt2 {
            get {
                return ResourceManager.GetString("MPC_PFC_Prompt2", d);
            }
        }

        internal static string MPC_PFC_Prompt3 {
            get {
                return ResourceManager.GetString("MPC_PFC_Prompt3", d);
            }
        }

        internal static string MPC_PFCT_Prompt1 {
            get {
                return ResourceManager.GetString("MPC_PFCT_Prompt1", d);
            }
        }

        internal static string MPC_PFCT_Prompt2 {
            get {
                return ResourceManager.GetString("MPC_PFCT_Prompt2", d);
            }
        }

        internal static string MPC_PFCT_Prompt3 {
            get {
                return ResourceManager.GetString("MPC_PFCT_Prompt3", d);
            }
        }

        internal static string MPC_Postage {
            get {
                return ResourceManager.GetString("MPC_Postage", d);
            }
        }

        internal static string MPC_ProductFulfillmentCosts {
            get {
                return ResourceManager.GetString("MPC_ProductFulfillmentCosts", d);
            }
        }

        internal static string MPC_Profit {
            get {
                return ResourceManager.GetString("MPC_Profit", d);
            }
        }

        internal static string MPC_Profit1 {
            get {
                return ResourceManager.GetString("MPC_Profit1", d);
            }
        }

        internal static string MPC_ProfitNeverToRecover {
            get {
                return ResourceManager.GetString("MPC_ProfitNeverToRecover", d);
            }
        }

        internal static string MPC_RepAddrLine {
            get {
                return ResourceManager.GetString("MPC_RepAddrLine", d);
            }
        }

        internal static string MPC_RepCompanyName {
            get {
                return ResourceManager.GetString("MPC_RepCompanyName", d);
            }
        }

        internal static string MPC_RepCostFulfillment {
            get {
                return ResourceManager.GetString("MPC_RepCostFulfillment", d);
            }
        }

        internal static string MPC_RepCostIncurredAcceptingReturns {
            get {
                return ResourceManager.GetString("MPC_RepCostIncurredAcceptingReturns", d);
            }
        }

        internal static string MPC_RepCostProductSold {
            get {
                return ResourceManager.GetString("MPC_RepCostProductSold", d);
            }
        }

        internal static string MPC_RepDeptName {
            get {
                return ResourceManager.GetString("MPC_RepDeptName", d);
            }
        }

        internal static string MPC_RepExpenseIncurredActualSale {
            get {
                return ResourceManager.GetString("MPC_RepExpenseIncurredActualSale", d);
            }
        }

        internal static string MPC_RepExpenseOfMailing {
            get {
                return ResourceManager.GetString("MPC_RepExpenseOfMailing", d);
            }
        }

        internal static string MPC_RepFulfillmentCostsForResponses {
            get {
                return ResourceManager.GetString("MPC_RepFulfillmentCostsForResponses", d);
            }
        }

        internal static string MPC_RepGrossIncomeFromSale {
            get {
                return ResourceManager.GetString("MPC_RepGrossIncomeFromSale", d);
            }
        }

        internal static string MPC_RepGrossProfitFromSale {
            get {
                return ResourceManager.GetString("MPC_RepGrossProfitFromSale", d);
            }
        }

        internal static string MPC_RepGrossRevenueFromSale {
            get {
                return ResourceManager.GetString("MPC_RepGrossRevenueFromSale", d);
            }
        }

        internal static string MPC_RepIncomeFromSalePrice {
            get {
                return ResourceManager.GetString("MPC_RepIncomeFromSalePrice", d);
            }
        }

        internal static string MPC_RepIncomeShippingHandlingFee {
            get {
                return ResourceManager.GetString("MPC_RepIncomeShippingHandlingFee", d);
            }
        }

        internal static string MPC_RepLossFromSaleOfProducts {
            get {
                return ResourceManager.GetString("MPC_RepLossFromSaleOfProducts", d);
            }
        }

        internal static string MPC_RepName {
            get {
                return ResourceManager.GetString("MPC_RepName", d);
            }
        }

        internal static string MPC_RepNumberOfSalesNeeded {
            get {
                return ResourceManager.GetString("MPC_RepNumberOfSalesNeeded", d);
            }
        }

        internal static string MPC_RepPercentOfSalesNeeded {
            get {
                return ResourceManager.GetString("MPC_RepPercentOfSalesNeeded", d);
            }
        }

        internal static string MPC_RepPrintoutPrepared {
            get {
                return ResourceManager.GetString("MPC_RepPrintoutPrepared", d);
            }
        }

        internal static string MPC_RepProductCostForActuallySoldUnits {
            get {
                return ResourceManager.GetString("MPC_RepProductCostForActuallySoldUnits", d);
            }
        }

        internal static string MPC_RepProfitFromSaleOfProducts {
            get {
                return ResourceManager.GetString("MPC_RepProfitFromSaleOfProducts", d);
            }
        }

        internal static string MPC_RepSalePricePerUnitSold {
            get {
                return ResourceManager.GetString("MPC_RepSalePricePerUnitSold", d);
            }
        }

        internal static string MPC_RepShippingHandlingFee {
            get {
                return ResourceManager.GetString("MPC_RepShippingHandlingFee", d);
            }
        }

        internal static string MPC_RepTotalCostSingleSale {
            get {
                return ResourceManager.GetString("MPC_RepTotalCostSingleSale", d);
            }
        }

        internal static string MPC_RevNeverToRecover {
            get {
                return ResourceManager.GetString("MPC_RevNeverToRecover", d);
            }
        }

        internal static string MPC_SalesRevenue {
            get {
                return ResourceManager.GetString("MPC_SalesRevenue", d);
            }
        }

        internal static string MPC_SinglePiece {
            get {
                return ResourceManager.GetString("MPC_SinglePiece", d);
            }
        }

        internal static string MPC_ToBreakEven {
            get {
                return ResourceManager.GetString("MPC_ToBreakEven", d);
            }
        }

        internal static string MPC_ToBreakEven1 {
            get {
                return ResourceManager.GetString("MPC_ToBreakEven1", d);
            }
        }

        internal static string MPC_ToRecover {
            get {
                return ResourceManager.GetString("MPC_ToRecover", d);
            }
        }

        internal static string MPC_ToRecoverGrossRev {
            get {
                return ResourceManager.GetString("MPC_ToRecoverGrossRev", d);
            }
        }

        internal static string MPC_ToShowAProfit {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfit", d);
            }
        }

        internal static string MPC_ToShowAProfit1 {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfit1", d);
            }
        }

        internal static string MPC_ToShowAProfitExpenses {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfitExpenses", d);
            }
        }

        internal static string MPC_ToShowAProfitIncome {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfitIncome", d);
            }
        }

        internal static string MPC_ToShowAProfitOverall {
            get {
                return ResourceManager.GetString("MPC_ToShowAProfitOverall", d);
            }
        }

        internal static string MPC_TotalCostOf1Sale {
            get {
                return ResourceManager.GetString("MPC_TotalCostOf1Sale", d);
            }
        }

        internal static string MPC_TotalCostOfMailing {
            get {
                return ResourceManager.GetString("MPC_TotalCostOfMailing", d);
            }
        }

        internal static string None {
            get {
                return ResourceManager.GetString("None", d);
            }
        }

        internal static string NoScale {
            get {
                return ResourceManager.GetString("NoScale", d);
            }
        }

        internal static string Number {
            get {
                return ResourceManager.GetString("Number", d);
            }
        }

        internal static string of {
            get {
                return ResourceManager.GetString("of", d);
            }
        }

        internal static string OK {
            get {
                return ResourceManager.GetString("OK", d);
            }
        }

        internal static string Okay {
            get {
                return ResourceManager.GetString("Okay", d);
            }
        }

        internal static string Or {
            get {
                return ResourceManager.GetString("Or", d);
            }
        }

        internal static string Output {
            get {
                return ResourceManager.GetString("Output", d);
            }
        }

        internal static string OZ {
            get {
                return ResourceManager.GetString("OZ", d);
            }
        }

        internal static string Package {
            get {
                return ResourceManager.GetString("Package", d);
            }
        }

        internal static string ParenLeft {
            get {
                return ResourceManager.GetString("ParenLeft", d);
            }
        }

        internal static string ParentRight {
            get {
                return ResourceManager.GetString("ParentRight", d);
            }
        }

        internal static string Password {
            get {
                return ResourceManager.GetString("Password", d);
            }
        }

        internal static string Percentage {
            get {
                return ResourceManager.GetString("Percentage", d);
            }
        }

        internal static string Phone {
            get {
                return ResourceManager.GetString("Phone", d);
            }
        }

        internal static string PostalBusinessCompanionOEMCaption {
            get {
                return ResourceManager.GetString("PostalBusinessCompanionOEMCaption", d);
            }
        }

        internal static string PrefMyStuff {
            get {
                return ResourceManager.GetString("PrefMyStuff", d);
            }
        }

        internal static string QuestionSymbol {
            get {
                return ResourceManager.GetString("QuestionSymbol", d);
            }
        }

        internal static string RateCompareToolCaption {
            get {
                return ResourceManager.GetString("RateCompareToolCaption", d);
            }
        }

        internal static string records {
            get {
                return ResourceManager.GetString("records", d);
            }
        }

        internal static string ReportProfile {
            get {
                return ResourceManager.GetString("ReportProfile", d);
            }
        }

        internal static string s {
            get {
                return ResourceManager.GetString("s", d);
            }
        }

        internal static string SC_OnlineHelpURL {
            get {
                return ResourceManager.GetString("SC_OnlineHelpURL", d);
            }
        }

        internal static string ScaleCompanionName {
            get {
                return ResourceManager.GetString("ScaleCompanionName", d);
            }
        }

        internal static string ScaleCompanionOEMCaption {
            get {
                return ResourceManager.GetString("ScaleCompanionOEMCaption", d);
            }
        }

        internal static string ScaleCompanionScaleIsZeroableToolTip {
            get {
                return ResourceManager.GetString("ScaleCompanionScaleIsZeroableToolTip", d);
            }
        }

        internal static string ScaleCompanionScaleNotZeroableToolTip {
            get {
                return ResourceManager.GetString("ScaleCompanionScaleNotZeroableToolTip", d);
            }
        }

        internal static string ScaleManagerName {
            get {
                return ResourceManager.GetString("ScaleManagerName", d);
            }
        }

        internal static string ScaleNotConnected {
            get {
                return ResourceManager.GetString("ScaleNotConnected", d);
            }
        }

        internal static string Search {
            get {
                return ResourceManager.GetString("Search", d);
            }
        }

        internal static string SecureNoAccess {
            get {
                return ResourceManager.GetString("SecureNoAccess", d);
            }
        }

        internal static string SecureReadOnly {
            get {
                return ResourceManager.GetString("SecureReadOnly", d);
            }
        }

        internal static string SecurityGroup {
            get {
                return ResourceManager.GetString("SecurityGroup", d);
            }
        }

        internal static string SecurityProgram {
            get {
                return ResourceManager.GetString("SecurityProgram", d);
            }
        }

        internal static string SelectEMailAddress {
            get {
                return ResourceManager.GetString("SelectEMailAddress", d);
            }
        }

        internal static string SelectPrinter {
            get {
                return ResourceManager.GetString("SelectPrinter", d);
            }
        }

        internal static string SelectReport {
            get {
                return ResourceManager.GetString("SelectReport", d);
            }
        }

        internal static string SetColumnData {
            get {
                return ResourceManager.GetString("SetColumnData", d);
            }
        }
    }
}
