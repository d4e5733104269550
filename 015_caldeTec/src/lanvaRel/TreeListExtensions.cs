using System;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using torvaRel;
using lorlaZa;


namespace lanvaRel
{
    /// <summary>
    /// Extensionklasse für die TreeList in der Management-Form.
    /// Hier werden Tools für den Umgang mit den Entries aus der TreeList und den darin enthaltenen <see cref="CommonDataDrawEntry">Zeichenobjekten</see> angeboten.
    /// </summary>
    internal static class TreeListExtensions
    {
        /// <summary>
        /// Die <see cref="CommonDataDrawEntryCollection">Sammlungsinstanz</see> des übergeordneten internen Entries herausfinden. <br />
        /// Wenn der übergebene Node keinen Parent besitzt, wird als Ersatz die <see cref="CommonDataDrawEntryCollection">Sammlungsinstanz</see> des aktuellen internen Entries übergeben.
        /// </summary>
        /// <param name="node">Der <see cref="TreeListNode">Node</see>, von welchem die <see cref="CommonDataDrawEntryCollection">Sammlungsinstanz</see> des übergeordneten internen Entries geholt wird.</param>
        /// <returns>Die gefunde <see cref="CommonDataDrawEntryCollection">Sammlungsinstanz</see>.</returns>
        internal static CommonDataDrawEntryCollection GetInternalParent(this TreeListNode node)
        {
            // For a root node the collection comes from the entry's own ParentOrder. For a child
            // node it is the parent node's entry, read as a collection.
            return node.ParentNode == null ? node.GetInternalEntry().ParentOrder : node.ParentNode.GetInternalEntry();
        }

        /// <summary>
        /// Holt das interne <see cref="CommonDataDrawEntry">Entry</see> des übergebenen <see cref="TreeListNode">Nodes</see>.
        /// </summary>
        /// <param name="node">Der <see cref="TreeListNode">Node</see>, von welchem das interne <see cref="CommonDataDrawEntry">Entry</see> geholt werden soll.</param>
        /// <returns>Das gefundene <see cref="CommonDataDrawEntry">Entry</see>.</returns>
        internal static CommonDataDrawEntry GetInternalEntry(this TreeListNode node)
        {
            // Returns null when the node's data record is not a CommonDataDrawEntry.
            return node.TreeList.GetDataRecordByNode(node) as CommonDataDrawEntry ?? null;
        }

        /// <summary>
        /// Das interne <see cref="IGraphicDataSourceLayer">Layer</see> mit einem Datenobjekt aus dem übergebenen <see cref="TreeListNode">Node</see> holen.<br />
        /// Das von <see cref="CommonDataDrawEntry.GetLayer(bool)">CommonDataDrawEntry.GetLayer()</see> holt das <see cref="IGraphicDataSourceLayer">Layer</see> unabhängig vom Inhalt des <see cref="TreeListNode">Nodes</see>.
        /// </summary>
        /// <param name="node">Der <see cref="TreeListNode">Node</see>, von welchem das interne <see cref="IGraphicDataSourceLayer">Layer</see> geholt werden soll.</param>
        /// <returns>Das gefundene <see cref="IGraphicDataSourceLayer">Layer</see>.</returns>
        internal static IGraphicDataSourceLayer GetInternalLayer(this TreeListNode node)
        {
            CommonDataDrawEntry internalEntry = node.GetInternalEntry();
            // Null when the node has no internal entry.
            return internalEntry?.GetLayer();
        }


        /// <summary>
        /// Versuchen den gegebenen <see cref="TreeListNode">Node</see> in die angegebene <see cref="MoveDirection">Richtung</see> zu bewegen.
        /// </summary>
        /// <param name="node">Der zu Verschiebene <see cref="TreeListNode">Node</see>.</param>
        /// <param name="direction">Die <see cref="MoveDirection">Richtung</see>, in welche der <see cref="TreeListNode">Node</see> bewegt werden soll.</param>
        /// <returns>True wenn die Bewegung erfolgre war, sonst False.</returns>
        internal static bool MoveNode(this TreeListNode node, MoveDirection direction)
        {
            // The finally block restores the default cursor even when a move returns false or
            // throws.
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                /* Internes Entry von zu bewegendem TreeListNode holen */
                CommonDataDrawEntry toMoveEntry = node.GetInternalEntry();
                // Top-level entries belong to this draw order, which serves as their collection
                // below.
                CommonDataDrawOrder mainDrawOrder = toMoveEntry.ParentOrder;

                /* Übergeordnete Sammlungsinstanzen vor der Verschiebung holen */
                CommonDataDrawEntryCollection oldTargetNode = null;
                // Despite the names, oldTargetNode holds the collection the entry sits in now and
                // is passed to MoveEntry as source. oldSourceNode is the destination.
                CommonDataDrawEntryCollection oldSourceNode = null;

                int moveVal = 0;

                /* Die Regeln für die Verschiebung sind ein bisschen unterschiedlich für Bewegungen nach oben und nach unten */
                /* Wenn ein "nächster" Node vorhanden ist, in dessen Sammlungsinstanz das Feature hinerschoben werden soll */
                TreeListNode nextNode = node.GetNextNode(direction);

                // With no neighbour, moving down out of a group lands directly below that group.
                // Moving up at top level, or down past the end of the top level, changes nothing
                // and returns false.
                if (nextNode == null)
                {
                    /* Unten anfügen, wenn kein "nächster" Node vorhanden ist und unter einem Parent-Node versucht wird runterzuschieben */
                    if (direction != MoveDirection.Up && node.ParentNode != null)
                    {
                        nextNode = node.ParentNode;
                        // An offset of one places the entry after the former parent instead of
                        // taking its slot.
                        moveVal = 1;
                    }
                    else
                    {
                        return false;
                    }
                }

                /* Liegt der "nächste" Node mehr als eine Ebene höher, nur eine Ebene hinaus direkt unter den Parent schieben */
                if (nextNode.Level < node.Level - 1)
                {
                    nextNode = node.ParentNode;
                    moveVal = 1;
                }

                // This is an index among nextNode's siblings. Leaving a group at index 2 downward
                // gives 2 + 1 = 3, directly below the group. Leaving it upward gives the group's
                // own index 2, directly above it.
                int newIndex = node.TreeList.GetNodeIndex(nextNode) + moveVal;

                /* Die TreeListNodes sind auf dem gleichen Level */
                if (node.ParentNode == nextNode.ParentNode)
                {
                    // Stays false when the neighbour is no group that accepts this entry, so the
                    // step falls back to a plain reorder among siblings.
                    bool movedIntoEntry = false;

                    /* Wenn die Zeichenreihenfolge zeigbare Entries unterstüntzt, kann das Entry im Baum auch eingerück werden */
                    CommonDataDrawEntry nextEntry = nextNode.GetInternalEntry();
                    if (nextEntry != null)
                    {
                        if (((CommonDataDrawEntryCollection)nextEntry).AllowsSubEntries)
                        {
                            if (((CommonDataDrawEntryCollection)nextEntry).IsValidChild(node.GetInternalEntry()))
                            {
                                // By default the entry goes after the group's last child.
                                newIndex = nextNode.Nodes.Count;

                                /* Für das untere Ende der Rangfolge: vor dem "statischem" Hintergrundlayer einfügen, nicht danach. */
                                /* Das Hintergrundlayer soll als letztes in der Liste dargestellt werden, vor der Rekursion! */
                                if (direction == MoveDirection.Down)
                                {
                                    TreeListNode nextLayerNode = nextNode.Nodes.FirstOrDefault(n => n.GetInternalLayer().IsActualSourceLayer);
                                    if (nextLayerNode != null)
                                    {
                                        newIndex = node.TreeList.GetNodeIndex(nextLayerNode);
                                    }
                                }

                                /* Sammlungsinstanzen vor der Verschiebung holen */
                                oldTargetNode = node.ParentNode == null ? mainDrawOrder : node.ParentNode.GetInternalEntry();
                                oldSourceNode = nextNode.GetInternalEntry(); /* Die Ziel-Collection ist vor der Verschiebung die Quell-Collection */

                                /* In der TreeList für die Verschiebung vorbereiten: TreeListnode verschieben und Platz im unteren Bereich schaffen */
                                bool suc = node.TreeList.MoveNode(node, nextNode);
                                // MoveNode only changes the parent. The index call then sets the
                                // position within the new parent.
                                node.TreeList.SetNodeIndex(node, newIndex);

                                movedIntoEntry = true;
                            }
                        }
                    }

                    if (!movedIntoEntry)
                    {
                        /* Über/untergeordnete Sammlungsinstanzen vor der Verschiebung holen */
                        oldTargetNode = node.ParentNode == null ? mainDrawOrder : node.ParentNode.GetInternalEntry();
                        // In a sibling move, source and destination are the same collection, so
                        // MoveEntry takes its reorder branch.
                        oldSourceNode = oldTargetNode; /* Bleibt die gleiche Collection */

                        /* In der TreeList für die Verschiebung vorbereiten: nur den Platz am unteren Ende schaffen */
                        node.TreeList.SetNodeIndex(node, newIndex);
                    }
                }
                /* Die TreeListNodes sind unterschiedlich ineinandergeschachtelt und müssen richtig sortiert werden mit den Indices */
                else
                {
                    /* Am Level 0 (oberster Level) können keine Nodes weiter nach oben verschoben werden */
                    if (nextNode.Level == node.Level - 1)
                    {
                        /* (Über/untergeordnete) Sammlungsinstanzen vor der Verschiebung holen */
                        oldTargetNode = node.ParentNode.GetInternalEntry();
                        // The destination is the grandparent's collection, or the main draw order
                        // when the former parent is at top level.
                        oldSourceNode = nextNode.ParentNode == null ? mainDrawOrder : nextNode.ParentNode.GetInternalEntry();

                        /* In der TreeList für die Verschiebung vorbereiten: TreeListnode verschieben und Platz im unteren Bereich schaffen */
                        bool suc = node.TreeList.MoveNode(node, node.ParentNode.ParentNode);
                        // newIndex was taken from nextNode, a child of the grandparent, so it is
                        // an index among the grandparent's children.
                        node.TreeList.SetNodeIndex(node, newIndex);
                    }
                    else
                    {
                        /* Wenn das angehängte Level nach oben ein neues übergeordnetes Entry ist, anderer Level als erwartet */
                        /* Sollte eigentlich nicht vorkommen */
                        throw new InvalidOperationException();
                    }
                }


                /* Entries in den internen Datenstrukturen vertauschen und DrawOrders berechnen */
                /* Die Richtige Reihenfolge (welches Entry an welcher Stelle ist) wird nun einfach ausgetauscht; 
                 * ohne die interne OrderID und die Mindest-/Maximum-Werte zu ändern */
                MoveEntry(toMoveEntry, oldTargetNode, oldSourceNode, newIndex);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            // True means the tree was changed. MoveEntry does nothing if either collection is
            // null.
            return true;
        }

        /// <summary>
        /// Holt den <see cref="TreeListNode">Node</see>, in dessen <see cref="CommonDataDrawEntryCollection">Sammlungsinstanz</see> das Entry geschoben werden soll.
        /// </summary>
        /// <param name="node">Der betreffende <see cref="TreeListNode">Node</see> um den Ziel-<see cref="TreeListNode">Node</see> zu holen.</param>
        /// <param name="direction">Die <see cref="MoveDirection">Richting</see> in welche gesucht werden soll.</param>
        /// <returns>Der gefundene <see cref="TreeListNode">Node</see> oder null.</returns>
        private static TreeListNode GetNextNode(this TreeListNode node, MoveDirection direction)
        {
            // The search steps through siblings by -1 upward and +1 downward.
            int moveVal = direction == MoveDirection.Up ? -1 : 1;

            // Each pass climbs one level while looking for a neighbour. Only upward moves stop at
            // the parent.
            for (TreeListNode n = node; n != null; n = n.ParentNode)
            {
                TreeListNode p = n.ParentNode;
                TreeListNodes nodes = p != null ? p.Nodes : n.TreeList.Nodes;

                for (int i = nodes.IndexOf(n) + moveVal; i >= 0 && i < nodes.Count; i += moveVal)
                {
                    TreeListNode neighbor = nodes[i];
                    if (neighbor != null)
                    {
                        // Only nodes whose layer is an actual source layer serve as targets. All
                        // other siblings are skipped over.
                        if (neighbor.GetInternalLayer().IsActualSourceLayer)
                        {
                            return neighbor;
                        } 
                    }
                }

                if (direction == MoveDirection.Up)
                {
                    // When moving up and no sibling qualifies, the parent itself is the target. At
                    // top level this is null.
                    return p;
                }
            }

            // Reached only for downward moves when no level has a following qualifying node.
            return null;
        }


        /// <summary>
        /// Aufgrund der Richtung, in welche der <see cref="TreeListNode">Node</see> bewegt wird, die Enheiten
        /// <see cref="CommonDataDrawOrder">Zeichenreihenfolge</see> und <see cref="CommonDataDrawEntryCollection">Untergeordnetes Rangfolge-Element</see> vertauschen. <br />
        /// Dabei werden die verschiedenen in der <see cref="CommonDataDrawEntryCollection">Sammlungsinstanz</see> geführten Indices nur verschoben und geändert,
        /// die OrderID bleibt für diese Operation unberührt.
        /// </summary>
        /// <param name="entry">Das zu verschiebende <see cref="CommonDataDrawEntry">internalEntry</see>.</param>
        /// <param name="sourceCollection">Die <see cref="CommonDataDrawEntryCollection">Sammlungsinstanz</see>, aus welcher das Entry entfernt werden soll.</param>
        /// <param name="targetCollection">Die <see cref="CommonDataDrawEntryCollection">Sammlungsinstanz</see>, in welchen das Entry eingefügt werden soll.</param>
        /// <param name="newIndex">Der Index, unter welchem das Entry eingefügt werden soll.</param>
        public static void MoveEntry(CommonDataDrawEntry entry, CommonDataDrawEntryCollection sourceCollection, CommonDataDrawEntryCollection targetCollection, int newIndex)
        {
            // Nothing is moved unless both collections are given.
            if (sourceCollection != null)
            {
                if (targetCollection != null)
                {
                    if (sourceCollection.Equals(targetCollection))
                    {
                        /* Gleiche Collection, wird also innerhalb der gleichen Ebene verschoben. */
                        sourceCollection.MoveEntry(entry, newIndex);
                        // Source and target are the same instance here, so one update covers both.
                        targetCollection.UpdateSubEntryOrders();
                    }
                    else
                    {
                        /* verlassen der alten Collection */
                        sourceCollection.RemoveEntry(entry);
                        targetCollection.RemoveEntry(entry);

                        /* einfügen in die neue Collection */
                        targetCollection.InsertEntry(entry, newIndex);

                        /* Anpassen des Edit-Indexes */
                        sourceCollection.UpdateSubEntryOrders();
                        targetCollection.UpdateSubEntryOrders();
                    }
                }
            }
        }

        /// <summary>
        /// Die Richtung, in der ein Treelist-Node verschoben wird.
        /// </summary>
        public enum MoveDirection
        {
            /// <summary>
            /// Hochschieben.
            /// </summary>
            Up,

            /// <summary>
            /// Ruterschieben.
            /// </summary>
            Down
        }
    }

}
