// Stand-in for Infragistics' data grid (Infragistics.Windows.DataPresenter), which no registry here
// serves. It holds only what this program calls: the grid shows its rows through WPF's own DataGrid
// and keeps one Record per row, whose FixedLocation is stored but not drawn as a fixed row.
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
    public enum FixedRecordLocation
    {
        Scrollable,
        FixedToBottom
    }

    public class Record
    {
        public FixedRecordLocation FixedLocation { get; set; }
    }

    public class XamDataGrid : DataGrid
    {
        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register("DataSource", typeof(IEnumerable), typeof(XamDataGrid),
               new PropertyMetadata(null, new PropertyChangedCallback(DataSourceChanged)));

        public XamDataGrid()
        {
            ViewableRecords = new List<Record>();
        }

        public IEnumerable DataSource
        {
            get { return (IEnumerable)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        /// <summary>
        /// One record per item of DataSource, in its order.
        /// </summary>
        public IList<Record> ViewableRecords { get; private set; }

        /// <summary>
        /// Rebuilds ViewableRecords before anything bound to DataSource hears of the new list.
        /// </summary>
        private static void DataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (XamDataGrid)d;
            var source = (IEnumerable)e.NewValue;
            var records = new List<Record>();

            if (source != null)
            {
                foreach (var item in source)
                    records.Add(new Record());
            }

            grid.ViewableRecords = records;
            grid.ItemsSource = source;
        }
    }
}
