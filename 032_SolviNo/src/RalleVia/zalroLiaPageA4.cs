/*
 * Couples a page template with start and end print positions for an A4 page; this class only
 * stores the two positions, and printing is handed on to the template.
 */
namespace RalleVia {
    public class zalroLiaPageA4 {

        private zalroLiaPageTemplate template;

        private double startPrintSpace;


        private double endPrintSpace;

        public zalroLiaPageA4() {
        }

        public zalroLiaPageTemplate _Template {
            get { return this.template; }
            set { this.template = value; }
        }


        public double _EndPrintSpace {
            get { return this.endPrintSpace; }
            set { this.endPrintSpace = value; }
        }


        public double _StartPrintSpace {
            get { return this.startPrintSpace; }
            set { this.startPrintSpace = value; }
        }

        /// <summary>
        /// The template must be set before this call, because a null template makes the call throw
        /// a NullReferenceException.
        /// </summary>
        public void printTemplate(Root.Reports.Page page, int actPage, string datum, string listComment, string listComment2) {

            this.template.printMe(page, actPage, datum, listComment, listComment2);
        }

        /// <summary>
        /// This form reaches the template overload that supplies an empty second comment.
        /// </summary>
        public void printTemplate(Root.Reports.Page page, int actPage, string datum, string listComment) {

            this.template.printMe(page, actPage, datum, listComment);
        }

    }
}
