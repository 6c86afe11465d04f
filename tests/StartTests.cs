using System.IO;
using Global;
using RaldafenPC;
using Xunit;

namespace EKF.Tests
{
    public class StartTests
    {
        [Fact]
        public void EnvironmentReadsAppConfigAndMakesItsFolders()
        {
            Environment env = Environment.Instance;
            Assert.Equal("EKF", env.productName);
            Assert.Equal("EKF Key Manager", env.appShowName);
            Assert.Equal(LanguageCode.none, env.languageCode);
            Assert.EndsWith(Path.DirectorySeparatorChar.ToString(), env.userdataFolderPath);
            Assert.True(Directory.Exists(env.userdataFolderPath));
            Assert.True(Directory.Exists(env.tempdataFolderPath));
        }

        [Fact]
        public void MainWindowIsCreatedReadyToRun()
        {
            using (BaseFormBusiness form = new BaseFormBusiness())
            {
                Assert.True(form.initSuccess);
                Assert.Equal(Environment.Instance.appShowName, form.Text);
            }
        }
    }
}
