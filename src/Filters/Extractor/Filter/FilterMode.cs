namespace Filters.Extractor.Filter
{
    /// <summary>
    /// How a piece of the filter is read: Plus/Moins for dynamic parts, Inclure/Exclure for a period,
    /// Include_In_Filter/Exclude_From_Filter for a date.
    /// </summary>
    public enum FilterMode
    {
        Plus,
        Moins,
        Inclure,
        Exclure,
        Include_In_Filter,
        Exclude_From_Filter
    }
}
