public static class ObjectEx
{
    /// <summary>
    /// Casts obj to T; throws InvalidCastException when obj is not a T.
    /// </summary>
    public static T CastTo<T>(this object obj)
    {
        return (T)obj;
    }
}
