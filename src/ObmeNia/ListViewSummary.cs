namespace ObmeNia
{
    /// <summary>
    /// A column that UtilityFunction.ListViewSum totals, and the ToString format of its total.
    /// </summary>
    public class ListViewSummary
    {
        public int column_index;
        public string decimal_format;
    }
}
