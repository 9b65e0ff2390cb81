/// <summary>
/// Shared global data slots that Scene.Build assigns at startup.
/// </summary>
public static class BundlePackage
{
    public static Closet closet;
    public static ResourceBundle resourceBundle;
    public static Setting setting;
    public static User user;
}
