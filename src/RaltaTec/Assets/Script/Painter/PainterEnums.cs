/// <summary>
/// Two painting modes and three layer kinds, each with a fixed integer value.
/// </summary>
public enum PainterModel
{
    Normal = 0,
    Clear = 1,
}

public enum PainterLayer
{
    PreColor = 0,
    SimpleTexture = 1,
    AlphaTexture = 2,
}
