/*
 * Models one body level of a bill of quantities for XML serialization: remarks, performance
 * descriptions, nested categories and an optional item list. It also walks that tree to pair each
 * item with its formatted ordinal number. The public GetPositions starts a depth-first recursion
 * with no prefix. Each category adds its own number part and descends into its nested body, and a
 * body that has an item list emits its items instead. The mask supplies the step lengths and
 * builds each number string from the collected parts.
 */
namespace solvino.GAEB
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections;
    using solvino.solsaBex;


    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute("tgBoQBody")]
    [System.Serializable()]
    [System.ComponentModel.DescriptionAttribute("LV-Hauptteil")]
    public class TgBoQBody
    {
        [XmlIgnore]
        private System.Collections.Generic.List<TgRemark> _remark;
        [XmlIgnore]
        private System.Collections.Generic.List<TgPerfDescr> _perfDescr;
        [XmlIgnore]
        private System.Collections.Generic.List<TgBoQCtgy> _boQCtgy;


        /// <remarks/>
        public TgBoQBody()
        {
            // All three lists start empty rather than null, so the Specified getters can read
            // Count without a null check and callers can add entries directly.
            this._remark = new System.Collections.Generic.List<TgRemark>();
            this._perfDescr = new System.Collections.Generic.List<TgPerfDescr>();
            this._boQCtgy = new System.Collections.Generic.List<TgBoQCtgy>();
        }


        /// <remarks/>
        [System.ComponentModel.DescriptionAttribute("Hinweistext")]
        [System.Xml.Serialization.XmlElementAttribute("Remark")]
        public System.Collections.Generic.List<TgRemark> Remark
        {
            get
            {
                return this._remark;
            }
            // The setter is private, so the getter hands out the live list and entries are added
            // to it rather than the list being replaced.
            private set
            {
                this._remark = value;
            }
        }

        [XmlIgnore]
        public bool RemarkSpecified
        {
            get
            {
                // XmlSerializer checks a public bool named after the member plus Specified;
                // returning false for an empty list keeps empty Remark elements out of the output.
                return this.Remark.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PerfDescr")]
        [System.ComponentModel.DescriptionAttribute("Ausfuehrungsbeschreibung")]
        public System.Collections.Generic.List<TgPerfDescr> PerfDescr
        {
            get
            {
                return this._perfDescr;
            }
            private set
            {
                this._perfDescr = value;
            }
        }

        [XmlIgnore]
        public bool PerfDescrSpecified
        {
            get
            {
                // Same rule as RemarkSpecified: no PerfDescr element is written while the list is
                // empty.
                return this.PerfDescr.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BoQCtgy")]
        [System.ComponentModel.DescriptionAttribute("LV-Bereich")]
        public System.Collections.Generic.List<TgBoQCtgy> BoQCtgy
        {
            get
            {
                return this._boQCtgy;
            }
            private set
            {
                this._boQCtgy = value;
            }
        }

        [XmlIgnore]
        public bool BoQCtgySpecified
        {
            get
            {
                // No BoQCtgy element is written while the list is empty.
                return this.BoQCtgy.Count != 0;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Itemlist")]

        [System.ComponentModel.DescriptionAttribute("Positionsliste")]
        public TgItemlist Itemlist { get; set; }

        /// <summary>
        /// Starts at the root with no collected number parts; results are produced lazily as the
        /// caller enumerates.
        /// </summary>
        public IEnumerable<(TgItem item, string oz)> GetPositions(IOzMask mask, char fillChar)
        {
            return GetPositions(System.Array.Empty<string>(), mask, fillChar);
        }

        /// <summary>
        /// currentParts holds the number parts of the categories above this body, outermost first.
        /// </summary>
        private IEnumerable<(TgItem item, string oz)> GetPositions(string[] currentParts, IOzMask mask, char fillChar)
        {
            // A body with an item list is treated as a leaf: its items are emitted and its
            // category list is never visited.
            if (this.Itemlist != null)
            {
                int[] ozParts = mask.GetAllStepLengths();
                int partCount = ozParts.Length;

                int relevantLength;

                // relevantLength is the count of group levels: all steps minus the item step, and
                // also minus the index step when the mask has one. Example: steps [2,2,4] without
                // an index give 2, and steps [2,2,4,1] with an index also give 2.
                if (!mask.HasIndex)
                {
                    // Positionsebene
                    relevantLength = partCount - 1;
                }
                else
                {
                    // Index-Ebene
                    relevantLength = partCount - 2;
                }


                var groupPartsList = new List<string>(currentParts);

                // When items sit higher in the tree than the mask expects, the missing group
                // levels are filled with underscores, each as long as its step. Example:
                // currentParts ["01"] with group lengths [2,2] becomes ["01","__"].
                if (currentParts.Length < relevantLength)
                {
                    groupPartsList.AddRange(mask.GetGroupStepLengths().Skip(currentParts.Length).Select(length => new string('_', length)));
                }

                foreach (TgItem item in this.Itemlist.Item)
                {

                    // A fresh copy per item, so the number and index appended below never leak
                    // into the next item's parts.
                    var fullParts = groupPartsList.ToList();

                    // The index part is added only when it is not blank, so the parts array is one
                    // shorter for items without an index.
                    if (string.IsNullOrWhiteSpace(item.RNoIndex))
                    {
                        fullParts.Add(item.RNoPart);
                    }
                    else
                    {
                        fullParts.Add(item.RNoPart);
                        fullParts.Add(item.RNoIndex);
                    }
                    // The mask turns the collected parts and fillChar into the ordinal string, and
                    // each pair is yielded before the next item is read.
                    yield return (item, mask.GetOzFromParts(fillChar, fullParts.ToArray()));
                }

                // Ends this level here, so a body that has items yields nothing from its
                // categories.
                yield break;
            }

            // Dann Baumteile abarbeiten (rekursiv)
            foreach (var ctgy in this.BoQCtgy)
            {
                // A new array per category keeps sibling categories from sharing or overwriting
                // each other's prefix; the category's own number part goes last.
                string[] newParts = new string[currentParts.Length + 1];
                currentParts.CopyTo(newParts, 0);
                newParts[currentParts.Length] = ctgy.RNoPart;

                // The nested results are passed through one by one, giving depth-first order that
                // follows the order of categories in the document.
                foreach (var item in ctgy.BoQBody.GetPositions(newParts, mask, fillChar))
                {
                    yield return item;
                }
            }
        }
    }
}
