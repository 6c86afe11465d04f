namespace Business.SystemData
{
    /// <summary>
    /// One user of the user database.
    /// </summary>
    public class SystemSetting
    {
        public string SysLoginUserId { get; set; }

        public string SysLoginUserName { get; set; }
    }
}
