/*
 * Builds a test case from one directory by collecting its versioned data files and ordering them
 * by version. The constructor scans for files, parses a version and model from each file name, and
 * then sorts the list ascending or, for a downgrade, descending. GetCPPath then looks up a file by
 * its exact version string.
 */
using System; 
using System.Collections.Generic; 
using System.IO; 
using System.Text.RegularExpressions;

namespace Tetra.MigrationFeatures 
{ 
    internal class TestCase 
    { 
        #region --> Field 
 
        private string caseName = string.Empty; 
 
        /// <summary>
        /// One usable data file, with the version and model taken from its name.
        /// </summary>
        public struct ItemInfor 
        { 
            public string Version; 
            public string Model; 
            public string CpFile; 
        } 
        #endregion 
 
        #region --> Property 
 
        public string CaseName 
        { 
            get { return caseName; }
        }
         
 
        public List<ItemInfor> ItemInforList
        {
            get;
            private set;
        }
       
        #endregion 
 
        #region --> Method 
 
        public TestCase(string inputStr, bool isDowngrade) 
        { 
            DirectoryInfo directoryInfo = new DirectoryInfo(inputStr); 
            caseName = directoryInfo.Name; 
 
            // .cpe files take precedence, and .dbf files are read only when the directory has no
            // .cpe file at all.
            string[] files = Directory.GetFiles(inputStr, "*.cpe"); 
 
            if (files.Length == 0)
            {
                files = Directory.GetFiles(inputStr, "*.dbf");
            }
                 
            ItemInforList = new List<ItemInfor>(); 
            foreach (string filePath in files) 
            { 
                string ver, model; 
                GetVersionModelOfCpFile(filePath, out ver, out model);
                // Files whose names carry no four-digit version are left out of the list.
                if (!String.IsNullOrEmpty(ver))
                {
                    ItemInfor itemInfor = new ItemInfor();
                    itemInfor.Version = ver;
                    itemInfor.Model = model;
                    itemInfor.CpFile = filePath;
                    ItemInforList.Add(itemInfor);
                }                
            }
 
            if (isDowngrade) 
            { 
                // Arguments are swapped here, so the list runs from newest to oldest. Because
                // versions are exactly four digits, ordinal order matches numeric order; for
                // example, "0900" sorts before "1000".
                ItemInforList.Sort( 
                    delegate(ItemInfor itemInfoX, ItemInfor itemInfoY) 
                    { 
                        return string.CompareOrdinal(itemInfoY.Version, itemInfoX.Version); 
                    } 
                    ); 
            } 
            else 
            { 
                ItemInforList.Sort( 
                    delegate(ItemInfor itemInfoX, ItemInfor itemInfoY) 
                    { 
                        return string.CompareOrdinal(itemInfoX.Version, itemInfoY.Version); 
                    } 
                    ); 
            } 
        }

        /// <summary>
        /// Returns the file of the first entry with this exact version, in sorted order, or an
        /// empty string when none matches.
        /// </summary>
        public string GetCPPath(string version)
        {
            foreach (ItemInfor item in ItemInforList)
            {
                if (item.Version == version)
                    return item.CpFile;
            }
            return string.Empty;
        }
 
        private void GetVersionModelOfCpFile(string fileName, out string ver, out string model) 
        { 
            var file = new FileInfo(fileName); 
            // For "x_1234_5.cpe" this gives version "1234" and model "5". For "x_1234.cpe" the
            // model group does not match, so model is empty.
            Regex reg = new Regex(@"_(\d{4})(_(\d+))?"); 
            var match = reg.Match(file.Name); 
            if (match.Success) 
            { 
                ver = match.Groups[1].Value; 
                model = match.Groups[3].Value; 
            } 
            else 
            { 
                ver = model = string.Empty; 
            } 
        } 

        #endregion 
    } 

}
