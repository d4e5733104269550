/*
 * Saves the component types registered in garvotor_ComponentTypes._Instance to a .ctd file and
 * restores them from one, along with the construction materials, property categories, styles and
 * quantity rules written in the same file. Saving copies the live types into ComponentTypeTemplate
 * wrappers (FillTemplateList) and passes the manager to SerializationTool, which drives
 * DefineSerializationData. Loading runs the same callback in read mode to refill the wrapper list,
 * then replaces the registry's contents with it (CreateDataFromTemplateList). A cancelled dialog
 * or a failed read or write gives false and a message in mssg.
 */
using WelvaNix;
using ObreDex;
using solvino.zalroRia;
using caldero;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace solvino
{
    public sealed class ComponentTypeTemplateManager : SerializationInterface
    {
        #region Singletone

        /// <summary>
        /// With no factory, Lazy&lt;T&gt; builds the instance through the public parameterless
        /// constructor on the first read of Instance, and by default creates only one even under
        /// concurrent first access.
        /// </summary>
        private static readonly Lazy<ComponentTypeTemplateManager> _lazyInstance =
            new Lazy<ComponentTypeTemplateManager>();
        
        #endregion
        
        public static readonly string DefaultPath = Pfade._Instance._KonfigurationspfadMisc + "\\Schichten\\ComponentTypes.ctd";

        public const string FILE_EXTENSION = ".ctd";
        
        
        public static ComponentTypeTemplateManager Instance => _lazyInstance.Value;
        
        private List<ComponentTypeTemplate> componentTypeTemplateList = new List<ComponentTypeTemplate>();

        private void FillTemplateList()
        {
            componentTypeTemplateList.Clear();
            foreach (var componentType in garvotor_ComponentTypes._Instance.ComponentTypeList)
            {
                componentTypeTemplateList.Add(new ComponentTypeTemplate(componentType));
            }
        }

        private void CreateDataFromTemplateList()
        {
            // Emptying the registry first means that after a successful load it holds only the
            // types added from the loaded templates.
            garvotor_ComponentTypes._Instance.ClearAndUnRegister();
            foreach (var componentTypeTemplate in componentTypeTemplateList)
            {
                garvotor_ComponentTypes._Instance.AddComponentType(componentTypeTemplate.Garvotor_Component);
            }
        }

        public bool LoadData(out string mssg, bool customPath = false)
        {
            mssg = "";
            // The list is cleared before reading; if the read fails, the registry keeps its
            // previous types, because CreateDataFromTemplateList runs only after ReadFromFile
            // succeeds.
            componentTypeTemplateList.Clear();

            SerializationTool tool = new SerializationTool();
            string path = DefaultPath;
            if (customPath)
            {
                using (var fileDialog = new OpenFileDialog()
                {
                    Filter = "Shichtvorlagendatei (*" + FILE_EXTENSION + ")|*" + FILE_EXTENSION
                })
                {
                    if (fileDialog.ShowDialog() != DialogResult.OK)
                    {
                        mssg = "Keine Datei ausgewählt!";
                        return false;
                    }

                    path = fileDialog.FileName;
                }
            }

            if (!tool.ReadFromFile(this, path, true, false))
            {
                mssg = "Es konnte nicht aus der Datei gelesen werden: " + path;
                return false;
            }

            CreateDataFromTemplateList();
            return true;
        }

        public bool SaveData(out string mssg, bool customPath = false)
        {
            string path = DefaultPath;
            if (customPath)
            {
                using (var saveFileDialog = new SaveFileDialog()
                {
                    Filter = "Shichtvorlagendatei (*" + FILE_EXTENSION + ")|*" + FILE_EXTENSION,
                })
                {
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        mssg = "Keine Dateiname angegeben.";
                        return false;
                    }

                    path = saveFileDialog.FileName;
                }
            }
            else
            {
                // Only the default file is backed up: before it is overwritten, a copy named from
                // the current date and time with extension .bak goes into the same directory.
                if (File.Exists(path))
                {
                    // Colons are replaced because they are not allowed in Windows file names. The
                    // short date string comes from the current culture and may contain separators
                    // such as '/', which are replaced as well.
                    string oldTimeString = "_" + DateTime.Now.ToLongTimeString().Replace(":", "_");
                    string oldFilename = Path.GetDirectoryName(path) + "\\" + DateTime.Now.ToShortDateString().Replace("/", "_") +
                                         oldTimeString + ".bak";

                    // This copy is outside the try block below, so an exception from it reaches
                    // the caller instead of becoming mssg.
                    File.Copy(path, oldFilename);
                }
            }

            FillTemplateList();
            mssg = "";
            SerializationTool tool = new SerializationTool();
            try
            {
                CheckDirectory(path);
                if (!tool.WriteToFile(this, path))
                {
                    mssg = "Datei konnte nicht gespeichert werden: " + path;
                    return false;
                }
            }
            catch (Exception e)
            {
                mssg = e.Message;
                return false;
            }
            
            return true;
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            // When SerializationVersion is 2, materials, categories and styles are handled before
            // the quantity rules; otherwise only the quantity rules and the template list are. The
            // same sequence of calls runs for writing and for reading.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                SerializationInterface materials = cb.AddObject(ConstructionMaterials.Instance);
                SerializationInterface categories = cb.AddObject(garvotorPropertyCategoriesTool.RootCategory);
                StyleManagement styles = new StyleManagement();
                // Writing stores the global style set; reading loads into the separate
                // StyleManagement and merges it into the global one through AppendStyles instead
                // of replacing it.
                if (cb.IsWriteMode())
                {
                    SerializationInterface pointStyles = cb.AddObject(StyleManagement._Instance);
                }
                else
                {
                    cb.AddObject(styles);
                    AppendStyles(styles); 
                }
                
            }
            SerializationInterface qtoRules = cb.AddObject(ComponentQtoRules._Instance );
            
            cb.AddGenericObjectList(componentTypeTemplateList);
        }

        /// <summary>
        /// If the global set already has style data, only surface styles from the file whose GUID
        /// is in UsedSurfaceStyleGuids3D are offered to TryAddSurfaceStyle, and no 2D styles are
        /// taken; otherwise all 2D styles are appended. 3D styles are appended in both cases, each
        /// call with a fresh DublicateStyleInfo.
        /// </summary>
        private void AppendStyles(StyleManagement styles)
        {
            if (StyleManagement._Instance.HasStyleData())
            {
                var usedStylesGuids = StyleManagement._Instance.UsedSurfaceStyleGuids3D();
                foreach (var s in styles.GarvotorSurfaceStyleList.Where(s => usedStylesGuids.Contains(s.GetID().GetGUID())))
                {
                    StyleManagement._Instance.TryAddSurfaceStyle(s);
                }
            }
            else
            {
                StyleManagement._Instance.Append2DStyles(styles, new DublicateStyleInfo());
            }
            StyleManagement._Instance.Append3DStyles(styles, new DublicateStyleInfo());
        }

        internal static void CheckDirectory(string path)
        {
            string directoryName = Path.GetDirectoryName(path);
            if (!Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }
        }
    }

    /// <summary>
    /// Pairs a component type with the Material it had when the wrapper was built;
    /// DefineSerializationData assigns both fields, so a wrapper made with the parameterless
    /// constructor gets its values when read.
    /// </summary>
    public class ComponentTypeTemplate : SerializationInterface
    {
        public ComponentTypeTemplate()
        {
        }

        public ComponentTypeTemplate(garvotor_ComponentType componentType)
        {
            garvotor_Component = componentType;
            material = componentType.Material;
        }
        private GARVOTORMaterial material;
        private garvotor_ComponentType garvotor_Component =new garvotor_ComponentType();
        

        public garvotor_ComponentType Garvotor_Component {
            get => garvotor_Component;
            set => garvotor_Component = value;
        }

        public GARVOTORMaterial Material {
            get => material;
            set => material = value;
        }
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            garvotor_Component = (garvotor_ComponentType) cb.AddObject(garvotor_Component);
            // AddObjectNullable allows the material to be absent, so Material may be null after
            // reading.
            material = cb.AddObjectNullable(material);
        }
    }
}
