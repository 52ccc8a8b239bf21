using System;

namespace NorvoNia.Framework.Attributes
{
    //After this property will be loaded with items (if any), that have fkcontroller set target to this source item
    //This children items will be removed along with parent.
    //Save of such item will force Foreign key controller and target field value to keep relation between them
    // to edit item in ../edit/[targetitem story]/?returnUrl=/edit/[source story]? - should be specified in fk settings
    [Obsolete()]
    public class FkChildrenSelector : Attribute
    {
    }
}
