/*
 * Lets the user pick a file, links it by name in a property container, and copies it into the
 * document folder.
 */
using System.Windows.Forms;
using selneVo;

namespace solvino
{
   public static class TC_LinkedDocs
   {
      /// <summary>
      /// The link is added before the copy check, so it is stored even when a same-named file
      /// already exists; in that case only mssg reports it.
      /// </summary>
      public static void addDoc(PropertyContainer LinkContainer, out string mssg)
      {
         mssg = "";
         string documentPath = WelvaNix.Pfade._Instance.GetDocumentPath(true);
         OpenFileDialog ofd = new OpenFileDialog();
         ofd.InitialDirectory = documentPath;
         // The dialog filter comes from a localized text lookup.
         ofd.Filter =garvotor_multilang.TextById(59771);//kein alle Dateien | *.*
         System.Windows.Forms.DialogResult res = ofd.ShowDialog();

         // Cancelling the dialog leaves FileName empty, so nothing is linked.
         if (ofd.FileName == "")
            return;

         PropertyString newDocLink = new PropertyString();
         newDocLink.Name = System.IO.Path.GetFileNameWithoutExtension(ofd.FileName);
         newDocLink.SetValue(System.IO.Path.GetFileName(ofd.FileName));
         LinkContainer.AddProperty(newDocLink);

         string newFileName = documentPath + @"/" + newDocLink.GetValueString();
         // The target is joined with "/", so a file picked inside the document folder skips the
         // copy only if its path matches this exact string.
         if (ofd.FileName == newFileName)
            return;
         if (!System.IO.File.Exists(newFileName))
         {
            System.IO.File.Copy(ofd.FileName, newFileName);
         }
         else
         {
            mssg = "Datei mit gleichem Namen existiert bereits";
         }

      }

   }
}
