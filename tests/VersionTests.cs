/*
 * Checks that each version reader stores an assembly version string in AppDomain data. The DB and
 * Wizard readers look for fixed file names in the program's base directory, GetEXEVersion reads a
 * given path, and a missing file yields an empty string.
 */
using System;
using System.IO;
using System.Reflection;
using CheckDLLVersion;
using Xunit;
namespace CheckDLLVersion.Tests
{
    public class VersionTests
    {
        /// <summary>
        /// Any assembly with a known version can serve as the sample file, so xunit's own is used.
        /// </summary>
        static readonly Assembly Real = typeof(FactAttribute).Assembly;

        [Theory]
        [InlineData(typeof(GetDBVersion), "DataBaseUpdate.exe", "DBVersion")]
        [InlineData(typeof(GetWizardVersion), "ETaxUpdateWizard.exe", "WizardVersion")]
        public void ReadsVersionBesideTheProgram(Type check, string file, string key)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            // Overwrites so that a copy left behind does not make the copy fail.
            File.Copy(Real.Location, path, true);
            Activator.CreateInstance(check);
            Assert.Equal(Real.GetName().Version.ToString(), AppDomain.CurrentDomain.GetData(key));
            File.Delete(path);
            Activator.CreateInstance(check);
            // Once the file is gone, the key holds an empty string.
            Assert.Equal("", AppDomain.CurrentDomain.GetData(key));
        }

        [Fact]
        public void ReadsVersionAtPath()
        {
            new GetEXEVersion(Real.Location);
            Assert.Equal(Real.GetName().Version.ToString(), AppDomain.CurrentDomain.GetData("dllVersion"));
            string update = AppDomain.CurrentDomain.BaseDirectory + "/DataBaseUpdate.exe";
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + "/System.Reflection.Metadata.dll", update, true);
            new GetDBVersion();
            new GetEXEVersion(update);
            // Reading the version must not load that file's assembly into the domain.
            Assert.DoesNotContain(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "System.Reflection.Metadata");
            File.WriteAllText(update, "");
            // An empty file is not a valid image, so this throws.
            Assert.Throws<BadImageFormatException>(() => new GetEXEVersion(update));
            File.Delete(update);
            new GetEXEVersion(update);
            Assert.Equal("", AppDomain.CurrentDomain.GetData("dllVersion"));
        }
    }
}
