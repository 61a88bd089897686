/*
 * Answers whether each optional feature is available in the running edition. It tests the product
 * ID set by Initialize against the tier each feature requires. Country is stored alongside it for
 * other code to read.
 */
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.Core
{
    /// <summary>
    /// Features of the edition. Each one belongs to a tier of ProductIds (MinimalFeatures ..
    /// AllFeatures) and is on when the product is in that tier. All are off until Initialize runs.
    /// </summary>
    public static class ProductFeature
    {
        public static bool BatchProcessing => Has(ProductIds.AdvancedFeatures);

        public static bool Branch => Has(ProductIds.AdvancedFeatures);

        public static bool Clone => Has(ProductIds.MediumFeatures);

        public static bool Company => Has(ProductIds.MediumFeatures);

        public static Country Country { get; private set; }

        public static bool DatabaseStructure => Has(ProductIds.AllFeatures);

        public static bool Document => Has(ProductIds.AdvancedFeatures);

        public static bool ImportEmployees => Has(ProductIds.MediumFeatures);

        public static bool MessageAndNotice => Has(ProductIds.AdvancedFeatures);

        public static bool PayrollExport => Has(ProductIds.MediumFeatures);

        public static bool PCInterfaceableStandaloneTimeClocks => Has(ProductIds.MinimalFeatures);

        public static ProductIds ProductId { get; private set; }

        public static bool ReportDesign => Has(ProductIds.MediumFeatures);

        public static bool Service => Has(ProductIds.MediumFeatures);

        public static bool SomeEmployeeFilters => Has(ProductIds.AdvancedFeatures);

        public static bool Sorter => Has(ProductIds.MediumFeatures);

        public static bool SpreadsheetCharts => Has(ProductIds.AdvancedFeatures);

        public static bool TimeClock => Has(ProductIds.MinimalFeatures);

        public static bool User => Has(ProductIds.MediumFeatures);

        /// <summary>
        /// Call this at start-up before reading any feature; the setup program's Main calls it
        /// before building its connection.
        /// </summary>
        public static void Initialize(ProductIds productId, Country country)
        {
            ProductId = productId;
            Country = country;
        }

        /// <summary>
        /// This is a bitwise AND: a feature is on when the product ID shares at least one bit with
        /// its tier value, so ProductIds is treated as a set of flags.
        /// </summary>
        private static bool Has(ProductIds tier) => (tier & ProductId) != ProductIds.Null;
    }
}
