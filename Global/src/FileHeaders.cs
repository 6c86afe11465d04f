namespace Global
{
    /// <summary>
    /// The plain part of a key file's header.
    /// </summary>
    public class NoEncyptHeader
    {
    }

    /// <summary>
    /// The encrypted part of a key file's header.
    /// </summary>
    public class EncryptHeader
    {
    }
}
