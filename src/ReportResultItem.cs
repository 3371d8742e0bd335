/*
 * Plain row model for the grid; IsSummaryRow marks the rows to pin.
 */
namespace xamDataGridFixedRowsIssue
{
    public class ReportResultItem
    {
        public string ClientName { get; set; }
        public double Date1Balance { get; set; }
        public bool IsSummaryRow { get; set; }
    }
}
