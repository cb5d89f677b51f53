

/*
 * Runs the employee performance report tests through the service locator and ignores their result.
 */
namespace Galtefen.JSMS.Business.Database.Tests
{
    public class TestRunner
    {
        public void RunTests()
        {
            ServiceLocator.Resolve<EmployeePerformanceReportTests>().Test();
        }
    }
}
