// Stands in for the AjaxControlToolkit library (CalendarExtender, FilteredTextBoxExtender, FilterTypes,
// AutoCompleteExtender, CollapsiblePanelExtender). Written from this program's callers (the compiled
// pages in src/ASP): only the members they set. All but AutoCompleteExtender keep their settings and add
// nothing to the page: dates are typed in, any character can be typed, the panel stays open.
using System;
using System.Web.UI;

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

        // Once the box holds MinimumPrefixLength characters and the typing pauses for CompletionInterval ms,
        // posts {prefixText, count} as JSON to ServicePath/ServiceMethod (the page's own path when ServicePath
        // is empty) and offers the answer's list under the box as a datalist; choosing one puts it in the box.
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Control target = FindNamed(TargetControlID);
            if (!Enabled || target == null)
            {
                return;
            }
            string url = (string.IsNullOrEmpty(ServicePath) ? Page.Request.FilePath : ResolveUrl(ServicePath)) + "/" + ServiceMethod;
            RegisterScript("(function(){var t=document.getElementById('" + target.ClientID + "');if(!t)return;var w,l=document.createElement('datalist');"
                + "l.id=t.id+'_list';t.parentNode.appendChild(l);t.setAttribute('list',l.id);t.setAttribute('autocomplete','off');"
                + "t.addEventListener('input',function(){clearTimeout(w);if(t.value.length<" + MinimumPrefixLength + ")return;w=setTimeout(function(){"
                + "var x=new XMLHttpRequest();x.open('POST','" + url + "');x.setRequestHeader('Content-Type','application/json; charset=utf-8');"
                + "x.onload=function(){if(x.status!=200)return;l.innerHTML='';JSON.parse(x.responseText).d.forEach(function(s){"
                + "var o=document.createElement('option');o.value=s;l.appendChild(o);});};"
                + "x.send(JSON.stringify({prefixText:t.value,count:" + CompletionSetCount + "}));}," + CompletionInterval + ");});})();");
        }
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
