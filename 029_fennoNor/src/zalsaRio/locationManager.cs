/*
 * Describes where data lives, with an external file as the concrete case. locationBase and
 * LocationExternalFileBase supply empty defaults (no valid data, empty file name), which
 * LocationExternalFile overrides with a stored full path. During serialization the path can be
 * redirected: if the static CorrectedPath is set, the directory part is replaced by it, before
 * writing and after reading, while the file name is kept.
 */
using System;
using caldero;
using System.IO;

namespace zalsaRio
{
    public static class locationManager
    {
        public abstract class locationBase
        {
            protected locationBase()
            {
            }

            //............................................................
            public virtual bool HasValidData()
            {
                // Base locations never report valid data unless a subclass overrides this.
                return false;
            }
        }

        public class LocationExternalFileBase : locationBase
        {
            public LocationExternalFileBase()
            {
            }

            //............................................................
            public virtual string GetFileNameComplete()
            {
                // Default is an empty name, and the default setter below ignores its input.
                return string.Empty;
            }

            //............................................................
            public virtual void SetFileNameComplete(string filename)
            {
            }
        }

        public class LocationExternalFile : LocationExternalFileBase, SerializationInterface
        {
            /// <summary>
            /// Starts empty rather than null, so the Length checks below work on a new instance.
            /// </summary>
            private string externalFilePathComplete = string.Empty;

            public LocationExternalFile()
            {
            }

            public string ExternalFilePathComplete
            {
                get { return this.externalFilePathComplete; }
                set { this.externalFilePathComplete = value; }
            }

            /// <summary>
            /// Static, so one correction directory applies to every LocationExternalFile in the
            /// process until it is changed; an empty value turns correction off.
            /// </summary>
            private static string correctedPath = string.Empty;

            public static string CorrectedPath
            {
                get { return correctedPath; }
                set { correctedPath = value; }
            }

            //............................................................
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                // In write mode the correction also changes this instance's stored path, not just
                // the written value.
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    PerformPathCorrection();

                cb.HandleVersion(1);
                cb.AddString(ref this.externalFilePathComplete);

                // In read mode the correction runs after the path is read, so loaded paths point
                // into CorrectedPath.
                if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    PerformPathCorrection();
            }

            //............................................................
            public void PerformPathCorrection()
            {
                if (correctedPath.Length > 0)
                {
                    if (this.externalFilePathComplete.Length > 0)
                    {
                        String fileOnly = System.IO.Path.GetFileName(this.externalFilePathComplete);
                        // With CorrectedPath "D:\Data", the path "C:\Old\plan.dwg" becomes
                        // "D:\Data\plan.dwg".
                        this.externalFilePathComplete = correctedPath + @"\" + fileOnly;
                    }
                }
            }

            //............................................................
            public override bool HasValidData()
            {
                // Any non-empty path counts as valid; the file itself is not checked.
                if (this.externalFilePathComplete.Length > 0)
                    return true;

                return false;
            }

            //............................................................
            public string GetFileNameOnlyWithoutExtension()
            {
                // For example, "C:\Old\plan.dwg" gives "plan".
                return Path.GetFileNameWithoutExtension(this.externalFilePathComplete);
            }

            //............................................................
            public override string GetFileNameComplete()
            {
                return this.externalFilePathComplete;
            }

            //............................................................
            public override void SetFileNameComplete(String filename)
            {
                // Stored unchanged; correction happens only during serialization or an explicit
                // PerformPathCorrection call.
                this.externalFilePathComplete = filename;
            }
        }
    }
}
