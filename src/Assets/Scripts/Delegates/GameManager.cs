/// <summary>
/// Holder class with one nested, parameterless void callback delegate type.
/// </summary>
public class GameManager
{
    public delegate void OnStartGameCallback();
}
