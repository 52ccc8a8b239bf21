namespace NorvoNia.Framework.Abstractions
{
    public interface IPatchableDto : IHasStringId
    {
        /// <summary>
        /// Optionally dispatch update to all connected clients. For image updates - do not dispatch busy status, so other users wont be shown with 1-30 sec spinners
        /// </summary>
        bool Notify { get; set; }

        /// <summary>
        /// For Items without image editor, also dispatches a busy state to all connected clients
        /// </summary>
        public bool IsBusy { get; set; }
    }
    
}
