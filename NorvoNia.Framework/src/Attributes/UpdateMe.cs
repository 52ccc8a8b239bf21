using System;

namespace NorvoNia.Framework.Attributes
{
   
    /// <summary>
    /// Should be of type Event: Handler - for first time sets to client = load only. on cahse - clears this and executes.
    /// </summary>
    public class UpdateMe: Attribute
    {
        public string Prop0001 { get; set; }

    }
}
