/*
 * Collects a list of types, either given directly or taken from sample objects, and then tests
 * whether an object matches any of them through TypeTool.CheckObjectType. InitSelectionTypes
 * empties the list so that it can be refilled.
 */
using System;
using System.Collections.Generic;

namespace mitaZo
{
    public class TypeCheckTool
    {
        private List<Type> selectionTypeList = new List<Type>();
        public TypeCheckTool()
        {
        }
        public bool HasTypeData()
        {
            if (selectionTypeList.Count > 0)
            {
                return true;
            }
            return false;
        }
        public void InitSelectionTypes()
        {
            selectionTypeList.Clear();
        }
        public void AddSelectionObject(Object typeobj)
        {
            // Stores the runtime type of the sample, not its declared type, so a null argument
            // throws here.
            Type ConnectedType = typeobj.GetType();
            selectionTypeList.Add(ConnectedType);
        }

        public void AddSelectionType(Type typedef)
        {
            selectionTypeList.Add(typedef);
        }
        public bool CheckObjectSelection(Object connectedObject)
        {
            bool typeFitRetVal = false;

            // Stops at the first type that matches, so the order and any duplicates in the list do
            // not change the result. An empty list gives false.
            foreach (Type checkType in selectionTypeList)
            {
                if (TypeTool.CheckObjectType(connectedObject, checkType))
                {
                    typeFitRetVal = true;
                    break;
                }
            }
            return typeFitRetVal;
        }
    }
}
