/*
 * Fills the grid named xamReportViewGrid with a new list of report items of random length on each
 * button click, and flags up to the last three items as summary rows.
 */
using Infragistics.Windows.DataPresenter;
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace xamDataGridFixedRowsIssue
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            ObservableCollection<ReportResultItem> items = new ObservableCollection<ReportResultItem>();

            // Next(100) returns 0 to 99, so the list can be empty, and each click replaces the
            // grid's source with a new collection.
            int count = new Random().Next(100);

            for (int i = 0; i < count; i++)
            {
                items.Add(new ReportResultItem()
                {
                    ClientName = "Client # " + i,
                    Date1Balance = 252,
                    IsSummaryRow = false,
                });
            }

            //Last three items should be fixed
            if (items.Count > 0)
                items[items.Count - 1].IsSummaryRow = true;

            // Each guard checks that enough items exist; with a count of 2, only indexes 1 and 0
            // are flagged, and with 0 none are.
            if (items.Count > 1)
                items[items.Count - 2].IsSummaryRow = true;

            if (items.Count > 2)
                items[items.Count - 3].IsSummaryRow = true;

            xamReportViewGrid.DataSource = items;
        }
    }
}
