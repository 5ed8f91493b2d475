/// <summary>
/// Navigation view choice: third-person, cockpit, or none, valued 0, 1 and 2.
/// </summary>
public enum NavMode
{
    Third,
    Cockpit,
    None
}
