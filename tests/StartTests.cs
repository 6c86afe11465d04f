/*
 * Builds the main window form and checks that it reports a successful init and shows the
 * application's display name as its title.
 */
using Global;
using RaldafenPC;
using Xunit;

namespace EKF.Tests
{
    public class StartTests
    {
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
