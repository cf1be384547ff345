/*
 * Builds a C header from a .NET enum: it loads CommonError.dll from the executable's folder, reads
 * the CommonErrorCode enum through reflection, and puts a list of its members in place of a
 * placeholder in a template file. The template is read from the working directory. Every error is
 * caught and only its message is printed.
 */
using System;
using System.Linq;
using System.IO;
using System.Reflection;

namespace ErrorEnumGenerator
{
    class Program
    {
        static void Main(string[] args)
        {
            string targettext = "[REPLACE_ME]";            
            
            try
            {
                string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                Assembly assembly = Assembly.LoadFile(folder + "\\CommonError.dll");

                using (StreamReader sfile = new StreamReader(File.Open(@".\commonerrorcodestemplate.h", FileMode.Open, FileAccess.Read)))
                {
                    string filedata = sfile.ReadToEnd();

                    // FileMode.Truncate needs the output file to exist already; if it doesn't, the
                    // exception goes to the catch below.
                    using (StreamWriter wfile = new StreamWriter(File.Open(@".\commonerrorcodes.h", FileMode.Truncate, FileAccess.Write)))
                    {
                        string text = string.Empty;                        

                        Type appExType = assembly.GetType("Pritatro.Common.CustomException.CommonErrorCode");
                        var names = Enum.GetNames(appExType);
                        // This cast only works if the enum's underlying type is int.
                        var values = (int[])Enum.GetValues(appExType);

                        var previous = 0;
                        for (int cnt = 0; cnt < names.Count(); cnt++)
                        {
                            var value = values[cnt];
                            var myvalue = " = " + value;

                            // An explicit value is written only where the implicit C numbering
                            // would differ. For example, values 0,1,2,10 become "A = 0, B, C, D =
                            // 10".
                            if (cnt == 0 || value != previous + 1)
                            {
                                // Each entry ends in a comma, CRLF and a tab, so the list carries
                                // the tab indentation after each line break.
                                text += names[cnt] + myvalue + ",\r\n\t";
                            }
                            else
                            {
                                text += names[cnt] + ",\r\n\t";
                            }                            

                            previous = value;
                         }                                       

                        // Every occurrence of the placeholder gets the same list.
                        string newfiledata = filedata.Replace(targettext, text);
                        wfile.WriteLine(newfiledata);
                    }  
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }        
        }
    }
}
