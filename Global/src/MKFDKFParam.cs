/*
 * Holds the plain and encrypted headers plus a file path, all initialized so a new instance has no
 * null members.
 */
namespace Global
{
    public class MKFDKFParam
    {
        public MKFDKFParam()
        {
            this.noEncHeader = new NoEncyptHeader();
            this.encHeader = new EncryptHeader();
            this.filePath = string.Empty;
        }

        public NoEncyptHeader noEncHeader;
        public EncryptHeader encHeader;
        public string filePath;
    }
}
