namespace Global.Common
{
    /// <summary>
    /// One item of a bound list: the text shown and the value behind it.
    /// </summary>
    public class NameValueVModel
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
