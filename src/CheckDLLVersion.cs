/*
 * Each constructor reads an executable's assembly version and stores it as a string in the current
 * AppDomain's data under a fixed key, or stores an empty string when the file is absent. Nothing
 * is returned, so a caller has to read the key from AppDomain data after construction.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Reflection;
namespace CheckDLLVersion
{
    public class GetDBVersion
    {
        public GetDBVersion()
        {
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\DataBaseUpdate.exe";
                string dllVersion = "";
            if (File.Exists(filePath))
            {
                // GetAssemblyName reads the updater's version without loading it, unlike LoadFrom, whose
                // assembly cannot be unloaded afterwards. A file that is not a .NET assembly makes
                // this throw.
                dllVersion = AssemblyName.GetAssemblyName(filePath).Version.ToString();
            }
            
            AppDomain.CurrentDomain.SetData("DBVersion",   dllVersion);
        }
    }
    public class GetWizardVersion
    {
        public GetWizardVersion()
        {
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\ETaxUpdateWizard.exe";
                string dllVersion = "";
            if (File.Exists(filePath))
            {
                Assembly wizard =  Assembly.LoadFrom(filePath);
                dllVersion = wizard.GetName().Version.ToString();
            }
            
            // Each class uses its own key, so the updater and wizard versions can be read back
            // separately.
            AppDomain.CurrentDomain.SetData("WizardVersion",   dllVersion);
        }
    }


    public class GetEXEVersion
    {
        public GetEXEVersion(string path)
        {
            string dllVer = "";
            if (File.Exists(path))
            {
                dllVer = AssemblyName.GetAssemblyName(path).Version.ToString();
            }
            
            // Every instance shares this key, so each new construction overwrites the version
            // stored for the previous path.
            AppDomain.CurrentDomain.SetData("dllVersion",   dllVer);
        }
    }
}
