
/*
 * Tracks nested display object groups as a stack and keeps the top one in CurrentGroup, so callers
 * can read the active group without popping. Push makes the new group current, while Pop falls
 * back to the group beneath it.
 */
namespace lorlaZa
{
    using System.Collections.Generic;

    internal class GroupStack
    {
        private displayObjectGroup currentGroup = null;
        private Stack<displayObjectGroup> groups = new Stack<displayObjectGroup>();

        public GroupStack()
        {
        }

        public displayObjectGroup CurrentGroup { get { return currentGroup; } }

        public int StackCount { get { return groups.Count; } }

        internal void Push(displayObjectGroup displayObjectGroup)
        {
            currentGroup = displayObjectGroup;
            groups.Push(displayObjectGroup);
        }

        internal void Pop()
        {
            if (groups.Count > 0)
            {
                displayObjectGroup d = groups.Pop();

                // Popping the outermost group leaves no current group, so a later Push starts a
                // new nesting. Popping an empty stack throws instead.
                if (groups.Count > 0)
                {
                    currentGroup = groups.Peek();
                }
                else
                {
                    currentGroup = null;
                }
            }
            else
            {
                throw (new GARVOTOR_GroupException("Group-Stack is empty"));
            }
        }
    }
}
