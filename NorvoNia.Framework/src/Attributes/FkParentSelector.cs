using System;

namespace NorvoNia.Framework.Attributes
{
    //Select item with fkcontroller, of target type
    //to edit item in ../edit/[source story]/?returnUrl=/edit/[target story]? - should be specified in fk settings
    //  save of the source will require to have target set
    //Example: open ID card and get parent list.
    [Obsolete()]
    public class FkParentSelector : Attribute
    {

        /// <summary>
        /// Should be T type
        /// </summary>
        public string TitleProperty { get; set; }

        /// <summary>
        /// Should be string Id type
        /// </summary>
        public string IdProperty { get; set; }


        public string LinkMask { get; set; }
        public string LinkGenericKey { get; set; }
    }
}
