namespace Controls
{
    /// <summary>
    /// Base of the key-management steps: a function view that can be prepared (init) and saved
    /// (save). By default init does nothing and save succeeds.
    /// </summary>
    public class stepControl : BaseFunctionControl, IStepControl
    {
        public stepControl()
            : base()
        {
        }

        /// <summary>
        /// Prepares the step before it is shown.
        /// </summary>
        public virtual void init()
        {
        }

        /// <summary>
        /// Saves the step; false means the step could not be saved.
        /// </summary>
        public virtual bool save()
        {
            return true;
        }
    }
}
