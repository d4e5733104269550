/*
 * Keeps a list of name/value string entries in memory and saves it to or loads it from a file
 * encrypted with DES, using one eight-byte array as both key and IV. Every read, write and
 * accessor works on the single entrylist field, and each read clears that list before filling it.
 * There are two file layouts. The flat pair writes an Int32 count followed by NAME and WERT
 * strings. The "WithLists" pair writes nested lists recursively, marking each item with an Int32
 * tag. A file must be read with the method that matches the one that wrote it; failures show the
 * exception message and return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

//********* all in one class *******
namespace FileManager
{
    public class EncryptionFileManagerINI
    {
        /// <summary>
        /// Eight bytes, the key and block size of DES; every read and write method uses this array
        /// as both Key and IV, so a file only decrypts with the same array.
        /// </summary>
        private Byte[] cryptokey = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        string filePath = "";
        /// <summary>
        /// The single store behind all accessors and file methods; reads replace its contents and
        /// writes save whatever it holds at that moment.
        /// </summary>
        EntryList entrylist = new EntryList();


        #region hidden functions
        public EncryptionFileManagerINI()
        {


        }
        #endregion

        #region public functions
        public string FilePath
        {
            get
            {

                return filePath;
            }
            set
            {
                filePath = value;
            }

        }
        /// <summary>
        /// Reads the flat layout: an Int32 count, then count pairs of length-prefixed strings as
        /// BinaryWriter produces them. A count of zero or less leaves the list empty. A missing
        /// file, a different key or a truncated stream throws, which shows a message and returns
        /// false, leaving the list empty or partly filled.
        /// </summary>
        public bool ReadDataFromFile()
        {
            bool result = false;
            try
            {
                // Cleared before the file is opened, so a failed read does not leave the old
                // entries in place.
                entrylist.entrylist.Clear();
                var cryptoprovider = new DESCryptoServiceProvider
                {
                    Key = cryptokey,
                    IV = cryptokey
                };
                var des = cryptoprovider.CreateDecryptor();
                // The nested usings dispose reader, CryptoStream and file in reverse order, even
                // when reading throws.
                using (var outfile = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                {
                    using (var cstream = new CryptoStream(outfile, des, CryptoStreamMode.Read))
                    {
                        using (var reader = new BinaryReader(cstream))
                        {

                            int count = reader.ReadInt32();
                            while (count > 0)
                            {

                                Entry entry = new Entry();
                                entry.NAME = reader.ReadString();
                                entry.WERT = reader.ReadString();
                                entrylist.entrylist.Add(entry);
                                count--;
                            }
                        }
                    }

                }
                result = true;

            }
            catch (Exception e)
            {
                var dr = MessageBox.Show(e.Message);
            }
            return result;

        }


        /// <summary>
        /// FileMode.Create truncates an existing file. Only NAME and WERT of each top-level entry
        /// are written, so an EntryList item is saved without its children;
        /// WriteDataToFileWithLists keeps them.
        /// </summary>
        public bool WriteDataToFile()
        {
            bool result = false;
            try
            {
                FileStream fsout = new FileStream(FilePath, FileMode.Create, FileAccess.Write);
                var cryptoprovider = new DESCryptoServiceProvider
                {
                    Key = cryptokey,
                    IV = cryptokey
                };
                var des = cryptoprovider.CreateEncryptor();
                CryptoStream myCryptoStream = new CryptoStream(fsout, des, CryptoStreamMode.Write);
                BinaryWriter writer = new BinaryWriter(myCryptoStream);

                int count = entrylist.entrylist.Count;
                // The count comes first so the reader knows how many string pairs follow.
                writer.Write(count);
                foreach (var entry in entrylist.entrylist)
                {
                    writer.Write(entry.NAME);
                    writer.Write(entry.WERT);
                }



                // Closing the writer also closes the CryptoStream beneath it, which writes the
                // final padded DES block; the file is complete only after this, and the two Close
                // calls after it act on streams that are already closed.
                writer.Close();
                myCryptoStream.Close();
                fsout.Close();

                result = true;

            }
            catch (Exception e)
            {
                var dr = MessageBox.Show(e.Message);
            }

            return result;

        }

        #region read/write with lists
        /// <summary>
        /// Builds the same decrypting stream chain as ReadDataFromFile and hands the reader to the
        /// recursive overload, which also fills the root list's NAME.
        /// </summary>
        public bool ReadDataFromFileWithLists()
        {
            bool result = false;
            try
            {

                entrylist.entrylist.Clear();
                FileStream fsin = new FileStream(FilePath, FileMode.Open, FileAccess.Read);
                var cryptoprovider = new DESCryptoServiceProvider
                {
                    Key = cryptokey,
                    IV = cryptokey
                };
                var des = cryptoprovider.CreateDecryptor();
                CryptoStream myCryptoStream = new CryptoStream(fsin, des, CryptoStreamMode.Read);
                BinaryReader reader = new BinaryReader(myCryptoStream);
                ReadDataFromFileWithLists(entrylist, reader);




                // Each Close runs in its own try, so a failure in one still lets the others run;
                // such a failure is shown but does not change the true result.
                try
                {
                    fsin.Close();
                }
                catch (Exception e)
                {
                    var dr = MessageBox.Show(e.Message);
                }

                try
                {
                    reader.Close();
                }
                catch (Exception e)
                {
                    var dr = MessageBox.Show(e.Message);
                }

                try
                {
                    myCryptoStream.Close();
                }
                catch (Exception e)
                {
                    var dr = MessageBox.Show(e.Message);
                }





                result = true;

            }
            catch (Exception e)
            {
                var dr = MessageBox.Show(e.Message);
            }
            return result;

        }


        /// <summary>
        /// Reads what WriteDataToFileWithLists writes: count, the list's own NAME, then count
        /// items, each preceded by an Int32 tag. Tag 0 is a leaf with NAME and WERT; any other
        /// value starts a nested list read by recursion. For a root with one leaf and one sublist
        /// holding one leaf, the stream is: 2, root NAME, 0, name, value, 1, 1, sublist NAME, 0,
        /// name, value.
        /// </summary>
        private void ReadDataFromFileWithLists(EntryList entrylist, BinaryReader reader)
        {
            int count = reader.ReadInt32();

            entrylist.NAME = reader.ReadString();
            while (count > 0)
            {

                int iSublist = reader.ReadInt32();
                if (iSublist == 0)
                {
                    Entry entry = new Entry();
                    entry.NAME = reader.ReadString();
                    entry.WERT = reader.ReadString();
                    entrylist.entrylist.Add(entry);
                }
                else
                {
                    EntryList newsublist = new EntryList();
                    ReadDataFromFileWithLists(newsublist, reader);
                    // The cast only changes the static type; the object stays an EntryList, so
                    // callers can cast it back, as TestFunction does.
                    Entry entry = (Entry)newsublist;
                    entrylist.entrylist.Add(entry);
                }


                count--;
            }
        }
        public bool WriteDataToFileWithLists()
        {
            bool result = false;
            try
            {

                FileStream fsout = new FileStream(FilePath, FileMode.Create, FileAccess.Write);
                var cryptoprovider = new DESCryptoServiceProvider
                {
                    Key = cryptokey,
                    IV = cryptokey
                };
                var des = cryptoprovider.CreateEncryptor();
                CryptoStream myCryptoStream = new CryptoStream(fsout, des, CryptoStreamMode.Write);
                BinaryWriter writer = new BinaryWriter(myCryptoStream);
                WriteDataToFileWithLists(entrylist, writer);
                writer.Close();
                myCryptoStream.Close();
                fsout.Close();

                result = true;

            }
            catch (Exception e)
            {
                var dr = MessageBox.Show(e.Message);
            }
            return result;
        }


        /// <summary>
        /// Writes the count before the items and a tag before each item; the reader depends on
        /// exactly this order.
        /// </summary>
        private void WriteDataToFileWithLists(EntryList entrylist, BinaryWriter writer)
        {
            int count = entrylist.entrylist.Count;
            writer.Write(count);
            writer.Write(entrylist.NAME);


            foreach (var entry in entrylist.entrylist)
            {
                // A runtime type test decides the tag, so any Entry that is really an EntryList is
                // written recursively with its children.
                if (entry is EntryList)
                {
                    writer.Write(1);
                    WriteDataToFileWithLists((EntryList)entry, writer);
                }
                else
                {
                    writer.Write(0);
                    writer.Write(entry.NAME);
                    writer.Write(entry.WERT);
                }
            }



        }
        #endregion





        //*****************************
        //basic access
        //*****************************
        public EntryList GetEntries()
        {
            // Returns the live list, so changes made through it are what the next write saves.
            return entrylist;

        }

        public Entry GetEntry(string name)
        {
            return entrylist.FindEntry(name);

        }
        public void SetEntry(string name, Entry entry)
        {
            entrylist.SetEntry(name, entry);

        }
        public string GetEntryValue(string name)
        {
            return entrylist.GetEntryValue(name);

        }
        public bool GetEntryValue(string name, out string wert, out bool wertBool)
        {
            return entrylist.GetEntryValue(name, out wert, out wertBool);

        }
        public void SetEntryValue(string name, string wert)
        {
            entrylist.SetEntryValue(name, wert);

        }
        public bool DeleteEntry(string name)
        {
            return entrylist.DeleteEntry(name);

        }

        public int GetCount()
        {
            return entrylist.GetCount();

        }
        public bool GetDataByIndex(int index, out string name, out string wert)
        {
            return entrylist.GetDataByIndex(index, out name, out wert);

        }
        #endregion

        #region test
        public void TestFunction()
        {

            EncryptionFileManagerINI settingsINIObject = new EncryptionFileManagerINI();
            settingsINIObject.SetEntryValue("name1", "wert1");
            settingsINIObject.SetEntryValue("name2", "wert2");

            EncryptionFileManagerINI.EntryList mylist = new EncryptionFileManagerINI.EntryList();
            mylist.SetEntryValue("name2.1", "wert2.1");
            mylist.SetEntryValue("name2.2", "wert2.2");
            // SetEntry renames mylist to "Listname2", and that NAME is what the nested layout
            // stores as the sublist's name.
            settingsINIObject.SetEntry("Listname2", mylist);

            settingsINIObject.FilePath = @"..\x64\Debug\settingsINIlist.ini";
            // Relative paths resolve against the process working directory.
            settingsINIObject.WriteDataToFileWithLists();

            EncryptionFileManagerINI settingsINIObject2 = new EncryptionFileManagerINI();
            settingsINIObject2.FilePath = @"..\x64\Debug\settingsINIlist.ini";
            bool result = settingsINIObject2.ReadDataFromFileWithLists();
            string name1 = settingsINIObject2.GetEntryValue("name1");
            string name2 = settingsINIObject2.GetEntryValue("name2");
            EncryptionFileManagerINI.EntryList mylist2 = (EntryList)settingsINIObject2.GetEntry("Listname2");
            string name21 = mylist2.GetEntryValue("name2.1");
            double name22 = Double.Parse(mylist2.GetEntryValue("name2.2"));
        }
        #endregion


        #region classes

        /// <summary>
        /// One name/value pair; both strings start empty and are never null unless a setter assigns
        /// null.
        /// </summary>
        public class Entry : IComparable<Entry>
        {
            string name = "";
            string wert = "";

            public Entry()
            {

            }
            public string NAME
            {
                get
                {
                    return name;
                }
                set
                {
                    name = value;
                }
            }

            public string WERT
            {
                get
                {
                    return wert;
                }
                set
                {
                    wert = value;
                }
            }
            public int CompareTo(Entry other)
            {
                // Orders by NAME with the culture-sensitive string comparison; a null NAME on this
                // instance throws.
                return this.NAME.CompareTo(other.NAME);
            }
        }

        /// <summary>
        /// Deriving from Entry lets a whole list sit in another list as one item; its WERT is not
        /// written by the nested layout.
        /// </summary>
        public class EntryList : Entry
        {
            public List<Entry> entrylist = new List<Entry>();

            public EntryList()
            {

            }
            /// <summary>
            /// Returns the first entry at this level whose NAME compares equal, or null; entries
            /// inside sublists are not searched.
            /// </summary>
            public Entry FindEntry(string name)
            {
                return entrylist.Find(check =>
                {
                    bool result = false;

                    if (check.NAME.CompareTo(name) == 0)
                    {
                        result = true;
                    }

                    return result;
                });

            }
            public Entry GetEntry(string name)
            {
                return FindEntry(name);

            }

            /// <summary>
            /// Removes the first entry already using the name, then renames the given entry and
            /// appends it. The caller's object is stored, not a copy.
            /// </summary>
            public void SetEntry(string name, Entry entry)
            {
                DeleteEntry(name);
                entry.NAME = name;
                entrylist.Add(entry);

            }
            public string GetEntryValue(string name)
            {
                string result = "";
                Entry value = FindEntry(name);
                if (value != null)
                {

                    result = value.WERT;

                }
                return result;

            }
            /// <summary>
            /// The return value only means the name was found. wertBool is true only for "True" or
            /// "true", so "TRUE" or "1" gives false while wert still holds the text.
            /// </summary>
            public bool GetEntryValue(string name, out string wert, out bool wertBool)
            {
                bool result = false;
                wert = "";
                wertBool = false;
                Entry value = FindEntry(name);
                if (value != null)
                {
                    if (value.WERT == "False" || value.WERT == "false")
                    {
                        wertBool = false;
                    }
                    else if (value.WERT == "True" || value.WERT == "true")
                    {
                        wertBool = true;
                    }

                    wert = value.WERT;
                    result = true;

                }
                return result;

            }
            /// <summary>
            /// An existing entry is updated in place and keeps its position; a new one is appended,
            /// so index order is insertion order.
            /// </summary>
            public void SetEntryValue(string name, string wert)
            {
                Entry value = FindEntry(name);
                if (value == null)
                {
                    value = new Entry();
                    value.NAME = name;
                    entrylist.Add(value);
                }
                value.WERT = wert;

            }
            public bool DeleteEntry(string name)
            {
                bool result = false;
                Entry value = FindEntry(name);
                if (value != null)
                {

                    var removed = entrylist.Remove(value);
                    result = true;
                }
                return result;

            }

            public int GetCount()
            {
               
                    return entrylist.Count();


            }
            /// <summary>
            /// The index follows list order. An out-of-range index returns false with both outputs
            /// set to empty strings.
            /// </summary>
            public bool GetDataByIndex(int index, out string name, out string wert)
            {
                bool result = false;
                name = "";
                wert = "";
                if (index >= 0 & index < entrylist.Count)
                {

                    Entry e = entrylist[index];

                    name = e.NAME;
                    wert = e.WERT;
                    result = true;

                }
                return result;

            }

        }
        #endregion
    }
}
