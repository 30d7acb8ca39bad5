/*
 * Eight property types, unnumbered, so values run 0 to 7 in declaration order.
 */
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
