using System.Linq;
using DevExpress.Utils;

namespace talneRa
{
    /// <summary>
    /// Builds the super tooltip of an apply/assign button from its text pieces: the title joins
    /// beginning, object reference and ending, the content joins beginning, article, object
    /// reference and ending, and an optional footer follows after a separator.
    /// </summary>
    public class SuperToolTipBuilder
    {
        public string TitleBeginning { get; set; } = string.Empty;
        public string TitleObjectReference { get; set; } = string.Empty;
        public string TitleEnding { get; set; } = string.Empty;
        public string ContentBeginning { get; set; } = string.Empty;
        public string ContentObjectArticle { get; set; } = string.Empty;
        public string ContentObjectReference { get; set; } = string.Empty;
        public string ContentEnding { get; set; } = string.Empty;
        public string Footer { get; set; } = string.Empty;
        public bool UseRegularFontFooter { get; set; }

        public SuperToolTip BuildSuperToolTip()
        {
            SuperToolTip superToolTip = new SuperToolTip();
            superToolTip.Items.AddTitle(Join(TitleBeginning, TitleObjectReference, TitleEnding));
            superToolTip.Items.Add(Join(ContentBeginning, ContentObjectArticle, ContentObjectReference, ContentEnding));
            if (!string.IsNullOrEmpty(Footer))
            {
                superToolTip.Items.Add(new ToolTipSeparatorItem());
                if (UseRegularFontFooter)
                    superToolTip.Items.Add(Footer);
                else
                    superToolTip.Items.AddTitle(Footer);
            }
            return superToolTip;
        }

        private static string Join(params string[] parts)
        {
            return string.Join(" ", parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
        }
    }
}
