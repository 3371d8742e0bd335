/*
 * Pins to the bottom of an attached XamDataGrid each record whose item has a true boolean in the
 * property named by FixedRowFieldName. All the work happens in the DataSource change callback.
 * When a non-null list is assigned and a field name is set, it walks the grid's viewable records
 * from last to first. For each one, it reads that property by reflection on the item at the same
 * index in the list, and sets FixedToBottom on records that match. FixedRowFieldName must be set
 * before DataSource changes, because changing the field name alone triggers nothing.
 */
using Infragistics.Windows.DataPresenter;
using System.Collections;
using System.Windows;
using System.Windows.Interactivity;

namespace xamDataGridFixedRowsIssue
{
    /// <summary>
    /// Ensures rows with given FixedRowFieldName that have a value true are displayed at bottom of the xamDataGrid
    /// </summary>
    public class XamDataGridFixedRowBehaviour : Behavior<XamDataGrid>
    {
        public static readonly DependencyProperty DataSourceProperty = DependencyProperty.Register("DataSource", typeof(IList), typeof(XamDataGridFixedRowBehaviour),
               new PropertyMetadata(null, new PropertyChangedCallback(DataSourceChanged)));

        public static readonly DependencyProperty FixedRowFieldNameProperty = DependencyProperty.Register("FixedRowFieldName", typeof(string), typeof(XamDataGridFixedRowBehaviour), new PropertyMetadata(null));

        public IList DataSource
        {
            get { return (IList)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        /// <summary>
        /// The name of the property in DataSource that contains a boolean to determine of a fixed record
        /// </summary>
        public string FixedRowFieldName
        {
            get { return (string)GetValue(FixedRowFieldNameProperty); }
            set { SetValue(FixedRowFieldNameProperty, value); }
        }

        private static void DataSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var source = e.NewValue as IList;

            if (source == null)
                return;

            var fixedRowComponent = d as XamDataGridFixedRowBehaviour;

            if (fixedRowComponent == null)
                return;

            if (string.IsNullOrWhiteSpace(fixedRowComponent.FixedRowFieldName))
                return;

            var grid = fixedRowComponent.AssociatedObject;

            // The grid's current viewable record count, not the list's count, bounds the loop, so
            // list index i is paired with viewable record i.
            var currentRecordCount = grid.ViewableRecords.Count;

            //get last item in ViewableRecords
            for (int i = currentRecordCount - 1; i >= 0; i--)
            {
                var item = source[i];

                var propertyInfo = item.GetType().GetProperty(fixedRowComponent.FixedRowFieldName);

                var value = propertyInfo.GetValue(item, null);

                if (value != null)
                {
                    bool isSummaryRow;

                    // The value's text is parsed, so a bool, or any value whose ToString gives
                    // "True" or "False", counts; values that cannot be parsed are skipped, and
                    // false leaves the record's location unchanged.
                    if (bool.TryParse(value.ToString(), out isSummaryRow))
                    {
                        if (isSummaryRow)
                        {
                            grid.ViewableRecords[i].FixedLocation = FixedRecordLocation.FixedToBottom;
                        }
                    }
                }
            }
        }
    }
}
