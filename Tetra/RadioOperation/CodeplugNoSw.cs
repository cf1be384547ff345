/*
 * Holds a codeplug's file name, version, expected software, file creation time and detail error
 * code. The constructor sets each value once, and the private setters keep them unchanged
 * afterwards.
 */
using System;

namespace Tetra.RadioOperation
{    public class CodeplugNoSw
    {
        #region Properties
        public string CodeplugFilename { get; private set; }
        public string CodeplugVersion { get; private set; }
        public string ExpectedSoftware { get; private set; }
        public DateTime FileCreationTime { get; private set; }
        public NoSoftwareErrorInDetail DetailErrorCode { get; private set; }
        #endregion

        #region Methods
        public CodeplugNoSw(string codeplugFilename, string codeplugVersion,
            string expectedSoftware, DateTime fileCreationTime,
            NoSoftwareErrorInDetail errorInDetail)
        {
            // Stores every argument as given; null strings and any DateTime value are accepted
            // unchecked.
            this.CodeplugFilename = codeplugFilename;
            this.CodeplugVersion = codeplugVersion;
            this.ExpectedSoftware = expectedSoftware;
            this.FileCreationTime = fileCreationTime;
            this.DetailErrorCode = errorInDetail;
        }
        #endregion
    }

}
