using System;
using System.Linq;
using Microsoft.Office.Interop.Visio;

namespace MELNEMEX.EDNMS.Entity
{
    public enum PropType
    {
        visPropTypeString,
        visPropTypeListFix,
        visPropTypeNumber,
        visPropTypeBool,
        visPropTypeListVar,
        visPropTypeDate,
        visPropTypeDuration,
        visPropTypeCurrency
    }
}
// IVDocument, IVShape and IVWindow (namespace Microsoft.Office.Interop.Visio) moved to the Visio stand-in, stubs/Visio/Interfaces.cs.
