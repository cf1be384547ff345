/*
 * Sorts every XML report in the input folder and writes the results to a "sorted" subfolder, plus
 * one extra file per firmware for each report. The file list is read before the output folder is
 * recreated. It covers the top level only, so it never includes files in that subfolder.
 */
using Pritatro.Common.Communication.TetraUtility;
using System;
using System.IO;
using System.Xml;

namespace Tetra.Functional.Basic.ITMClient.Cmd
{
    static class SortCmd
    {
        public static ITMClientResult Execute(ITMClientInfo info)
        {
            var files = Directory.GetFiles(info.InputFolder, "*.xml");

            // create output folder
            var outputfolder = Path.Combine(info.InputFolder, "sorted");
            // Previous sorted output is deleted, so each run starts from an empty folder.
            FileSystem.DeleteDirectory(outputfolder, true);
            Directory.CreateDirectory(outputfolder);

            foreach (var file in files)
            {
                Console.WriteLine("Sorting: " + Path.GetFileName(file));

                var doc = new XmlDocument();
                doc.Load(file);

                // The sort passes run in this fixed order: three attributes first, then the model
                // element text.
                SortUtil.SortByAttrValue(doc, "version");
                SortUtil.SortByAttrValue(doc, "name");
                SortUtil.SortByAttrValue(doc, "size");
                SortUtil.SortByElementText(doc, "model");

                var sortedSaveFile = Path.Combine(outputfolder, Path.GetFileName(file));
                doc.Save(sortedSaveFile);

                // split by firmware
                var reportDocs = SortUtil.SplitXmlByFirmware(doc);
                foreach (var firmware in reportDocs.Keys)
                {
                    // For example, report.xml with firmware key FW1 is saved as report.xml.FW1.
                    var filename = string.Format("{0}.{1}", Path.GetFileName(file), firmware);
                    var saveFile = Path.Combine(outputfolder, filename);
                    reportDocs[firmware].Save(saveFile);
                }
            }

            // The returned result has no result code and no output path set.
            return new ITMClientResult(null, null);
        }
    }
}
