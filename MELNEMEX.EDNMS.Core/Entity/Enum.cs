/*
 * Declares four enumerations for shape, Visio instance, approval type and approval result states,
 * holding values only.
 */
namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// Shape状态
    /// </summary>
    public  enum ShapeStatus
    {
        NewShape=1,
        DirtyShape=2,
        DeleteShape=3
    }
    /// <summary>
    /// Visio实例状态
    /// </summary>
    public enum VisioStatus
    {
        /// <summary>
        /// Unnumbered, so New is 0 and Open is 1.
        /// </summary>
        New,
        Open
    }
    public enum  ApproveType{
        未知=-1,
        提交=1,
        校对=2,
        复核=3,
        发布=4
    }
    public enum ApproveResult
    {
        CannotApprove=0,
        IsPassed=1,
        NotPassed=2,
        DoNothing=3
    }
    
}
