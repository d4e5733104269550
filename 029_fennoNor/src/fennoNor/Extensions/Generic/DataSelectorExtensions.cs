/*
 * Generic LINQ-style helpers that turn linked data into lazy sequences. One method walks a tree
 * recursively and projects each node's data in pre-order or post-order. A variant starts that walk
 * from several roots taken out of a container. Another follows a single chain of links until it
 * reaches null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace fennoNor.Extensions.Generic
{
    public static class DataSelectorExtensions
    {
        /// <summary>
        /// Returns its argument unchanged, so it can be passed as dataSelector when the nodes
        /// themselves are wanted.
        /// </summary>
        public static T Identity<T>(T t) => t;


        public enum TreeTraversion
        {
            PreOrder,
            PostOrder
        }

        public static IEnumerable<TData> TraverseTreeStructure<TNode, TData>(this TNode root, Func<TNode, TData> dataSelector, Func<TNode, IEnumerable<TNode>> childrenSelector, TreeTraversion mode = TreeTraversion.PreOrder)
        {
            // Being an iterator, this first runs at the first MoveNext. Children are fetched
            // before the node's data is selected, and a null child list counts as no children.
            IEnumerable<TNode> childrenRoot = childrenSelector(root);
            TData dataRoot = dataSelector(root);

            var childrenNodes = childrenRoot?.Select(c => TraverseTreeStructure(c, dataSelector, childrenSelector, mode)) ?? Enumerable.Empty<IEnumerable<TData>>();

            // For root A with children B and C, PreOrder yields A, B, C and PostOrder yields B, C,
            // A.
            switch (mode)
            {
                case TreeTraversion.PreOrder:
                    yield return dataRoot;
                    foreach (var traversedData in childrenNodes)
                    {
                        foreach (var dataNode in traversedData)
                        {
                            yield return dataNode;
                        }
                    }
                    break;
                case TreeTraversion.PostOrder:
                    foreach (var traversedData in childrenNodes)
                    {
                        foreach (var dataNode in traversedData)
                        {
                            yield return dataNode;
                        }
                    }
                    yield return dataRoot;
                    break;
            }
        }

        public static IEnumerable<TData> TraverseTreeStructure<TRoot, TNode, TData>(this TRoot root, Func<TRoot, IEnumerable<TNode>> nodeInit, Func<TNode, TData> dataSelector, Func<TNode, IEnumerable<TNode>> childrenSelector, TreeTraversion mode = TreeTraversion.PreOrder)
        {
            // Each root from nodeInit is walked in turn and the results are concatenated; the
            // container itself contributes no data.
            return nodeInit(root).SelectMany(n => TraverseTreeStructure(n, dataSelector, childrenSelector, mode));
        }


        public static IEnumerable<TSource> TraverseLinks<TSource>(this TSource source, Func<TSource, TSource> linkSelector, bool includeSource = false )
        {
            if(source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }
            if(linkSelector == null)
            {
                throw new ArgumentNullException(nameof(linkSelector));
            }

            var current = source;
            if (includeSource)
            {
                yield return source;
            }

            // The walk starts from the first link, so source appears only through includeSource.
            // For links a to b to c to null, it yields b and c.
            while ((current = linkSelector(current)) != null)
            {
                yield return current;
            }
        }

    }
}
