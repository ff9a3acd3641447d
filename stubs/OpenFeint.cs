// Stand-in for the OpenFeint social-network service, whose dashboard the menu opens. There is no such
// service here: it counts and prints that the dashboard was asked for. See README.md.
public class OpenFeint
{
    public int dashboardLaunches;

    public void LaunchDashboard()
    {
        dashboardLaunches++;
        UnityEngine.Debug.Log("OpenFeint: dashboard asked for");
    }
}
