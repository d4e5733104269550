/*
 * Holds a mutable pair of strings, a bar and a bar button, in a serializable class with a
 * parameterless and a two-argument constructor.
 */
using System;

namespace lorsaTra.Common
{
   [Serializable]
   public class ToolBarXMLAssignment
   {
      string bar;
      string barButton;
      /// <summary>
      /// Leaves both fields null until Bar and BarButton are assigned.
      /// </summary>
      public ToolBarXMLAssignment()
      {
      }
      public ToolBarXMLAssignment(string bar, string barButton)
      {
         this.bar = bar;
         this.barButton = barButton;
      }
      public string Bar
      {
         get { return bar; }
         set { bar = value; }
      }
      public string BarButton
      {
         get { return barButton; }
         set { barButton = value; }
      }
   }
}
