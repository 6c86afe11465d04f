namespace MenuBar
{
    /// <summary>
    /// One step of a menu column. NormalImage and HighlightImage are names of MenuBar resources.
    /// </summary>
    public class StepItem
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool Selected { get; set; }
        public bool IsSpecialMenuBtn { get; set; }
        public string NormalImage { get; set; }
        public string HighlightImage { get; set; }
        public Entry Entry { get; set; } = new Entry();
    }

    /// <summary>
    /// What a step opens: ClassName (a full type name) in the library at DLLPath, relative to the
    /// working directory, entered through its method EntryFuncName(Control, Rectangle).
    /// </summary>
    public class Entry
    {
        public string DLLPath { get; set; }
        public string ClassName { get; set; }
        public string EntryFuncName { get; set; }
    }
}
