namespace WP7_GettingStartedWithSqlCe.Tests
{
    public class AppTests
    {
    }
}
