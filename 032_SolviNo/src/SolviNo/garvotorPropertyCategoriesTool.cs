/*
 * Keeps one shared, static property-category tree and handles its persistence. Binary save and
 * load go through SerializationTool, CSV import goes through LoadFromCSV, and addParents copies
 * category names onto VolumeObject3D objects as properties. RootCategory lazily creates a "Root"
 * headline node. LoadCategories replaces the tree, while LoadFromCSV adds to it, and after a
 * binary load reLinkChilds restores the Parent pointers. Failures are shown through
 * MessageInterface and reported to the caller as false or null.
 */
using System;
using System.Windows.Forms;
using fennoNor;
using zalroRia;
using WelvaNix;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using caldero;
using System.Text;
using fenreNo;

namespace solvino
{
	public static class garvotorPropertyCategoriesTool
	{
		public const string StandardFile = "Standard";
		public const string ModuleDescription = "Bearbeitung freier Attributvorlagen";

		/// <summary>
		/// The file used by the parameterless saveCategories and LoadCategories.
		/// </summary>
		private static string filePathDefault = Pfade._Instance._DatenPfad + "\\WelvaNix\\PropertyFile.sbp";
		private static string pathUser = Pfade._Instance._DatenPfad + @"\WelvaNix\PropertyFiles";
		public static string currentFileName = "";

		/// <summary>
		/// Creates the folder on every read if it is missing and returns it with a trailing
		/// backslash. If creating it fails, it returns "", and GetTotalPath then yields a bare file
		/// name.
		/// </summary>
		public static string PathUser
		{
			get
            {
                try
                {
                    string dir = Pfade._Instance._DatenPfad + @"\WelvaNix";
                    if (!Directory.Exists(dir + @"\PropertyFiles"))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(dir + @"\PropertyFiles");
                    }
                }
                catch
                {
                    return "";
                }
                return pathUser + "\\";
            }
		}

		public static string GetTotalPath(string fileName)
		{
			// As a side effect, remembers the requested name in the shared currentFileName.
			currentFileName = fileName;
			return PathUser + fileName + ".sbp";
		}

		/// <summary>
		/// Does not create the folder: a missing folder gives an empty list. Otherwise it returns
		/// the name without extension of every file in it.
		/// </summary>
		public static List<string> GetUserFiles()
		{
			List<string> result = new List<string>();
			if (Directory.Exists(pathUser))
			{
				foreach (var item in Directory.GetFiles(pathUser).ToList<string>())
				{
					result.Add(System.IO.Path.GetFileNameWithoutExtension(item));
				}
			}
			return result;
		}

		private static garvotorPropertyCategorie rootCategory = null;
		public static garvotorPropertyCategorie RootCategory
		{
			get
			{
				if (rootCategory == null)
				{
					garvotorPropertyCategorie tmp = new garvotorPropertyCategorie();
					tmp.Name = "Root";
					tmp.CategoryType = CategoryTypes.headline;
					rootCategory = tmp;
				}
				return rootCategory;
			}
			set { rootCategory = value; }
		}

		/// <summary>
		/// Reads the field directly, so unlike RootCategory it never creates the lazy root.
		/// </summary>
		public static bool HasData()
		{
			if (rootCategory == null || rootCategory.Childs.Count == 0)
			{
				return false;
			}
			return true;
		}

		public static garvotorPropertyContainer GetContainer(Guid id)
		{
			if(rootCategory == null)
            {
				return null;
            }
			return GetContainers(rootCategory).FirstOrDefault(c => c.ID == id);
		}

		public static List<garvotorPropertyContainer> GetContainers(garvotorPropertyCategorie rootNode)
		{
			return rootNode.GetContainers().ToList();
		}

		public static void ClearOldPropertys(List<VolumeObject3D> volList)
		{
			foreach (VolumeObject3D vol in volList)
			{
				vol.Properties.ClearOnlyFree();
			}
		}

		/// <summary>
		/// Runs from the last entry, the topmost ancestor in getParentList order, down to index 1.
		/// For a headline category with a non-empty name, it adds a property named after that
		/// category, whose value is the name of the entry just below it. Example: [C, "Wand"
		/// content, "Bauteil" headline] adds "Bauteil" = "Wand" at i=2, and nothing at i=1.
		/// </summary>
		public static void addParents(List<garvotorPropertyCategorieBase> parentList, List<VolumeObject3D> volList)
		{
			foreach (VolumeObject3D vol in volList)
			{
				for (int i = parentList.Count - 1; i > 0; i--)
				{
					if (parentList[i].Name != "")
					{
						if (parentList[i] is garvotorPropertyCategorie)
						{
							switch (((garvotorPropertyCategorie)parentList[i]).CategoryType)
							{
								case CategoryTypes.headline:
									vol.addPropertyString(parentList[i].Name, parentList[i - 1].Name);
									break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The result starts with the given node and then lists each ancestor up to the node with
		/// no Parent.
		/// </summary>
		public static List<garvotorPropertyCategorieBase> getParentList(garvotorPropertyCategorieBase extParentCat)
		{
			List<garvotorPropertyCategorieBase> result = new List<garvotorPropertyCategorieBase>();
			result.Add(extParentCat);
			garvotorPropertyCategorieBase tmp = extParentCat;
			while (tmp.Parent != null)
			{
				tmp = tmp.Parent;
				result.Add(tmp);
			}
			return result;
		}

		public static bool saveCategories()
		{
			return saveCategories(filePathDefault);
		}

		/// <summary>
		/// Writes the field, not RootCategory, so a tree that was never created is not replaced by
		/// a new one.
		/// </summary>
		public static bool saveCategories(string filePathName)
		{
			try
			{
				SerializationTool st = new SerializationTool();
				st.WriteToFile(rootCategory, filePathName);
			}
			catch (Exception ex)
			{
                MessageInterface.Instance.ShowMessageBox(ex.Message, "Fehler");
                return false;
			}
			return true;
		}

		public static garvotorPropertyCategorie LoadCategories()
		{
			return LoadCategories(filePathDefault);
		}

        public class CSV_Param
        {
            public int categories = 0;
            public int values = 0;
        }
        /// <summary>
        /// Counts the leading header cells that read "kategorien", ignoring case; the next two
        /// columns are the container name and the property name, and the rest are values. Example:
        /// "Kategorien;Kategorien;Box;Farbe;W1;W2" gives categories 2 and values 6-4=2.
        /// </summary>
        private static CSV_Param AnalyzeHeader(string firstLine)
        {
            CSV_Param result = new CSV_Param();
            string[] splitter = firstLine.Split(';');
            foreach (var item in splitter)
            {
                if(item.ToLower() != "kategorien")
                {
                    break;
                }
                result.categories++;
            }
            result.values = splitter.Length - (result.categories + 2);
            return result;
        }
        /// <summary>
        /// The first category column creates a headline and deeper ones create content nodes. The
        /// GetOrAdd calls reuse nodes with the same name, so rows sharing a path merge under one
        /// branch.
        /// </summary>
        private static bool AddLine(garvotorPropertyCategorie root, string[] splitter, CSV_Param param)
        {
            garvotorPropertyCategorieBase parent = root;

            CategoryTypes type = CategoryTypes.headline;
            for (int i = 0; i < param.categories; i++)
            {
                parent = ((garvotorPropertyCategorie)parent).GetOrAddCategory(splitter[i], (garvotorPropertyCategorie)parent, type);
                type = CategoryTypes.content;
            }
            parent = ((garvotorPropertyCategorie)parent).GetOrAddContainer(splitter[param.categories], (garvotorPropertyCategorie)parent);


            int index = 0;
            // The property becomes String as soon as any non-empty value fails
            // garvotorFormat.TryParse. Empty cells do not affect the type, so "1,5;;abc" ends as
            // String.
            PropertyTypes proptype = PropertyTypes.Double;
            for (int i = 0; i < param.values; i++)
            {
                index = param.categories + 2 + i;
                if (splitter[index] != string.Empty)
                {
                    double d = 0;
                    if (!garvotorFormat.TryParse(splitter[index], out d))
                    {
                        proptype = PropertyTypes.String;
                    }
                }
            }
            propertyDefinition prop = ((garvotorPropertyContainer)parent).AddProperty(splitter[param.categories + 1], proptype);

            for (int i = 0; i < param.values; i++)
            {
                index = param.categories + 2 + i;
                if (splitter[index] != string.Empty)
                {
                    prop.ValueList.Add(splitter[index]);
                }
            }
            return true;
        }
        /// <summary>
        /// Adds rows to the existing root instead of replacing it. The first non-blank line is the
        /// header, and every later non-blank line must have the same column count. On a mismatch it
        /// returns null, but rootCategory keeps the rows already added.
        /// </summary>
        public static garvotorPropertyCategorie LoadFromCSV(string filePathName, Encoding currentEncoding)
        {
            if (rootCategory == null)
            {
                rootCategory = new garvotorPropertyCategorie();
            }

            CSV_Param param = null;

            try
            {
                // If the file is missing, the root is discarded and null is returned.
                if (System.IO.File.Exists(filePathName))
                {
                    using (System.IO.StreamReader reader = new StreamReader(filePathName, currentEncoding))
                    {
                        string tmp = "";
                        int columns = -1;
                        while ((tmp = reader.ReadLine()) != null)
                        {
                            if (tmp.Trim() != "")
                            {
                                string[] splitter = tmp.Split(';');
                                if (columns == -1)
                                {
                                    columns = splitter.Length;
                                    param = AnalyzeHeader(tmp);
                                }
                                else
                                {
                                    if (splitter.Length != columns)
                                    {
                                        MessageInterface.Instance.ShowMessageBox("Die Anzahl der Spalten stimmt nicht überein.","");
                                        return null;
                                    }
                                    bool ok = AddLine(rootCategory, splitter, param);
                                }
                            }
                        }
                    }
                }
                else
                {
                    rootCategory = null;
                }
            }
            catch (Exception ex)
            {
                MessageInterface.Instance.ShowMessageBox(ex.Message, "Fehler");
                return null;
            }
            return rootCategory;
        }
        public static garvotorPropertyCategorie LoadCategories(string filePathName)
		{
			// Replaces the shared root with a new instance before reading, so the previous tree is
			// dropped even when reading fails.
			rootCategory = new garvotorPropertyCategorie();
			try
			{
				if(System.IO.File.Exists(filePathName))
				{
					SerializationTool st = new SerializationTool();
                    _ = st.ReadFromFile(rootCategory, filePathName, true, false);
				}
				else
				{
					rootCategory = null;
				}
			}
			catch (Exception ex)
			{
                MessageInterface.Instance.ShowMessageBox(ex.Message, "Fehler");
                return null;
			}
			if (rootCategory != null)
			{
				//relinking
				reLinkChilds(rootCategory);
			}
			return rootCategory;
		}

		/// <summary>
		/// Restores Parent links top-down. The type of a node's first child decides its handling:
		/// if it is a category, the category children are relinked and recursed into; otherwise
		/// every child is cast to a container and linked.
		/// </summary>
		private static void reLinkChilds(garvotorPropertyCategorie rootCategory)
		{
			if (rootCategory.Childs.Count > 0)
			{
				if (rootCategory.Childs[0] is garvotorPropertyCategorie)
				{
					foreach (garvotorPropertyCategorieBase childcat in rootCategory.Childs)
					{
						if (childcat is garvotorPropertyCategorie)
						{
							childcat.Parent = rootCategory;
							reLinkChilds((garvotorPropertyCategorie)childcat);
						}
					}
				}
				else
				{
					foreach (garvotorPropertyContainer childcon in rootCategory.Childs)
					{
						childcon.Parent = rootCategory;
					}
				}
			}
		}
	}
}
