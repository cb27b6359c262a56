/// <summary>
/// Keeps, in static loadName, the scene name that Loading.Start opens next.
/// </summary>
public class Globe {

    public static string loadName;
}
