namespace MELNEMEX.EDNMS.VOL
{
    public class EmendLogVOL
    {
    }
}
