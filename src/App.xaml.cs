using System.Windows;

namespace xamDataGridFixedRowsIssue
{
    public partial class App : Application
    {
    }
}
