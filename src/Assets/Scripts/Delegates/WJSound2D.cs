/// <summary>
/// Holder class whose one member is a delegate taking a mute flag.
/// </summary>
public class WJSound2D
{
    public delegate void OnMuteDelegate(bool mute);
}
