// Stands in for the AjaxControlToolkit library (CalendarExtender, FilteredTextBoxExtender, FilterTypes,
// AutoCompleteExtender, CollapsiblePanelExtender). Written from this program's callers (the compiled
// pages in src/ASP): only the members they set. These keep their settings and add nothing to the page:
// dates are typed in, any character can be typed, no completion list is offered, the panel stays open.
using System;

namespace AjaxControlToolkit
{
    public class CalendarExtender : ExtenderControlBase
    {
        public string Format { get; set; }

        public string CssClass { get; set; }
    }

    [Flags]
    public enum FilterTypes
    {
        Numbers = 1,
        LowercaseLetters = 2,
        UppercaseLetters = 4,
        Custom = 8
    }

    public class FilteredTextBoxExtender : ExtenderControlBase
    {
        public FilterTypes FilterType { get; set; }

        public string ValidChars { get; set; }
    }

    public class AutoCompleteExtender : ExtenderControlBase
    {
        public bool Enabled { get; set; }

        public string ServicePath { get; set; }

        public string ServiceMethod { get; set; }

        public int MinimumPrefixLength { get; set; }

        public int CompletionInterval { get; set; }

        public bool EnableCaching { get; set; }

        public int CompletionSetCount { get; set; }

        public string DelimiterCharacters { get; set; }

        public string CompletionListCssClass { get; set; }

        public string CompletionListItemCssClass { get; set; }

        public string CompletionListHighlightedItemCssClass { get; set; }
    }

    public class CollapsiblePanelExtender : ExtenderControlBase
    {
        public string CollapseControlID { get; set; }

        public string ExpandControlID { get; set; }

        public string TextLabelID { get; set; }

        public string ImageControlID { get; set; }

        public bool Collapsed { get; set; }

        public int CollapsedSize { get; set; }

        public string CollapsedImage { get; set; }

        public string ExpandedImage { get; set; }
    }
}
