/*
 * Declares an empty class whose constructor does nothing.
 */
namespace MELNEMEX.EDNMS.VOL
{
    public class DropdownListVOL
    {
        public DropdownListVOL()
        {


        }
    }


}
