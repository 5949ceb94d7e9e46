using System;
using System.IO;
using System.Reflection;
using CheckDLLVersion;
using Xunit;
namespace CheckDLLVersion.Tests
{
    public class VersionTests
    {
        static readonly Assembly Real = typeof(FactAttribute).Assembly;

        [Theory]
        [InlineData(typeof(GetDBVersion), "DataBaseUpdate.exe", "DBVersion")]
        [InlineData(typeof(GetWizardVersion), "ETaxUpdateWizard.exe", "WizardVersion")]
        public void ReadsVersionBesideTheProgram(Type check, string file, string key)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            File.Copy(Real.Location, path, true);
            Activator.CreateInstance(check);
            Assert.Equal(Real.GetName().Version.ToString(), AppDomain.CurrentDomain.GetData(key));
            File.Delete(path);
            Activator.CreateInstance(check);
            Assert.Equal("", AppDomain.CurrentDomain.GetData(key));
        }

        [Fact]
        public void ReadsVersionAtPath()
        {
            new GetEXEVersion(Real.Location);
            Assert.Equal(Real.GetName().Version.ToString(), AppDomain.CurrentDomain.GetData("dllVersion"));
            new GetEXEVersion(Path.Combine(Path.GetTempPath(), "missing.dll"));
            Assert.Equal("", AppDomain.CurrentDomain.GetData("dllVersion"));
            string text = Path.GetTempFileName();
            Assert.Throws<BadImageFormatException>(() => new GetEXEVersion(text));
            File.Delete(text);
        }
    }
}
