using System;

namespace privanex
{
    public class Recent
    {

        /// <summary>
        /// Nothing is validated here; null strings pass straight through, and public setters let
        /// callers change any field after construction.
        /// </summary>
        public Recent(string name, bool isFolder, bool isPinned, DateTime recentTime, string extension)
        {
            this.name = name;
            this.isFolder = isFolder;
            this.isPinned = isPinned;
            this.recentTime = recentTime;
            this.extension = extension;
        }

        public string name { get; set; }
        public bool isFolder { get; set; }
        public bool isPinned { get; set; }
        public DateTime recentTime { get; set; }
        public string extension { get; set; } 
       
    }


}
