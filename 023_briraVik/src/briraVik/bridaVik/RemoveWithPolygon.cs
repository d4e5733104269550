namespace briraVik.bridaVik
{
   /// <summary>
   /// Identity of the command "remove with polygon", under which its steps go to the undo list.
   /// </summary>
   public static class RemoveWithPolygon
   {
      public const string CommandID = nameof(RemoveWithPolygon);
   }
}
