/*
 * Text values stored in ApproveStatus for each review step.
 */
namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 图纸审核状态（VisioImageInfo.ApproveStatus）
    /// </summary>
    public static class StatusConfig
    {
        public const string Submit = "已提交";
        public const string AgreeProofWaitReview = "校对通过待复核";
        public const string AgreeProof = "校对通过";
        /// <summary>
        /// This has the same text as RepulseReview, so a stored status that matches one also
        /// matches the other, and the two rejections cannot be told apart.
        /// </summary>
        public const string RepulseProof = "未发布文件打回";
        public const string AgreeReviewWaitProof = "复核通过待校对";
        public const string AgreeReview = "复核通过";
        public const string RepulseReview = "未发布文件打回";
        public const string Release = "已发布";
        public const string RepulseRelease = "发布文件打回";
    }
}
