/// <summary>
/// Top-level callback delegate types taking nothing, one int, or one generic value.
/// </summary>
public delegate void ED_Void();

public delegate void ED_Void_I(int value);

public delegate void ED_1Param<T>(T param);
