/*
 * Declares delegate signatures for reporting a test case's result and writing a running-log line.
 */
namespace Tetra.MigrationFeatures 
{ 
    internal delegate void ExtLog(string testSuiteName, string caseName, bool isPassed, string msg, params string[] moreinfo); 
    internal delegate void WriteRunningLogDelegation(string log); 
}
