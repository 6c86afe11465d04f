namespace MenuBar
{
    public class Plugin
    {
        /// <summary>
        /// Every field starts null, so check each before invoking it.
        /// </summary>
        public object m_object = null;
        public System.Reflection.MethodInfo m_getFunctionMenu = null;
        public System.Reflection.MethodInfo m_entryFuncName = null;
        public System.Reflection.MethodInfo m_resizeControl = null;
    }
}
