/*
 * Prints the versions that GetDBVersion and GetWizardVersion store in AppDomain data, then the
 * version of each path argument.
 */
using System;
using CheckDLLVersion;
namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            new GetDBVersion();
            new GetWizardVersion();
            Console.WriteLine("DBVersion: " + AppDomain.CurrentDomain.GetData("DBVersion"));
            Console.WriteLine("WizardVersion: " + AppDomain.CurrentDomain.GetData("WizardVersion"));
            foreach (string path in args)
            {
                // The constructor stores its result under the shared dllVersion key, so that key
                // must be read before the next path.
                new GetEXEVersion(path);
                Console.WriteLine(path + ": " + AppDomain.CurrentDomain.GetData("dllVersion"));
            }
        }
    }
}
